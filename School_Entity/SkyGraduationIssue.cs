/*
 * Holds one record of nineteen string values, including four start/end pairs and a creation
 * timestamp, each kept in a private field behind a get/set property. Construction gives either all
 * nulls, all empty strings apart from dCreateDate (current local time, yyyy-MM-dd HH:mm:ss) and
 * iIsDel ("0"), or nineteen caller-supplied values in field order. Properties only store and
 * return strings; no member compares the start and end values or parses any of them.
 */
using System;
namespace School_Entity
{
    /// <summary>
    /// SkyGraduationIssue:實體類別(屬性說明自動提取資料庫欄位的描述資訊)
    /// </summary>
    public class SkyGraduationIssue
    {
        /// <summary>
        /// With no assignments, all nineteen fields keep the string default, null.
        /// </summary>
        public SkyGraduationIssue()
        { }
        #region Model

        /// <summary>
        /// Fills every property so none is null right after construction; only dCreateDate receives
        /// a computed value.
        /// </summary>
        public SkyGraduationIssue(bool b)
        {
            iID = "";
            sGIName = "";
            sSkyTID = "";
            sSkyDID = "";
            sUserID = "";
            sGIRequest = "";
            sGIAttachment = "";
            sGIInfo = "";
            sGICredit = "";
            // Set to an empty string, not a number, since the field is a string despite its i
            // prefix.
            iGILimit = "";
            // The four date-named fields start empty like the rest; only dCreateDate gets a time
            // from this constructor.
            sGICStartDate = "";
            sGICEndDate = "";
            sGISStartDate = "";
            sGISEndDate = "";
            // DateTime.Now gives local time, so records built on machines in different time zones
            // at the same moment get different texts.
            dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            dUpdateDate = "";
            sUpdateBy = "";
            // The string "0", not an integer; a later setter may store any other text.
            iIsDel = "0";
        }
        /// <summary>
        /// Arguments go to the properties in declaration order; because all nineteen are strings,
        /// swapping a start value with its end value still compiles.
        /// </summary>
        public SkyGraduationIssue(string iID, string sGIName, string sSkyTID, string sSkyDID, string sUserID, string sGIRequest, string sGIAttachment, string sGIInfo, string sGICredit, string iGILimit, string sGICStartDate, string sGICEndDate, string sGISStartDate, string sGISEndDate, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            // this. is required because each parameter hides the property of the same name;
            // without it the property would stay null.
            this.iID = iID;
            this.sGIName = sGIName;
            this.sSkyTID = sSkyTID;
            this.sSkyDID = sSkyDID;
            this.sUserID = sUserID;
            this.sGIRequest = sGIRequest;
            this.sGIAttachment = sGIAttachment;
            this.sGIInfo = sGIInfo;
            this.sGICredit = sGICredit;
            this.iGILimit = iGILimit;
            this.sGICStartDate = sGICStartDate;
            this.sGICEndDate = sGICEndDate;
            this.sGISStartDate = sGISStartDate;
            this.sGISEndDate = sGISEndDate;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }
        /// <summary>
        /// Backing fields, all strings, written only by the constructors and setters of this class.
        /// </summary>
        private string _iID;
        private string _sGIName;
        private string _sSkyTID;
        private string _sSkyDID;
        private string _sUserID;
        private string _sGIRequest;
        private string _sGIAttachment;
        private string _sGIInfo;
        private string _sGICredit;
        private string _iGILimit;
        private string _sGICStartDate;
        private string _sGICEndDate;
        private string _sGISStartDate;
        private string _sGISEndDate;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
        /// <summary>
        /// Each setter stores the given string, null included, and each getter returns it
        /// untouched.
        /// </summary>
        public string iID
        {
            set{ _iID=value;}
            get{return _iID;}
        }
        public string sGIName
        {
            set{ _sGIName=value;}
            get{return _sGIName;}
        }
        public string sSkyTID
        {
            set{ _sSkyTID=value;}
            get{return _sSkyTID;}
        }
        public string sSkyDID
        {
            set{ _sSkyDID=value;}
            get{return _sSkyDID;}
        }
        public string sUserID
        {
            set{ _sUserID=value;}
            get{return _sUserID;}
        }
        public string sGIRequest
        {
            set{ _sGIRequest=value;}
            get{return _sGIRequest;}
        }
        public string sGIAttachment
        {
            set{ _sGIAttachment=value;}
            get{return _sGIAttachment;}
        }
        public string sGIInfo
        {
            set{ _sGIInfo=value;}
            get{return _sGIInfo;}
        }
        public string sGICredit
        {
            set{ _sGICredit=value;}
            get{return _sGICredit;}
        }
        public string iGILimit
        {
            set{ _iGILimit=value;}
            get{return _iGILimit;}
        }
        /// <summary>
        /// Start and end values are set independently, so an end earlier than its start, or text
        /// that is not a date at all, is kept as given.
        /// </summary>
        public string sGICStartDate
        {
            set{ _sGICStartDate=value;}
            get{return _sGICStartDate;}
        }
        public string sGICEndDate
        {
            set{ _sGICEndDate=value;}
            get{return _sGICEndDate;}
        }
        public string sGISStartDate
        {
            set{ _sGISStartDate=value;}
            get{return _sGISStartDate;}
        }
        public string sGISEndDate
        {
            set{ _sGISEndDate=value;}
            get{return _sGISEndDate;}
        }
        public string dCreateDate
        {
            set{ _dCreateDate=value;}
            get{return _dCreateDate;}
        }
        public string sCreateBy
        {
            set{ _sCreateBy=value;}
            get{return _sCreateBy;}
        }
        public string dUpdateDate
        {
            set{ _dUpdateDate=value;}
            get{return _dUpdateDate;}
        }
        public string sUpdateBy
        {
            set{ _sUpdateBy=value;}
            get{return _sUpdateBy;}
        }
        public string iIsDel
        {
            set{ _iIsDel=value;}
            get{return _iIsDel;}
        }
        #endregion Model

    }
}
