/*
 * Holds ten string values for one type record behind plain read-write properties. The bool
 * constructor gives a blank record with iShowID and iIsDel at "0", dCreateDate at the current
 * local time, and the rest "". The ten-argument constructor copies its values unchanged. sTID and
 * iShowID share names with properties on SkyExamData, but no code here joins the two.
 */
namespace School_Entity
{
    using System;

    public class SkyExamType
    {
        /// <summary>
        /// Each private field backs the property of the same name and is null until assigned.
        /// </summary>
        private string _iID;
        private string _sTID;
        private string _sTName;
        /// <summary>
        /// _iShowID is text, so numeric ordering needs parsing: as strings, "10" sorts before "9".
        /// </summary>
        private string _iShowID;
        private string _sTInfo;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;

        /// <summary>
        /// Leaves every field null.
        /// </summary>
        public SkyExamType()
        {
        }

        /// <summary>
        /// Blank record: iShowID and iIsDel start at "0", so they parse as integers, and text
        /// values start as "".
        /// </summary>
        public SkyExamType(bool b)
        {
            this.iID = "";
            this.sTID = "";
            this.sTName = "";
            this.iShowID = "0";
            this.sTInfo = "";
            // Local creation time in yyyy-MM-dd HH:mm:ss form, with the colon taken from the
            // current culture's time separator.
            this.dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
        }

        /// <summary>
        /// Assigns each of the ten arguments to its property in parameter order, unchanged and
        /// unchecked.
        /// </summary>
        public SkyExamType(string iID, string sTID, string sTName, string iShowID, string sTInfo, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sTID = sTID;
            this.sTName = sTName;
            this.iShowID = iShowID;
            this.sTInfo = sTInfo;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }

        public string iID
        {
            get => 
                this._iID;
            set => 
                this._iID = value;
        }

        public string sTID
        {
            get => 
                this._sTID;
            set => 
                this._sTID = value;
        }

        public string sTName
        {
            get => 
                this._sTName;
            set => 
                this._sTName = value;
        }

        public string iShowID
        {
            get => 
                this._iShowID;
            set => 
                this._iShowID = value;
        }

        public string sTInfo
        {
            get => 
                this._sTInfo;
            set => 
                this._sTInfo = value;
        }

        public string dCreateDate
        {
            get => 
                this._dCreateDate;
            set => 
                this._dCreateDate = value;
        }

        public string sCreateBy
        {
            get => 
                this._sCreateBy;
            set => 
                this._sCreateBy = value;
        }

        public string dUpdateDate
        {
            get => 
                this._dUpdateDate;
            set => 
                this._dUpdateDate = value;
        }

        public string sUpdateBy
        {
            get => 
                this._sUpdateBy;
            set => 
                this._sUpdateBy = value;
        }

        /// <summary>
        /// iIsDel holds any assigned text; only the bool constructor defaults it to "0".
        /// </summary>
        public string iIsDel
        {
            get => 
                this._iIsDel;
            set => 
                this._iIsDel = value;
        }
    }
}
