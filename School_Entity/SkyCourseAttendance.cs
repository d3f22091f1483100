/*
 * Carries one record of eighteen string properties, including count-named and percentage-named
 * values kept as text, plus creation, update and delete audit fields. The three constructors
 * either leave the properties null, fill them with defaults, or copy positional arguments into
 * them.
 */
using System;

namespace School_Entity
{
    /// <summary>
    /// SkyCourseAttendance:实体类
    /// </summary>
    public class SkyCourseAttendance
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SkyCourseAttendance()
        { }

        /// <summary>
        /// The bool argument is never read. Calling this overload with true or false gives the same
        /// defaults: empty strings, a "0" delete flag and a current-time creation stamp.
        /// </summary>
        public SkyCourseAttendance(bool b)
        {
            iID = "";
            sSkyDepartCourseID = "";
            sSAType = "";
            sSADate = "";
            sSATtile = "";
            // The count and percentage-named fields start as empty strings, not "0". Code
            // converting them with int.Parse would throw a FormatException on this default, so
            // that case needs handling.
            iSANumber = "";
            iSAYesNumber = "";
            iSAYesP = "";
            sSAYesDetail = "";
            iSANoNumber = "";
            iSANoP = "";
            sSANoDetail = "";
            sSAInfo = "";
            // The local time is rendered with a 24-hour clock, so a record built at 2 PM stores
            // hour 14. The result is text, not a DateTime.
            dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            dUpdateDate = "";
            sUpdateBy = "";
            // The delete flag is the only field that starts with a non-empty literal value.
            iIsDel = "0";
        }

        /// <summary>
        /// All eighteen parameters are strings, so arguments passed in the wrong order still
        /// compile. Keep the order identical to the parameter list.
        /// </summary>
        public SkyCourseAttendance(string iID, string sSkyDepartCourseID, string sSAType, string sSADate, string sSATtile, string iSANumber, string iSAYesNumber, string iSAYesP, string sSAYesDetail, string iSANoNumber, string iSANoP, string sSANoDetail, string sSAInfo, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sSkyDepartCourseID = sSkyDepartCourseID;
            this.sSAType = sSAType;
            this.sSADate = sSADate;
            this.sSATtile = sSATtile;
            this.iSANumber = iSANumber;
            this.iSAYesNumber = iSAYesNumber;
            this.iSAYesP = iSAYesP;
            this.sSAYesDetail = sSAYesDetail;
            this.iSANoNumber = iSANoNumber;
            this.iSANoP = iSANoP;
            this.sSANoDetail = sSANoDetail;
            this.sSAInfo = sSAInfo;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }

        #region 属性
        public string iID { set; get; }
        public string sSkyDepartCourseID { set; get; }
        public string sSAType { set; get; }
        public string sSADate { set; get; }
        public string sSATtile { set; get; }
        public string iSANumber { set; get; }
        public string iSAYesNumber { set; get; }
        public string iSAYesP { set; get; }
        public string sSAYesDetail { set; get; }
        public string iSANoNumber { set; get; }
        public string iSANoP { set; get; }
        public string sSANoDetail { set; get; }
        public string sSAInfo { set; get; }
        public string dCreateDate { set; get; }
        public string sCreateBy { set; get; }
        public string dUpdateDate { set; get; }
        public string sUpdateBy { set; get; }
        public string iIsDel { set; get; }
        #endregion

    }
}
