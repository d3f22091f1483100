/*
 * Carries fifteen string values for one record, each exposed as a read-write property over a
 * private field, with nothing computed or checked. The parameterless constructor leaves all fields
 * null. The bool constructor sets every field to "", except iIsDel, which becomes "0", and
 * dCreateDate, which gets the current local time as text. The fifteen-argument constructor copies
 * its arguments unchanged. sEPID and iSID also appear on other classes in this namespace, but
 * nothing here links the records.
 */
namespace School_Entity
{
    using System;

    public class SkyExamPaper
    {
        /// <summary>
        /// Each private field backs the property of the same name and is null until assigned.
        /// </summary>
        private string _iID;
        private string _sEPID;
        private string _sPName;
        private string _sPType;
        private string _sPCType;
        private string _sPInfo;
        private string _iSID;
        /// <summary>
        /// _sPFile is plain text; nothing in this class opens, checks or normalises whatever it
        /// holds.
        /// </summary>
        private string _sPFile;
        private string _sPAsk;
        private string _sPAnswer;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;

        /// <summary>
        /// All fields start null, so a record built this way and then only partly filled returns
        /// null from every property left unset.
        /// </summary>
        public SkyExamPaper()
        {
        }

        /// <summary>
        /// Among the plain defaults, only iIsDel starts at "0" rather than "", which keeps it
        /// parseable as an integer; values such as iID and iSID start blank.
        /// </summary>
        public SkyExamPaper(bool b)
        {
            this.iID = "";
            this.sEPID = "";
            this.sPName = "";
            this.sPType = "";
            this.sPCType = "";
            this.sPInfo = "";
            this.iSID = "";
            this.sPFile = "";
            this.sPAsk = "";
            this.sPAnswer = "";
            // Local timestamp in the pattern yyyy-MM-dd HH:mm:ss with hours 00 to 23. Because the
            // fields are fixed width with the largest unit first, ordinal string comparison puts
            // such values in time order, as long as every value uses this same pattern and
            // separator.
            this.dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
        }

        /// <summary>
        /// Argument order matches the field order above; each value is assigned through its
        /// property unchanged, null included.
        /// </summary>
        public SkyExamPaper(string iID, string sEPID, string sPName, string sPType, string sPCType, string sPInfo, string iSID, string sPFile, string sPAsk, string sPAnswer, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sEPID = sEPID;
            this.sPName = sPName;
            this.sPType = sPType;
            this.sPCType = sPCType;
            this.sPInfo = sPInfo;
            this.iSID = iSID;
            this.sPFile = sPFile;
            this.sPAsk = sPAsk;
            this.sPAnswer = sPAnswer;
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

        public string sEPID
        {
            get => 
                this._sEPID;
            set => 
                this._sEPID = value;
        }

        public string sPName
        {
            get => 
                this._sPName;
            set => 
                this._sPName = value;
        }

        public string sPType
        {
            get => 
                this._sPType;
            set => 
                this._sPType = value;
        }

        public string sPCType
        {
            get => 
                this._sPCType;
            set => 
                this._sPCType = value;
        }

        public string sPInfo
        {
            get => 
                this._sPInfo;
            set => 
                this._sPInfo = value;
        }

        public string iSID
        {
            get => 
                this._iSID;
            set => 
                this._iSID = value;
        }

        public string sPFile
        {
            get => 
                this._sPFile;
            set => 
                this._sPFile = value;
        }

        public string sPAsk
        {
            get => 
                this._sPAsk;
            set => 
                this._sPAsk = value;
        }

        public string sPAnswer
        {
            get => 
                this._sPAnswer;
            set => 
                this._sPAnswer = value;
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
        /// iIsDel holds whatever text is assigned; only the bool constructor gives it a default.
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
