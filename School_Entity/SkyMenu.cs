/*
 * Holds twelve string properties for one record, read and written without checks. Several names
 * are lower-case, such as iparentID and dcreateDate. C# member names are case-sensitive, so
 * dcreateDate here will not match dCreateDate on the other classes when code or reflection looks
 * members up by exact name.
 */
namespace School_Entity {
     public class SkyMenu {
        private string _iID;
        private string _iparentID;
        private string _smName;
        private string _ishowID;
        private string _smToolTip;
        private string _smUrl;
        private string _smTarget;
        private string _imExpand;
        private string _smIOpen;
        private string _smIClose;
        private string _sisDel;
        private string _dcreateDate;
public string iID {
get { return _iID;} set { _iID = value;}
}
/// <summary>
/// iparentID is a string like every other member here, so numeric ordering or matching needs
/// parsing first.
/// </summary>
public string iparentID {
get { return _iparentID;} set { _iparentID = value;}
}
public string smName {
get { return _smName;} set { _smName = value;}
}
public string ishowID {
get { return _ishowID;} set { _ishowID = value;}
}
public string smToolTip {
get { return _smToolTip;} set { _smToolTip = value;}
}
public string smUrl {
get { return _smUrl;} set { _smUrl = value;}
}
public string smTarget {
get { return _smTarget;} set { _smTarget = value;}
}
/// <summary>
/// imExpand, smIOpen and smIClose each keep whatever string they are given. This class does not
/// keep them consistent with one another.
/// </summary>
public string imExpand {
get { return _imExpand;} set { _imExpand = value;}
}
public string smIOpen {
get { return _smIOpen;} set { _smIOpen = value;}
}
public string smIClose {
get { return _smIClose;} set { _smIClose = value;}
}
public string sisDel {
get { return _sisDel;} set { _sisDel = value;}
}
public string dcreateDate {
get { return _dcreateDate;} set { _dcreateDate = value;}
}
     }
}
