/*
 * Carries one record of fourteen string properties, with user identifiers, a type, a title, free
 * text, an address-named field and audit fields. Three constructors either leave the properties
 * null, fill defaults, or copy thirteen positional values.
 */
using System;

namespace School_Entity
{
    /// <summary>
    /// SkyCoursePlan:实体类
    /// </summary>
    public class SkyCoursePlan
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public SkyCoursePlan()
        { }

        /// <summary>
        /// The bool argument is unused. This overload sets empty strings, a "0" delete flag and a
        /// creation stamp in 24-hour "yyyy-MM-dd HH:mm:ss" form.
        /// </summary>
        public SkyCoursePlan(bool b)
        {
            iID = "";
            sUserType = "";
            sReceiveUserID = "";
            sUserID = "";
            sSCPType = "";
            sSCPTitle = "";
            sSCPInfo = "";
            sSCPAddr = "";
            dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            dUpdateDate = "";
            sUpdateBy = "";
            iIsDel = "0";
        }

        /// <summary>
        /// Takes thirteen strings in this exact order. Since all of them are strings, a misplaced
        /// argument is not caught at compile time.
        /// </summary>
        public SkyCoursePlan(string iID, string sUserType, string sReceiveUserID, string sUserID, string sSCPType, string sSCPTitle, string sSCPInfo, string sSCPAddr, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sUserType = sUserType;
            this.sReceiveUserID = sReceiveUserID;
            this.sUserID = sUserID;
            this.sSCPType = sSCPType;
            this.sSCPTitle = sSCPTitle;
            this.sSCPInfo = sSCPInfo;
            this.sSCPAddr = sSCPAddr;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }

        #region 属性
        public string iID { set; get; }
        public string sUserType { set; get; }
        public string sReceiveUserID { set; get; }
        /// <summary>
        /// Neither constructor sets this property, so it stays null until assigned directly, even
        /// after the bool overload has filled the others.
        /// </summary>
        public string sReceiveUserName { set; get; }
        public string sUserID { set; get; }
        public string sSCPType { set; get; }
        public string sSCPTitle { set; get; }
        public string sSCPInfo { set; get; }
        public string sSCPAddr { set; get; }
        public string dCreateDate { set; get; }
        public string sCreateBy { set; get; }
        public string dUpdateDate { set; get; }
        public string sUpdateBy { set; get; }
        public string iIsDel { set; get; }
        #endregion

    }
}
