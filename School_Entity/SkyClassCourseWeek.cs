/*
 * Carries one record of seventeen string properties, among them a course reference, start and end
 * values and creation, update and delete audit fields. Instances come with null properties,
 * pre-filled defaults, or values copied from positional arguments, depending on the constructor
 * used.
 */
using System;

namespace School_Entity
{
    /// <summary>
    /// SkyClassCourseWeek:实体类
    /// </summary>
    public class SkyClassCourseWeek
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SkyClassCourseWeek()
        { }

        /// <summary>
        /// The bool argument is ignored. Every property becomes an empty string except the delete
        /// flag, which is set to "0", and the creation stamp, which is taken from the current local
        /// time.
        /// </summary>
        public SkyClassCourseWeek(bool b)
        {
            iID = "";
            sSkyDepartCourseID = "";
            sStartDate = "";
            sEndDate = "";
            sCCWTime = "";
            sMasterTeahcer = "";
            sAddTeacher = "";
            sRoomName = "";
            sCCWInfo = "";
            sCCWColor = "";
            // HH is the 24-hour specifier, so 2 PM is written as hour 14. Because every part has a
            // fixed width, comparing two such stamps as strings orders them by time.
            dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            // The update stamp starts empty rather than with a time, so on a new record only the
            // creation stamp is filled.
            dUpdateDate = "";
            sUpdateBy = "";
            iIsDel = "0";
            sCCWCode = "";
            sCCWWord = "";
        }

        /// <summary>
        /// Every parameter is a string, so swapping two arguments still compiles. Callers must pass
        /// the values in exactly this order.
        /// </summary>
        public SkyClassCourseWeek(string iID, string sSkyDepartCourseID, string sStartDate, string sEndDate, string sCCWTime, string sMasterTeahcer, string sAddTeacher, string sRoomName, string sCCWInfo, string sCCWColor, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel, string sCCWCode, string sCCWWord)
        {
            this.iID = iID;
            this.sSkyDepartCourseID = sSkyDepartCourseID;
            this.sStartDate = sStartDate;
            this.sEndDate = sEndDate;
            this.sCCWTime = sCCWTime;
            this.sMasterTeahcer = sMasterTeahcer;
            this.sAddTeacher = sAddTeacher;
            this.sRoomName = sRoomName;
            this.sCCWInfo = sCCWInfo;
            this.sCCWColor = sCCWColor;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
            this.sCCWCode = sCCWCode;
            this.sCCWWord = sCCWWord;
        }

        #region 属性
        public string iID { set; get; }
        public string sSkyDepartCourseID { set; get; }
        public string sStartDate { set; get; }
        public string sEndDate { set; get; }
        public string sCCWTime { set; get; }
        public string sMasterTeahcer { set; get; }
        public string sAddTeacher { set; get; }
        public string sRoomName { set; get; }
        public string sCCWInfo { set; get; }
        public string sCCWColor { set; get; }
        public string dCreateDate { set; get; }
        public string sCreateBy { set; get; }
        public string dUpdateDate { set; get; }
        public string sUpdateBy { set; get; }
        public string iIsDel { set; get; }
        public string sCCWCode { set; get; }
        public string sCCWWord { set; get; }
        #endregion

    }
}
