/*
 * Holds one record as sixteen public string properties. The record can be left all null, filled
 * with defaults or filled from sixteen arguments. The creation time is the only value taken from
 * the clock, and no value is parsed or checked, so the i-prefixed counts are plain text.
 */
using System;

namespace School_Entity
{
    public class SkyStudentUndergraduate
    {
        #region Model

        /// <summary>
        /// Leaves every property null until it is assigned.
        /// </summary>
        public SkyStudentUndergraduate() { }

        /// <summary>
        /// The argument's value is never read, so either value gives the same defaulted record.
        /// </summary>
        public SkyStudentUndergraduate(bool b)
        {
            this.iID = "";
            this.sUserID = "";
            // These five i-prefixed course properties start as the text "0" rather than an empty
            // string, so each is non-empty from the start. sSaward and the three properties after
            // it start empty.
            this.iSCorse = "0";
            this.iSEnglishCorse = "0";
            this.iSWCorse = "0";
            this.iSMakeUpNumber = "0";
            this.iSAddCorse = "0";
            this.sSaward = "";
            this.sSCheckType = "";
            this.sSOprType = "";
            this.sSInfo = "";
            // Stamped from the local clock as yyyy-MM-dd HH:mm:ss text with a 24-hour hour.
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
        }

        /// <summary>
        /// Copies each argument unchecked, null included, into the property of the same name.
        /// </summary>
        public SkyStudentUndergraduate(
          string iID,
          string sUserID,
          string iSCorse,
          string iSEnglishCorse,
          string iSWCorse,
          string iSMakeUpNumber,
          string iSAddCorse,
          string sSaward,
          string sSCheckType,
          string sSOprType,
          string sSInfo,
          string dCreateDate,
          string sCreateBy,
          string dUpdateDate,
          string sUpdateBy,
          string iIsDel)
        {
            this.iID = iID;
            this.sUserID = sUserID;
            this.iSCorse = iSCorse;
            this.iSEnglishCorse = iSEnglishCorse;
            this.iSWCorse = iSWCorse;
            this.iSMakeUpNumber = iSMakeUpNumber;
            this.iSAddCorse = iSAddCorse;
            this.sSaward = sSaward;
            this.sSCheckType = sSCheckType;
            this.sSOprType = sSOprType;
            this.sSInfo = sSInfo;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }

        public string iID { get; set; }

        public string sUserID { get; set; }

        public string iSCorse { get; set; }

        public string iSEnglishCorse { get; set; }

        public string iSWCorse { get; set; }

        public string iSMakeUpNumber { get; set; }

        public string iSAddCorse { get; set; }

        public string sSaward { get; set; }

        public string sSCheckType { get; set; }

        public string sSOprType { get; set; }

        public string sSInfo { get; set; }

        public string dCreateDate { get; set; }

        public string sCreateBy { get; set; }

        public string dUpdateDate { get; set; }

        public string sUpdateBy { get; set; }

        public string iIsDel { get; set; }

        #endregion
    }
}
