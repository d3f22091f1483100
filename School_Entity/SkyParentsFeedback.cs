/*
 * Holds one record of twenty string properties, each a pass-through over a private field. Values
 * are kept exactly as set, so sPFDate, dCreateDate and dUpdateDate hold whatever text the setter
 * received. They must be parsed before any date comparison. Being a reference type, one instance
 * can be shared, and an edit made through any variable is seen by all of them.
 */
namespace School_Entity {
     public class SkyParentsFeedback {
        private string _iID;
        private string _sSkyTID;
        private string _sSkyDID;
        private string _sSkyPID;
        private string _sSkyCID;
        /// <summary>
        /// sSkyTID, sSkyDID, sSkyPID, sSkyCID and sUserID are independent strings. Nothing here
        /// checks that they agree with each other.
        /// </summary>
        private string _sUserID;
        private string _sPFDate;
        private string _sPFUser;
        private string _sPFName;
        private string _sPFInfo;
        private string _sPFFeedbak;
        private string _sPFState;
        private string _sPFYesInfo;
        private string _sPFNoInfo;
        private string _sPFNote;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
public string iID {
get { return _iID;} set { _iID = value;}
}
public string sSkyTID {
get { return _sSkyTID;} set { _sSkyTID = value;}
}
public string sSkyDID {
get { return _sSkyDID;} set { _sSkyDID = value;}
}
public string sSkyPID {
get { return _sSkyPID;} set { _sSkyPID = value;}
}
public string sSkyCID {
get { return _sSkyCID;} set { _sSkyCID = value;}
}
public string sUserID {
get { return _sUserID;} set { _sUserID = value;}
}
public string sPFDate {
get { return _sPFDate;} set { _sPFDate = value;}
}
public string sPFUser {
get { return _sPFUser;} set { _sPFUser = value;}
}
public string sPFName {
get { return _sPFName;} set { _sPFName = value;}
}
public string sPFInfo {
get { return _sPFInfo;} set { _sPFInfo = value;}
}
public string sPFFeedbak {
get { return _sPFFeedbak;} set { _sPFFeedbak = value;}
}
/// <summary>
/// sPFState is free text. This class does not tie sPFYesInfo or sPFNoInfo to its value, so keeping
/// them consistent falls to callers.
/// </summary>
public string sPFState {
get { return _sPFState;} set { _sPFState = value;}
}
public string sPFYesInfo {
get { return _sPFYesInfo;} set { _sPFYesInfo = value;}
}
public string sPFNoInfo {
get { return _sPFNoInfo;} set { _sPFNoInfo = value;}
}
public string sPFNote {
get { return _sPFNote;} set { _sPFNote = value;}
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
/// iIsDel is text, not a bool or int, so tests on it must compare strings and tolerate null.
/// </summary>
public string iIsDel {
get { return _iIsDel;} set { _iIsDel = value;}
}
     }
}
