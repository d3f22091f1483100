/*
 * Carries one record of fourteen string values, each stored in a private field behind a get/set
 * property with no checks. An instance starts with all fields null (parameterless constructor),
 * with all fields empty apart from a current timestamp in dCreateDate and "0" in iIsDel (bool
 * constructor), or with the fourteen values passed in order.
 */
using System;
namespace School_Entity
{
	/// <summary>
	/// SkyAutoCourseLimit:實體類別(屬性說明自動提取資料庫欄位的描述資訊)
	/// </summary>
	public class SkyAutoCourseLimit
	{
		/// <summary>
		/// Nothing is assigned, so each of the fourteen fields starts as null.
		/// </summary>
		public SkyAutoCourseLimit()
		{}
        #region Model

        /// <summary>
        /// Empty strings are used instead of null, so a property read right after this constructor
        /// gives "" rather than null; dCreateDate and iIsDel are the only fields given other
        /// values.
        /// </summary>
        public SkyAutoCourseLimit(bool b)
        {
            iID = "";
            sSkyTID = "";
            sSkyDID = "";
            sSkyPID = "";
            sSkyCID = "";
            sUserID = "";
            sDateString = "";
            sLType = "";
            sLInfo = "";
            // The time is taken once, when this constructor runs, and later property changes do
            // not refresh it; in .NET custom formats each ':' is the culture's time separator,
            // while '-' is copied as written.
            dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            dUpdateDate = "";
            sUpdateBy = "";
            iIsDel = "0";
        }
        /// <summary>
        /// All fourteen arguments are positional strings, so swapping two of them, such as sSkyDID
        /// and sSkyPID, still compiles and stores each under the other property.
        /// </summary>
        public SkyAutoCourseLimit(string iID, string sSkyTID, string sSkyDID, string sSkyPID, string sSkyCID, string sUserID, string sDateString, string sLType, string sLInfo, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sSkyTID = sSkyTID;
            this.sSkyDID = sSkyDID;
            this.sSkyPID = sSkyPID;
            this.sSkyCID = sSkyCID;
            this.sUserID = sUserID;
            this.sDateString = sDateString;
            this.sLType = sLType;
            this.sLInfo = sLInfo;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }
        /// <summary>
        /// Backing fields for the properties below; they are only written through the constructors
        /// or setters of this class.
        /// </summary>
        private string _iID;
        private string _sSkyTID;
        private string _sSkyDID;
        private string _sSkyPID;
        private string _sSkyCID;
        private string _sUserID;
        private string _sDateString;
        private string _sLType;
        private string _sLInfo;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
        /// <summary>
        /// Setters store the value as given, null included, and getters return it unchanged;
        /// nothing is trimmed, parsed or validated.
        /// </summary>
        public string iID
        {
            set{ _iID=value;}
            get{return _iID;}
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
        public string sSkyPID
        {
            set{ _sSkyPID=value;}
            get{return _sSkyPID;}
        }
        public string sSkyCID
        {
            set{ _sSkyCID=value;}
            get{return _sSkyCID;}
        }
        public string sUserID
        {
            set{ _sUserID=value;}
            get{return _sUserID;}
        }
        public string sDateString
        {
            set{ _sDateString=value;}
            get{return _sDateString;}
        }
        public string sLType
        {
            set{ _sLType=value;}
            get{return _sLType;}
        }
        public string sLInfo
        {
            set{ _sLInfo=value;}
            get{return _sLInfo;}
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
