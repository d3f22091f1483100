/*
 * Holds one record as twenty public string properties and offers three ways to build it. The
 * parameterless constructor leaves every property null. The bool overload gives each property a
 * default and stamps the creation time. The long constructor copies its arguments straight across.
 * No value is parsed or checked, so properties whose names start with d or i are still plain text.
 */
using System;

namespace School_Entity
{
    public class SkyStudentPractice
    {
        #region Model

        /// <summary>
        /// Assigns nothing, so all twenty properties stay null until set, and readers must allow
        /// for null.
        /// </summary>
        public SkyStudentPractice() { }

        /// <summary>
        /// The argument's value is never read, so true and false both yield the same defaulted
        /// record with no null property.
        /// </summary>
        public SkyStudentPractice(bool b)
        {
            this.iID = "";
            this.sSPType = "";
            this.sSkyYID = "";
            this.sSkyTID = "";
            this.sSPTitle = "";
            this.sSkyCID = "";
            this.sUserID = "";
            this.sSPUserNumber = "";
            this.sSPWeekNumber = "";
            this.sStartDate = "";
            this.sEndDate = "";
            this.sSPCompany = "";
            this.sSPCompanyInfo = "";
            this.sSPOther = "";
            this.sSPInfo = "";
            // Read from the local clock when the object is built and stored as nineteen characters
            // in the pattern yyyy-MM-dd HH:mm:ss with a 24-hour hour, while dUpdateDate stays
            // empty.
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            // The only default other than dCreateDate that is not an empty string.
            this.iIsDel = "0";
        }

        /// <summary>
        /// Copies each argument unchecked into the property of the same name. Every parameter is a
        /// string, so swapping two positional arguments still compiles but stores the values in the
        /// wrong properties.
        /// </summary>
        public SkyStudentPractice(
          string iID,
          string sSPType,
          string sSkyYID,
          string sSkyTID,
          string sSPTitle,
          string sSkyCID,
          string sUserID,
          string sSPUserNumber,
          string sSPWeekNumber,
          string sStartDate,
          string sEndDate,
          string sSPCompany,
          string sSPCompanyInfo,
          string sSPOther,
          string sSPInfo,
          string dCreateDate,
          string sCreateBy,
          string dUpdateDate,
          string sUpdateBy,
          string iIsDel)
        {
            this.iID = iID;
            this.sSPType = sSPType;
            this.sSkyYID = sSkyYID;
            this.sSkyTID = sSkyTID;
            this.sSPTitle = sSPTitle;
            this.sSkyCID = sSkyCID;
            this.sUserID = sUserID;
            this.sSPUserNumber = sSPUserNumber;
            this.sSPWeekNumber = sSPWeekNumber;
            this.sStartDate = sStartDate;
            this.sEndDate = sEndDate;
            this.sSPCompany = sSPCompany;
            this.sSPCompanyInfo = sSPCompanyInfo;
            this.sSPOther = sSPOther;
            this.sSPInfo = sSPInfo;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }

        public string iID { get; set; }

        public string sSPType { get; set; }

        public string sSkyYID { get; set; }

        public string sSkyTID { get; set; }

        public string sSPTitle { get; set; }

        public string sSkyCID { get; set; }

        public string sUserID { get; set; }

        public string sSPUserNumber { get; set; }

        public string sSPWeekNumber { get; set; }

        public string sStartDate { get; set; }

        public string sEndDate { get; set; }

        public string sSPCompany { get; set; }

        public string sSPCompanyInfo { get; set; }

        public string sSPOther { get; set; }

        public string sSPInfo { get; set; }

        public string dCreateDate { get; set; }

        public string sCreateBy { get; set; }

        public string dUpdateDate { get; set; }

        public string sUpdateBy { get; set; }

        public string iIsDel { get; set; }

        #endregion
    }
}
