/*
 * Holds thirteen string properties for one record, each a plain getter and setter over a private
 * field with no validation. Every property starts out null.
 */
namespace School_Entity {
     public class SkyPrintColumn {
        private string _iID;
        private string _sPKey;
        private string _sPEnglish;
        private string _sPChina;
        private string _iPWidth;
        private string _sPType;
        private string _iShowID;
        private string _sPNote;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _sIsDel;
public string iID {
get { return _iID;} set { _iID = value;}
}
public string sPKey {
get { return _sPKey;} set { _sPKey = value;}
}
public string sPEnglish {
get { return _sPEnglish;} set { _sPEnglish = value;}
}
public string sPChina {
get { return _sPChina;} set { _sPChina = value;}
}
/// <summary>
/// iPWidth is text, so it needs int.Parse or int.TryParse before arithmetic. Added as strings,
/// "120" + "30" gives "12030", not 150.
/// </summary>
public string iPWidth {
get { return _iPWidth;} set { _iPWidth = value;}
}
public string sPType {
get { return _sPType;} set { _sPType = value;}
}
/// <summary>
/// Sorted as strings, iShowID puts "10" before "9". Parse it to get numeric order.
/// </summary>
public string iShowID {
get { return _iShowID;} set { _iShowID = value;}
}
public string sPNote {
get { return _sPNote;} set { _sPNote = value;}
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
/// This class spells the flag sIsDel, while some others spell it iIsDel. Code that matches by exact
/// name must use each spelling.
/// </summary>
public string sIsDel {
get { return _sIsDel;} set { _sIsDel = value;}
}
     }
}
