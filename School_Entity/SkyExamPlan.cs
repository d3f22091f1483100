/*
 * Holds one exam plan record as twenty-four text properties, each a private string field behind a
 * plain get/set accessor with no checks or conversions. Three constructors fill it. The empty one
 * leaves every property null. The bool one sets empty-string or "0" defaults and stamps the
 * current local time. The long one copies its arguments in the same order as the properties.
 * Nothing here parses the numeric or date values, so a caller that needs numbers or times must
 * convert the text itself.
 */
using System;

namespace School_Entity
{
    /// <summary>
    /// Pick the constructor by the starting state you need: all null from the empty one, or
    /// null-free defaults from the bool one that can be concatenated or compared without null
    /// checks.
    /// </summary>
    public class SkyExamPlan
    {
        #region 构造函数
        /// <summary>
        /// 无参数构造函数
        /// </summary>
        public SkyExamPlan()
        {
        }
        /// <summary>
        /// 有参数构造函数
        /// </summary>
        /// <param name="b"></param>
        public SkyExamPlan(bool b)
        {
            // Every property is assigned here, so an instance built this way holds no null text,
            // and identifiers and free text start empty.
            this.iID = "";
            this.sSkyDepartCourseID = "";
            // Most i-prefixed properties default to "0" rather than empty, so text parsed as an
            // integer reads as zero: int.Parse(iAID) gives 0, while int.Parse on an empty string
            // would throw. iID is the exception and stays empty.
            this.iAID = "0";
            this.iRoomID = "0";
            this.sSkyCID = "";
            this.sSkyDID = "";
            this.sUserID = "";
            this.sPName = "";
            this.sPDate = "";
            this.sPStartTime = "";
            this.sPEndTime = "";
            this.sPInfo = "";
            // The same "0" default covers these three i-prefixed values, so they also parse as
            // zero on a fresh instance.
            this.iPOneMoney = "0";
            this.iPAllMoney = "0";
            this.iPAllUserNumber = "0";
            this.sPUserID = "";
            this.sPUserName = "";
            this.sPEType = "";
            this.sPSubjectType = "";
            this.sPExamType = "";
            // The creation time is read once, at construction, from the local clock. It is written
            // as fixed-width text ordered from year down to second, with a 24-hour hour, so two
            // such strings compare in the same order as the times they hold.
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sIP = "";
            this.sPAddUserName = "";
            this.sPAddUserNumber = "";
        }
        /// <summary>
        /// 有参数构造函数
        /// </summary>
        /// <param name="iID"></param>
        /// <param name="sSkyDepartCourseID"></param>
        /// <param name="iAID"></param>
        /// <param name="iRoomID"></param>
        /// <param name="sSkyCID"></param>
        /// <param name="sSkyDID"></param>
        /// <param name="sUserID"></param>
        /// <param name="sPName"></param>
        /// <param name="sPDate"></param>
        /// <param name="sPStartTime"></param>
        /// <param name="sPEndTime"></param>
        /// <param name="sPInfo"></param>
        /// <param name="iPOneMoney"></param>
        /// <param name="iPAllMoney"></param>
        /// <param name="iPAllUserNumber"></param>
        /// <param name="sPUserID"></param>
        /// <param name="sPUserName"></param>
        /// <param name="sPEType"></param>
        /// <param name="sPSubjectType"></param>
        /// <param name="sPExamType"></param>
        /// <param name="dCreateDate"></param>
        /// <param name="sIP"></param>
        /// <param name="sPAddUserName"></param>
        /// <param name="sPAddUserNumber"></param>
        public SkyExamPlan(string iID, string sSkyDepartCourseID, string iAID, string iRoomID, string sSkyCID, string sSkyDID, string sUserID, string sPName, string sPDate, string sPStartTime, string sPEndTime, string sPInfo, string iPOneMoney, string iPAllMoney, string iPAllUserNumber, string sPUserID, string sPUserName, string sPEType, string sPSubjectType, string sPExamType, string dCreateDate, string sIP, string sPAddUserName, string sPAddUserNumber)
        {
            // Copies each argument straight into its property with no trimming, defaults or
            // checks, so null or malformed text is stored as given. All arguments are positional
            // strings, so swapping two of them still compiles and puts the values in the wrong
            // properties.
            this.iID = iID;
            this.sSkyDepartCourseID = sSkyDepartCourseID;
            this.iAID = iAID;
            this.iRoomID = iRoomID;
            this.sSkyCID = sSkyCID;
            this.sSkyDID = sSkyDID;
            this.sUserID = sUserID;
            this.sPName = sPName;
            this.sPDate = sPDate;
            this.sPStartTime = sPStartTime;
            this.sPEndTime = sPEndTime;
            this.sPInfo = sPInfo;
            this.iPOneMoney = iPOneMoney;
            this.iPAllMoney = iPAllMoney;
            this.iPAllUserNumber = iPAllUserNumber;
            this.sPUserID = sPUserID;
            this.sPUserName = sPUserName;
            this.sPEType = sPEType;
            this.sPSubjectType = sPSubjectType;
            this.sPExamType = sPExamType;
            // Unlike the bool constructor, this takes the creation time from the caller as text in
            // any format, rather than from the clock.
            this.dCreateDate = dCreateDate;
            this.sIP = sIP;
            this.sPAddUserName = sPAddUserName;
            this.sPAddUserNumber = sPAddUserNumber;
        }
        #endregion

