/*
 * Holds one record of twenty-nine string properties, each a plain getter and setter over a private
 * field. The i-prefixed members are strings too, so values such as iPHRowCount must be parsed
 * before use. Every property starts as null in a new instance. Nothing links the members to one
 * another, so any rule between them is left to callers.
 */
namespace School_Entity {
     public class SkyPrintConfig {
        private string _iID;
        private string _sPName;
        /// <summary>
        /// sPKey has the same name as a property on SkyPrintColumn. This class does not check that
        /// any record with a matching key exists.
        /// </summary>
        private string _sPKey;
        private string _iPHTitle;
        private string _iPHATitle;
        private string _iPHTableTitle;
        private string _iPHTableItem;
        private string _iPHNote;
        private string _iPHRowCount;
        private string _iPHTableColumn;
        private string _sPHAutoWidth;
        private string _sPUseURL;
        private string _sPCOrientation;
        private string _sPCCenterPrint;
        private string _sPCMargins;
        private string _sPCHeader;
        private string _sPCFooter;
        private string _sPContentTitle;
        private string _sPContentATitle;
        private string _sPContentNote;
        private string _sPColumnShow;
        private string _sPOCss;
        private string _sPOShow;
        private string _sPONote;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _sIsDel;
public string iID {
get { return _iID;} set { _iID = value;}
}
public string sPName {
get { return _sPName;} set { _sPName = value;}
}
public string sPKey {
get { return _sPKey;} set { _sPKey = value;}
}
/// <summary>
/// iPHTitle through iPHTableColumn are numbers held as text. int.TryParse on null or "" returns
/// false, so pick a default before computing with them.
/// </summary>
public string iPHTitle {
get { return _iPHTitle;} set { _iPHTitle = value;}
}
public string iPHATitle {
get { return _iPHATitle;} set { _iPHATitle = value;}
}
public string iPHTableTitle {
get { return _iPHTableTitle;} set { _iPHTableTitle = value;}
}
public string iPHTableItem {
get { return _iPHTableItem;} set { _iPHTableItem = value;}
}
public string iPHNote {
get { return _iPHNote;} set { _iPHNote = value;}
}
/// <summary>
/// For example, int.Parse("20") gives 20, and " 20" also parses because surrounding whitespace is
/// allowed by default. But "20px" makes int.Parse throw FormatException.
/// </summary>
public string iPHRowCount {
get { return _iPHRowCount;} set { _iPHRowCount = value;}
}
public string iPHTableColumn {
get { return _iPHTableColumn;} set { _iPHTableColumn = value;}
}
/// <summary>
/// sPHAutoWidth and the other s-prefixed switches hold raw text, so a test for "1" will not match
/// "true". The class keeps whatever was set.
/// </summary>
public string sPHAutoWidth {
get { return _sPHAutoWidth;} set { _sPHAutoWidth = value;}
}
public string sPUseURL {
get { return _sPUseURL;} set { _sPUseURL = value;}
}
public string sPCOrientation {
get { return _sPCOrientation;} set { _sPCOrientation = value;}
}
public string sPCCenterPrint {
get { return _sPCCenterPrint;} set { _sPCCenterPrint = value;}
}
/// <summary>
/// sPCMargins is one string. Nothing here splits it or checks its format.
/// </summary>
public string sPCMargins {
get { return _sPCMargins;} set { _sPCMargins = value;}
}
public string sPCHeader {
get { return _sPCHeader;} set { _sPCHeader = value;}
}
public string sPCFooter {
get { return _sPCFooter;} set { _sPCFooter = value;}
}
public string sPContentTitle {
get { return _sPContentTitle;} set { _sPContentTitle = value;}
}
public string sPContentATitle {
get { return _sPContentATitle;} set { _sPContentATitle = value;}
}
public string sPContentNote {
get { return _sPContentNote;} set { _sPContentNote = value;}
}
public string sPColumnShow {
get { return _sPColumnShow;} set { _sPColumnShow = value;}
}
public string sPOCss {
get { return _sPOCss;} set { _sPOCss = value;}
}
public string sPOShow {
get { return _sPOShow;} set { _sPOShow = value;}
}
public string sPONote {
get { return _sPONote;} set { _sPONote = value;}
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
/// sIsDel accepts null like every member here, so string comparisons should be written to tolerate
/// it.
/// </summary>
public string sIsDel {
get { return _sIsDel;} set { _sIsDel = value;}
}
     }
}
