/*
 * Holds one record as a mutable object whose eleven properties each read and write a private
 * string field unchanged. Nothing is checked on the way in. As a class it is shared by reference,
 * so two variables holding one instance see each other's edits, unlike the structs in SkyClass.cs.
 */
namespace School_Entity {
     public class SkyCourseWareType {
        private string _iID;
        private string _iShowID;
        private string _sCWTID;
        private string _sCWTName;
        private string _sParentID;
        private string _sCWTInfo;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
public string iID {
get { return _iID;} set { _iID = value;}
}
public string iShowID {
get { return _iShowID;} set { _iShowID = value;}
}
public string sCWTID {
get { return _sCWTID;} set { _sCWTID = value;}
}
public string sCWTName {
get { return _sCWTName;} set { _sCWTName = value;}
}
/// <summary>
/// sParentID accepts any string, including null or empty. Nothing here checks it against another
/// record's sCWTID.
/// </summary>
public string sParentID {
get { return _sParentID;} set { _sParentID = value;}
}
public string sCWTInfo {
get { return _sCWTInfo;} set { _sCWTInfo = value;}
}
public string dCreateDate {
get { return _dCreateDate;} set { _dCreateDate = value;}
}
public string sCreateBy {
get { return _sCreateBy;} set { _sCreateBy = value;}
}
public string dUpdateDate {
get { return _dUpdateDate;} set { _dUpdateDate = value;}
}
public string sUpdateBy {
get { return _sUpdateBy;} set { _sUpdateBy = value;}
}
/// <summary>
/// iIsDel is a string, so "0", "1", "" and null are all accepted. Callers decide what each value
/// means.
/// </summary>
public string iIsDel {
get { return _iIsDel;} set { _iIsDel = value;}
}
     }
}