        /// <summary>
        /// Each accessor below only reads or writes its own backing field, so setting one property
        /// never changes another.
        /// </summary>
        private string _iID;
        public string iID { get { return _iID; } set { _iID = value; } }

        private string _sSkyDepartCourseID;
        public string sSkyDepartCourseID { get { return _sSkyDepartCourseID; } set { _sSkyDepartCourseID = value; } }

        private string _iAID;
        public string iAID { get { return _iAID; } set { _iAID = value; } }

        private string _iRoomID;
        public string iRoomID { get { return _iRoomID; } set { _iRoomID = value; } }

        private string _sSkyCID;
        public string sSkyCID { get { return _sSkyCID; } set { _sSkyCID = value; } }

        private string _sSkyDID;
        public string sSkyDID { get { return _sSkyDID; } set { _sSkyDID = value; } }

        private string _sUserID;
        public string sUserID { get { return _sUserID; } set { _sUserID = value; } }

        private string _sPName;
        public string sPName { get { return _sPName; } set { _sPName = value; } }

        private string _sPDate;
        public string sPDate { get { return _sPDate; } set { _sPDate = value; } }

        private string _sPStartTime;
        public string sPStartTime { get { return _sPStartTime; } set { _sPStartTime = value; } }

        private string _sPEndTime;
        public string sPEndTime { get { return _sPEndTime; } set { _sPEndTime = value; } }

        private string _sPInfo;
        public string sPInfo { get { return _sPInfo; } set { _sPInfo = value; } }

        private string _iPOneMoney;
        public string iPOneMoney { get { return _iPOneMoney; } set { _iPOneMoney = value; } }

        private string _iPAllMoney;
        public string iPAllMoney { get { return _iPAllMoney; } set { _iPAllMoney = value; } }

        private string _iPAllUserNumber;
        public string iPAllUserNumber { get { return _iPAllUserNumber; } set { _iPAllUserNumber = value; } }

        private string _sPUserID;
        public string sPUserID { get { return _sPUserID; } set { _sPUserID = value; } }

        private string _sPUserName;
        public string sPUserName { get { return _sPUserName; } set { _sPUserName = value; } }

        private string _sPEType;
        public string sPEType { get { return _sPEType; } set { _sPEType = value; } }

        private string _sPSubjectType;
        public string sPSubjectType { get { return _sPSubjectType; } set { _sPSubjectType = value; } }

        private string _sPExamType;
        public string sPExamType { get { return _sPExamType; } set { _sPExamType = value; } }

        /// <summary>
        /// Kept as text, not a DateTime, so its format depends on who set it: the bool
        /// constructor's fixed pattern or whatever string was passed in.
        /// </summary>
        private string _dCreateDate;
        public string dCreateDate { get { return _dCreateDate; } set { _dCreateDate = value; } }

        private string _sIP;
        public string sIP { get { return _sIP; } set { _sIP = value; } }

        private string _sPAddUserName;
        public string sPAddUserName { get { return _sPAddUserName; } set { _sPAddUserName = value; } }

        private string _sPAddUserNumber;
        public string sPAddUserNumber { get { return _sPAddUserNumber; } set { _sPAddUserNumber = value; } }

    }
}
