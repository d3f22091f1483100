/*
 * Holds ten string values for one record using the same three-constructor pattern as the other
 * entities. The parameterless form leaves everything null, the bool form sets defaults and a
 * creation timestamp, and the positional form copies every argument. The properties pass values
 * straight through with no parsing or validation.
 */
using System;

namespace School_Entity
{
    /// <summary>
    /// Entity for the sky_ExamPaperScoreItem data table
    /// </summary>
    public class SkyExamPaperScoreItem
    {
        private string _iID;
        private string _iEpsID;
        private string _iDID;
        private string _sEpsiValue;
        private string _sEpsiState;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;

        /// <summary>
        /// All ten fields stay null until they are set.
        /// </summary>
        public SkyExamPaperScoreItem()
        {
        }

        /// <summary>
        /// The value of b is not read; true and false yield the same defaults.
        /// </summary>
        public SkyExamPaperScoreItem(bool b)
        {
            this.iID = "";
            // iEpsID and iDID start as "0" while iID starts as "", so the two kinds of identifier
            // begin with different empty markers.
            this.iEpsID = "0";
            this.iDID = "0";
            this.sEpsiValue = "";
            // sEpsiState is the only field here that starts as "2" rather than "0" or "".
            this.sEpsiState = "2";
            // Local time in the same 19-character year-month-day, 24-hour time layout that the
            // other entities' bool constructors use.
            this.dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";

        }

        /// <summary>
        /// Copies ten positional strings without checks; a swapped pair of arguments still compiles
        /// and is stored as given.
        /// </summary>
        public SkyExamPaperScoreItem(string iID, string iEpsID, string iDID, string sEpsiValue, string sEpsiState, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.iEpsID = iEpsID;
            this.iDID = iDID;
            this.sEpsiValue = sEpsiValue;
            this.sEpsiState = sEpsiState;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }
        /// <summary>
        /// iID
        /// </summary>
        public string iID
        {
            // The getter and setter pass values straight through, so both null and "" are kept
            // unchanged.
            get { return this._iID; }
            set { this._iID = value; }
        }
        /// <summary>
        /// iEpsID
        /// </summary>
        public string iEpsID
        {
            get { return this._iEpsID; }
            set { this._iEpsID = value; }
        }
        /// <summary>
        /// iDID
        /// </summary>
        public string iDID
        {
            get { return this._iDID; }
            set { this._iDID = value; }
        }
        /// <summary>
        /// sEpsiValue
        /// </summary>
        public string sEpsiValue
        {
            get { return this._sEpsiValue; }
            set { this._sEpsiValue = value; }
        }
        /// <summary>
        /// sEpsiState
        /// </summary>
        public string sEpsiState
        {
            get { return this._sEpsiState; }
            set { this._sEpsiState = value; }
        }
        /// <summary>
        /// dCreateDate
        /// </summary>
        public string dCreateDate
        {
            get { return this._dCreateDate; }
            set { this._dCreateDate = value; }
        }
        /// <summary>
        /// sCreateBy
        /// </summary>
        public string sCreateBy
        {
            get { return this._sCreateBy; }
            set { this._sCreateBy = value; }
        }
        /// <summary>
        /// dUpdateDate
        /// </summary>
        public string dUpdateDate
        {
            get { return this._dUpdateDate; }
            set { this._dUpdateDate = value; }
        }
        /// <summary>
        /// sUpdateBy
        /// </summary>
        public string sUpdateBy
        {
            get { return this._sUpdateBy; }
            set { this._sUpdateBy = value; }
        }
        /// <summary>
        /// iIsDel
        /// </summary>
        public string iIsDel
        {
            get { return this._iIsDel; }
            set { this._iIsDel = value; }
        }


    }

}
