/*
 * Carries one record as four strings, settable through properties or one of three constructors.
 */
namespace School_Entity
{
    /// <summary>
    /// SkyAutoCourse:实体类
    /// </summary>
    public class SkyAutoCourse
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SkyAutoCourse()
        { }

        /// <summary>
        /// The bool argument is never read, so either value gives empty strings and a "0" flag,
        /// unlike the parameterless constructor, which leaves every property null.
        /// </summary>
        public SkyAutoCourse(bool b)
        {
            iID = "";
            sSkyDepartCourseID = "";
            sDateString = "";
            sIsUser = "0";
        }

        public SkyAutoCourse(string iID, string sSkyDepartCourseID, string sDateString, string sIsUser)
        {
            this.iID = iID;
            this.sSkyDepartCourseID = sSkyDepartCourseID;
            this.sDateString = sDateString;
            this.sIsUser = sIsUser;
        }

        #region 属性
        public string iID { set; get; }
        public string sSkyDepartCourseID { set; get; }
        public string sDateString { set; get; }
        public string sIsUser { set; get; }
        #endregion

    }
}
