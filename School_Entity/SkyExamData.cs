/*
 * Holds one record of nineteen string values and lets callers read and replace each one through a
 * property, with no checks or conversion. Three constructors give three starting states. The
 * parameterless one leaves every value null. The bool one fills in blanks, sets iParentID,
 * iShowID, iDNumber and iIsDel to "0", and stamps dCreateDate with the local time. The
 * nineteen-argument one copies the values in as passed. Numeric and date values stay text, so any
 * parsing falls to the code that reads them.
 */
namespace School_Entity
{
    using System;

    public class SkyExamData
    {
        /// <summary>
        /// Each private field below backs the public property with the same name minus the
        /// underscore, and stays null until a constructor or setter assigns it.
        /// </summary>
        private string _iID;
        private string _iSID;
        private string _iPID;
        private string _sTID;
        private string _iParentID;
        private string _sDTitle;
        private string _sDask;
        private string _sDAnswer;
        private string _sDAnalysis;
        private string _iShowID;
        private string _sDGrade;
        private string _iDNumber;
        private string _sDKey;
        private string _sDState;
        /// <summary>
        /// _dCreateDate holds a formatted timestamp as text rather than a DateTime, so comparing or
        /// doing arithmetic on two records' creation times needs parsing first.
        /// </summary>
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;

        /// <summary>
        /// Leaves every field null, so each value must be set before it is read; calling a string
        /// method such as Trim on a property left unset throws NullReferenceException.
        /// </summary>
        public SkyExamData()
        {
        }

        /// <summary>
        /// Builds a blank record. Text fields become "", and iParentID, iShowID, iDNumber and
        /// iIsDel become "0". int.Parse reads "0" as zero, whereas it would throw FormatException
        /// on an empty string.
        /// </summary>
        public SkyExamData(bool b)
        {
            this.iID = "";
            this.iSID = "";
            this.iPID = "";
            this.sTID = "";
            this.iParentID = "0";
            this.sDTitle = "";
            this.sDask = "";
            this.sDAnswer = "";
            this.sDAnalysis = "";
            this.iShowID = "0";
            this.sDGrade = "";
            this.iDNumber = "0";
            this.sDKey = "";
            this.sDState = "";
            // Stamps creation with the local time as a four-digit year, two-digit month and day,
            // and a 24-hour clock to the second. In a .NET custom format the colon is the current
            // culture's time separator, so the text can differ between cultures.
            this.dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            // dUpdateDate starts empty rather than copying dCreateDate, so it reads as blank until
            // something sets it.
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
        }

        /// <summary>
        /// Copies each argument into the matching property in parameter order, with no trimming,
        /// defaulting or validation, so null arguments stay null. Because all nineteen parameters
        /// are strings, a call that swaps two of them still compiles.
        /// </summary>
        public SkyExamData(string iID, string iSID, string iPID, string sTID, string iParentID, string sDTitle, string sDask, string sDAnswer, string sDAnalysis, string iShowID, string sDGrade, string iDNumber, string sDKey, string sDState, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.iSID = iSID;
            this.iPID = iPID;
            this.sTID = sTID;
            this.iParentID = iParentID;
            this.sDTitle = sDTitle;
            this.sDask = sDask;
            this.sDAnswer = sDAnswer;
            this.sDAnalysis = sDAnalysis;
            this.iShowID = iShowID;
            this.sDGrade = sDGrade;
            this.iDNumber = iDNumber;
            this.sDKey = sDKey;
            this.sDState = sDState;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }

        /// <summary>
        /// Each property from here to the end only reads or writes its backing field. Assigning
        /// through the property and through the field has the same effect, and no validation or
        /// change notification runs.
        /// </summary>
        public string iID
        {
            get => 
                this._iID;
            set => 
                this._iID = value;
        }

        public string iSID
        {
            get => 
                this._iSID;
            set => 
                this._iSID = value;
        }

        public string iPID
        {
            get => 
                this._iPID;
            set => 
                this._iPID = value;
        }

        public string sTID
        {
            get => 
                this._sTID;
            set => 
                this._sTID = value;
        }

        public string iParentID
        {
            get => 
                this._iParentID;
            set => 
                this._iParentID = value;
        }

        public string sDTitle
        {
            get => 
                this._sDTitle;
            set => 
                this._sDTitle = value;
        }

        public string sDask
        {
            get => 
                this._sDask;
            set => 
                this._sDask = value;
        }

        public string sDAnswer
        {
            get => 
                this._sDAnswer;
            set => 
                this._sDAnswer = value;
        }

        public string sDAnalysis
        {
            get => 
                this._sDAnalysis;
            set => 
                this._sDAnalysis = value;
        }

        public string iShowID
        {
            get => 
                this._iShowID;
            set => 
                this._iShowID = value;
        }

        public string sDGrade
        {
            get => 
                this._sDGrade;
            set => 
                this._sDGrade = value;
        }

        public string iDNumber
        {
            get => 
                this._iDNumber;
            set => 
                this._iDNumber = value;
        }

        public string sDKey
        {
            get => 
                this._sDKey;
            set => 
                this._sDKey = value;
        }

        public string sDState
        {
            get => 
                this._sDState;
            set => 
                this._sDState = value;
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
        /// iIsDel is text: the bool constructor sets "0", and any other value is stored exactly as
        /// given, with nothing in this class interpreting it.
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
