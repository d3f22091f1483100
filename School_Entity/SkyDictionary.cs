/*
 * Carries nine string values for one entry. Each is stored through a property that passes the
 * value straight to its private field, with no conversion or validation. A new instance has every
 * property null.
 */
namespace School_Entity {
     public class SkyDictionary {
        private string _iID;
        private string _sDValue;
        private string _sDName;
        private string _sDType;
        private string _sDTypeName;
        private string _iShowID;
        private string _dCreateDate;
        private string _sIP;
        private string _sIsSystem;
public string iID {
get { return _iID;} set { _iID = value;}
}
public string sDValue {
get { return _sDValue;} set { _sDValue = value;}
}
public string sDName {
get { return _sDName;} set { _sDName = value;}
}
public string sDType {
get { return _sDType;} set { _sDType = value;}
}
public string sDTypeName {
get { return _sDTypeName;} set { _sDTypeName = value;}
}
public string iShowID {
get { return _iShowID;} set { _iShowID = value;}
}
public string dCreateDate {
get { return _dCreateDate;} set { _dCreateDate = value;}
}
public string sIP {
get { return _sIP;} set { _sIP = value;}
}
/// <summary>
/// sIsSystem takes any text. A comparison against a flag value has to allow for null.
/// </summary>
public string sIsSystem {
get { return _sIsSystem;} set { _sIsSystem = value;}
}
     }
}
