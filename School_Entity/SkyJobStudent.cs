/*
 * Holds one record of string values, each kept in a private field behind a get/set property. The
 * bool constructor sets seventeen of them to empty strings, except dCreateDate, which gets the
 * current local time as yyyy-MM-dd HH:mm:ss, and iIsDel, which gets "0"; the long constructor
 * takes the same seventeen in order. sSArea and sSJobType are set by neither constructor, so they
 * stay null until assigned through their setters.
 */
using System;
namespace School_Entity
{
    /// <summary>
    /// SkyJobStudent:實體類別(屬性說明自動提取資料庫欄位的描述資訊)
    /// </summary>
    public class SkyJobStudent
    {
        /// <summary>
        /// Leaves every field, the two extra ones included, at null.
        /// </summary>
        public SkyJobStudent()
        { }
        #region Model
        /// <summary>
        /// Fills the seventeen fields that the long constructor also covers; sSArea and sSJobType
        /// are left null even here.
        /// </summary>
        public SkyJobStudent(bool b)
        {
            iID = "";
            sUserID = "";
            // Stored as an empty string although the name has an i prefix; the field is a string.
            iCID = "";
            sIJobName = "";
            sIPay = "";
            sIWelfare = "";
            sIInDate = "";
            sSProtocol = "";
            sSInfo = "";
            sSJobState = "";
            sSUserPlan = "";
            sSSchoolHelp= "";
            // The time comes from the local clock when the object is built; HH gives a 24-hour
            // hour, so 9 in the evening appears as 21.
            dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            dUpdateDate = "";
            sUpdateBy = "";
            // "0" is stored as text; comparisons against it must use the string.
            iIsDel = "0";
        }
        /// <summary>
        /// Seventeen positional string parameters in field order; passing them in the wrong order
        /// still compiles.
        /// </summary>
        public SkyJobStudent(string iID, string sUserID, string iCID, string sIJobName, string sIPay, string sIWelfare, string sIInDate, string sSProtocol, string sSInfo, string sSJobState, string sSUserPlan, string sSSchoolHelp, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            // this. picks the property rather than the same-named parameter; without it each line
            // would be a self-assignment.
            this.iID = iID;
            this.sUserID = sUserID;
            this.iCID = iCID;
            this.sIJobName = sIJobName;
            this.sIPay = sIPay;
            this.sIWelfare = sIWelfare;
            this.sIInDate = sIInDate;
            this.sSProtocol = sSProtocol;
            this.sSInfo = sSInfo;
            this.sSJobState = sSJobState;
            this.sSUserPlan = sSUserPlan;
            this.sSSchoolHelp = sSSchoolHelp;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }
        /// <summary>
        /// All backing fields are strings, so values named as pay, dates or ids are kept as the
        /// text the caller supplies.
        /// </summary>
        private string _iID;
        private string _sUserID;
        private string _iCID;
        private string _sIJobName;
        private string _sIPay;
        private string _sIWelfare;
        private string _sIInDate;
        private string _sSProtocol;
        private string _sSInfo;
        private string _sSJobState;
        private string _sSUserPlan;
        private string _sSSchoolHelp;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
        /// <summary>
        /// Setters accept any string, null included, and getters return it unchanged; no trimming
        /// or parsing happens.
        /// </summary>
        public string iID
        {
            set{ _iID=value;}
            get{return _iID;}
        }
        public string sUserID
        {
            set{ _sUserID=value;}
            get{return _sUserID;}
        }
        public string iCID
        {
            set{ _iCID=value;}
            get{return _iCID;}
        }
        public string sIJobName
        {
            set{ _sIJobName=value;}
            get{return _sIJobName;}
        }
        public string sIPay
        {
            set{ _sIPay=value;}
            get{return _sIPay;}
        }
        public string sIWelfare
        {
            set{ _sIWelfare=value;}
            get{return _sIWelfare;}
        }
        public string sIInDate
        {
            set{ _sIInDate=value;}
            get{return _sIInDate;}
        }
        public string sSProtocol
        {
            set{ _sSProtocol=value;}
            get{return _sSProtocol;}
        }
        public string sSInfo
        {
            set{ _sSInfo=value;}
            get{return _sSInfo;}
        }
        public string sSJobState
        {
            set{ _sSJobState=value;}
            get{return _sSJobState;}
        }
        public string sSUserPlan
        {
            set{ _sSUserPlan=value;}
            get{return _sSUserPlan;}
        }
        public string sSSchoolHelp
        {
            set{ _sSSchoolHelp=value;}
            get{return _sSSchoolHelp;}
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

        /// <summary>
        /// Declared after the main field list and outside both constructors, so only a direct
        /// property set gives it a value.
        /// </summary>
        private string _sSArea;
        public string sSArea
        {
            set { _sSArea = value; }
            get { return _sSArea; }
        }

	#region temp
	private string _sSJobType; // 工作內容
	/// <summary>
	/// Like sSArea, this property is not touched by any constructor and reads null until set.
	/// </summary>
	public string sSJobType
	{
		get { return _sSJobType; }
		set { _sSJobType = value; }
	}
	#endregion
	#endregion Model

    }
}
