/*
 * Carries one record of sixteen string properties, with a course reference, type, reason-named and
 * planned date, teacher and room fields, plus creation, update and delete audit fields. Callers
 * choose between a constructor leaving everything null, one filling defaults and one copying
 * positional values. Dates and flags are kept as plain text, so no parsing or validation happens
 * here.
 */
using System;

namespace School_Entity
{
    /// <summary>
    /// SkyCourseTransfer:实体类
    /// </summary>
    public class SkyCourseTransfer
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SkyCourseTransfer()
        { }

        /// <summary>
        /// The bool value is ignored. Every property becomes an empty string except the "0" delete
        /// flag and the creation stamp, which is formatted from the current local time.
        /// </summary>
        public SkyCourseTransfer(bool b)
        {
            iID = "";
            sSkyDepartCourseID = "";
            sSTType = "";
            sSTBecause = "";
            sSTDate = "";
            sSTWeek = "";
            sSTPlanDate = "";
            sSTPlanTeacher = "";
            sSTPlanRoom = "";
            sSTWay = "";
            sSTInfo = "";
            // HH gives a 24-hour clock, so 2 PM appears as 14. The fixed widths make string
            // comparison of stamps follow time order.
            dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            dUpdateDate = "";
            sUpdateBy = "";
            iIsDel = "0";
        }

        /// <summary>
        /// Sixteen string parameters are assigned in declaration order. A swapped pair still
        /// compiles, so the order must be matched by hand.
        /// </summary>
        public SkyCourseTransfer(string iID, string sSkyDepartCourseID, string sSTType, string sSTBecause, string sSTDate, string sSTWeek, string sSTPlanDate, string sSTPlanTeacher, string sSTPlanRoom, string sSTWay, string sSTInfo, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sSkyDepartCourseID = sSkyDepartCourseID;
            this.sSTType = sSTType;
            this.sSTBecause = sSTBecause;
            this.sSTDate = sSTDate;
            this.sSTWeek = sSTWeek;
            this.sSTPlanDate = sSTPlanDate;
            this.sSTPlanTeacher = sSTPlanTeacher;
            this.sSTPlanRoom = sSTPlanRoom;
            this.sSTWay = sSTWay;
            this.sSTInfo = sSTInfo;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }

        #region 属性
        public string iID { set; get; }
        public string sSkyDepartCourseID { set; get; }
        public string sSTType { set; get; }
        public string sSTBecause { set; get; }
        public string sSTDate { set; get; }
        public string sSTWeek { set; get; }
        public string sSTPlanDate { set; get; }
        public string sSTPlanTeacher { set; get; }
        public string sSTPlanRoom { set; get; }
        public string sSTWay { set; get; }
        public string sSTInfo { set; get; }
        public string dCreateDate { set; get; }
        public string sCreateBy { set; get; }
        public string dUpdateDate { set; get; }
        public string sUpdateBy { set; get; }
        public string iIsDel { set; get; }
        #endregion

    }
}
