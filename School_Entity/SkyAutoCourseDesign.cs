/*
 * Holds one record as string properties, each kept in a private field, with no logic beyond
 * storing and returning values. Three constructors give three starting states: all fields null,
 * all fields empty except a creation timestamp and iIsDel, or ten values supplied by the caller.
 * sCourseMode is set by neither filling constructor, so it stays null until assigned directly.
 */
using System;
namespace School_Entity
{
	/// <summary>
	/// SkyAutoCourseDesign:實體類別(屬性說明自動提取資料庫欄位的描述資訊)
	/// </summary>
	public class SkyAutoCourseDesign
	{
		/// <summary>
		/// Leaves each field at the string default, null, so reading a property before setting it
		/// gives null rather than an empty string.
		/// </summary>
		public SkyAutoCourseDesign()
		{}
        #region Model

        public SkyAutoCourseDesign(bool b)
        {
            iID = "";
            sSkyTID = "";
            sCourseWeek = "";
            sCourseNumber = "";
            sDateString = "";
            // DateTime.Now is local time, and HH is a zero-padded 24-hour hour, so 3:05:09 in the
            // afternoon is written as 15:05:09 after the date part.
            dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            dUpdateDate = "";
            sUpdateBy = "";
            iIsDel = "0";
        }
        public SkyAutoCourseDesign(string iID, string sSkyTID, string sCourseWeek, string sCourseNumber, string sDateString, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            // Each parameter has the same name as a property, so this. is needed to reach the
            // property; without it each line would assign the parameter to itself and the object
            // would keep its null fields.
            this.iID = iID;
            this.sSkyTID = sSkyTID;
            this.sCourseWeek = sCourseWeek;
            this.sCourseNumber = sCourseNumber;
            this.sDateString = sDateString;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }
        /// <summary>
        /// All eleven fields are typed string, including those with i or d prefixes, so numbers and
        /// times are kept as whatever text the caller gives.
        /// </summary>
        private string _iID;
        private string _sSkyTID;
        private string _sCourseMode;
        private string _sCourseWeek;
        private string _sCourseNumber;
        private string _sDateString;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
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

        public string sCourseMode
        {
            set { _sCourseMode = value; }
            get { return _sCourseMode; }
        }
        public string sCourseWeek
        {
            set{ _sCourseWeek=value;}
            get{return _sCourseWeek;}
        }
        public string sCourseNumber
        {
            set{ _sCourseNumber=value;}
            get{return _sCourseNumber;}
        }
        public string sDateString
        {
            set{ _sDateString=value;}
            get{return _sDateString;}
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
