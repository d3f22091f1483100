/*
 * Holds 22 string values for one record, each a plain property over a private field. The
 * parameterless constructor leaves them all null. The bool overload sets "0" for iShowID, iTScore
 * and the four iTCount fields, "" for the rest, and the current local time for dCreateDate. The
 * 22-argument overload copies its arguments in order. No arithmetic or checks link the fields, so
 * relations such as iTCount against iTCount1 to iTCount3 are not enforced here.
 */
using System;

namespace School_Entity
{
    /// <summary>
    /// Entity for the sky_ExamPaperTypeItem data table
    /// </summary>
    public class SkyExamPaperTypeItem
    {
        /// <summary>
        /// All 22 fields are strings, including those with i or d prefixes.
        /// </summary>
        private string _iID;
        private string _sEPID;
        private string _sTID;
        private string _sTName;
        private string _sTInfo;
        private string _iShowID;
        /// <summary>
        /// iTScore and iTCount are separate strings; nothing here derives one from the other or
        /// from sTCodeList.
        /// </summary>
        private string _iTScore;
        private string _iTCount;
        private string _sTCodeList;
        private string _iPID;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
        /// <summary>
        /// The five fields from sTAddName onward follow iIsDel in field, parameter and assignment
        /// order, so the full constructor's argument list places them after the audit fields.
        /// </summary>
        private string _sTAddName;
        private string _sPCType;
        /// <summary>
        /// sSIDList and sSIDListName are stored separately, and nothing keeps the name text in step
        /// with the list.
        /// </summary>
        private string _sSIDList;
        private string _sSIDListName;
        /// <summary>
        /// iTCount1 to iTCount3 are independent of iTCount; none of them is summed or checked
        /// against it.
        /// </summary>
        private string _iTCount1;
        private string _iTCount2;
        private string _iTCount3;

        /// <summary>
        /// Leaves all 22 fields null.
        /// </summary>
        public SkyExamPaperTypeItem()
        {
        }

        /// <summary>
        /// b is never read; either value selects the same defaults.
        /// </summary>
        public SkyExamPaperTypeItem(bool b)
        {
            this.iID = "";
            this.sEPID = "";
            this.sTID = "";
            this.sTName = "";
            this.sTInfo = "";
            // Numeric-looking fields get "0" so that parsing them yields zero rather than failing
            // on "".
            this.iShowID = "0";
            this.iTScore = "0";
            this.iTCount = "0";
            this.sTCodeList = "";
            // iPID is i-prefixed, yet it starts as "" here rather than "0" like iShowID, iTScore
            // and the counts.
            this.iPID = "";
            // Local time in the year-month-day, 24-hour hour:minute:second layout that the other
            // entities also use.
            this.dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
            this.sTAddName = "";
            this.sPCType = "";
            this.sSIDList = "";
            this.sSIDListName = "";
            this.iTCount1 = "0";
            this.iTCount2 = "0";
            this.iTCount3 = "0";
        }

