/*
 * Holds nine string properties for one record, each stored and returned unchanged through its
 * private field. A new instance has all of them null.
 */
namespace School_Entity {
     public class SkyRole {
        private string _iID;
        private string _sRoleID;
        private string _sRoleName;
        private string _sRoleInfo;
        private string _sRoleSplit;
        private string _dCreateDate;
        private string _sIP;
        private string _sRState;
        private string _iShowID;
public string iID {
get { return _iID;} set { _iID = value;}
}
public string sRoleID {
get { return _sRoleID;} set { _sRoleID = value;}
}
public string sRoleName {
get { return _sRoleName;} set { _sRoleName = value;}
}
public string sRoleInfo {
get { return _sRoleInfo;} set { _sRoleInfo = value;}
}
/// <summary>
/// sRoleSplit is stored as given. This class neither splits nor joins its contents.
/// </summary>
public string sRoleSplit {
get { return _sRoleSplit;} set { _sRoleSplit = value;}
}
public string dCreateDate {
get { return _dCreateDate;} set { _dCreateDate = value;}
}
public string sIP {
get { return _sIP;} set { _sIP = value;}
}
/// <summary>
/// sRState accepts any text. Ordering by iShowID needs numeric parsing, because as strings "10"
/// sorts before "2".
/// </summary>
public string sRState {
get { return _sRState;} set { _sRState = value;}
}
public string iShowID {
get { return _iShowID;} set { _iShowID = value;}
}
     }
}