        /// <summary>
        /// Copies 22 positional strings without checks. Because sTAddName through iTCount3 come
        /// after iIsDel, callers must pass the audit fields first, and any swapped pair of strings
        /// still compiles.
        /// </summary>
        public SkyExamPaperTypeItem(string iID, string sEPID, string sTID, string sTName, string sTInfo, string iShowID, string iTScore, string iTCount, string sTCodeList, string iPID, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel, string sTAddName, string sPCType, string sSIDList, string sSIDListName, string iTCount1, string iTCount2, string iTCount3)
        {
            this.iID = iID;
            this.sEPID = sEPID;
            this.sTID = sTID;
            this.sTName = sTName;
            this.sTInfo = sTInfo;
            this.iShowID = iShowID;
            this.iTScore = iTScore;
            this.iTCount = iTCount;
            this.sTCodeList = sTCodeList;
            this.iPID = iPID;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
            this.sTAddName = sTAddName;
            this.sPCType = sPCType;
            this.sSIDList = sSIDList;
            this.sSIDListName = sSIDListName;
            this.iTCount1 = iTCount1;
            this.iTCount2 = iTCount2;
            this.iTCount3 = iTCount3;
        }
        /// <summary>
        /// iID
        /// </summary>
        public string iID
        {
            // The property passes values straight through; null and "" are stored and returned
            // unchanged.
            get { return this._iID; }
            set { this._iID = value; }
        }
        /// <summary>
        /// sEPID
        /// </summary>
        public string sEPID
        {
            get { return this._sEPID; }
            set { this._sEPID = value; }
        }
        /// <summary>
        /// sTID
        /// </summary>
        public string sTID
        {
            get { return this._sTID; }
            set { this._sTID = value; }
        }
        /// <summary>
        /// sTName
        /// </summary>
        public string sTName
        {
            get { return this._sTName; }
            set { this._sTName = value; }
        }
        /// <summary>
        /// sTInfo
        /// </summary>
        public string sTInfo
        {
            get { return this._sTInfo; }
            set { this._sTInfo = value; }
        }
        /// <summary>
        /// iShowID
        /// </summary>
        public string iShowID
        {
            get { return this._iShowID; }
            set { this._iShowID = value; }
        }
        /// <summary>
        /// iTScore
        /// </summary>
        public string iTScore
        {
            get { return this._iTScore; }
            set { this._iTScore = value; }
        }
        /// <summary>
        /// iTCount
        /// </summary>
        public string iTCount
        {
            get { return this._iTCount; }
            set { this._iTCount = value; }
        }
        /// <summary>
        /// sTCodeList
        /// </summary>
        public string sTCodeList
        {
            get { return this._sTCodeList; }
            set { this._sTCodeList = value; }
        }
        /// <summary>
        /// iPID
        /// </summary>
        public string iPID
        {
            // iPID is returned as stored, so after the bool constructor it reads "" while its
            // sibling i-prefixed properties read "0".
            get { return this._iPID; }
            set { this._iPID = value; }
        }
        /// <summary>
        /// dCreateDate
        /// </summary>
        public string dCreateDate
        {
            get { return this._dCreateDate; }
            set { this._dCreateDate = value; }
        }
        /// <summary>
        /// sCreateBy
        /// </summary>
        public string sCreateBy
        {
            get { return this._sCreateBy; }
            set { this._sCreateBy = value; }
        }
        /// <summary>
        /// dUpdateDate
        /// </summary>
        public string dUpdateDate
        {
            get { return this._dUpdateDate; }
            set { this._dUpdateDate = value; }
        }
        /// <summary>
        /// sUpdateBy
        /// </summary>
        public string sUpdateBy
        {
            get { return this._sUpdateBy; }
            set { this._sUpdateBy = value; }
        }
        /// <summary>
        /// iIsDel
        /// </summary>
        public string iIsDel
        {
            get { return this._iIsDel; }
            set { this._iIsDel = value; }
        }
        /// <summary>
        /// sTAddName
        /// </summary>
        public string sTAddName
        {
            get { return this._sTAddName; }
            set { this._sTAddName = value; }
        }
        /// <summary>
        /// sPCType
        /// </summary>
        public string sPCType
        {
            get { return this._sPCType; }
            set { this._sPCType = value; }
        }
        /// <summary>
        /// sSIDList
        /// </summary>
        public string sSIDList
        {
            get { return this._sSIDList; }
            set { this._sSIDList = value; }
        }
        /// <summary>
        /// sSIDListName
        /// </summary>
        public string sSIDListName
        {
            get { return this._sSIDListName; }
            set { this._sSIDListName = value; }
        }
        /// <summary>
        /// iTCount1
        /// </summary>
        public string iTCount1
        {
            // These counts are read back exactly as set; nothing recomputes them when iTCount
            // changes.
            get { return this._iTCount1; }
            set { this._iTCount1 = value; }
        }
        /// <summary>
        /// iTCount2
        /// </summary>
        public string iTCount2
        {
            get { return this._iTCount2; }
            set { this._iTCount2 = value; }
        }
        /// <summary>
        /// iTCount3
        /// </summary>
        public string iTCount3
        {
            get { return this._iTCount3; }
            set { this._iTCount3 = value; }
        }
    }
}
