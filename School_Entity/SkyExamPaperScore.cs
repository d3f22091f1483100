/*
 * Holds one record's 38 values as string properties, each backed by a private field, with no logic
 * beyond storing and returning what is set. Three constructors decide the starting state. The
 * parameterless one leaves every property null. The bool overload fills defaults of "0" or "" and
 * stamps dCreateDate with the current local time. The long overload copies 38 positional strings.
 * No value is parsed or checked, so fields whose names begin with i or d still hold text, and any
 * conversion to numbers or dates must happen in the calling code.
 */
using System;

namespace School_Entity
{
    /// <summary>
    /// Entity for the sky_ExamPaperScore data table
    /// </summary>
    public class SkyExamPaperScore
    {
        /// <summary>
        /// Every backing field is a string whatever its prefix, so a value such as "12" or "abc" is
        /// stored the same way, and a field that was never set reads back as null.
        /// </summary>
        private string _iID;
        private string _iEppID;
        private string _sEPID;
        private string _sUserID;
        private string _sPJUserID;
        /// <summary>
        /// dPJDate, like the other d-prefixed fields, holds whatever text the caller supplies; only
        /// dCreateDate receives a formatted value, and only from the bool constructor.
        /// </summary>
        private string _dPJDate;
        private string _sPJInfo;
        private string _iEpsTS;
        private string _iEpsZD;
        private string _iEpsWD;
        private string _iEpsYes;
        private string _iEpsYN;
        private string _iEpsNo;
        /// <summary>
        /// The three score fields are independent strings; nothing here adds sEpsScoreAuto and
        /// sEpsScoreHand into sEpsScoreSum, so keeping the sum consistent is left to whoever sets
        /// them.
        /// </summary>
        private string _sEpsScoreAuto;
        private string _sEpsScoreHand;
        private string _sEpsScoreSum;
        private string _iEpsTGState;
        private string _iEpsTime;
        private string _iEpsUTime;
        private string _sEpsState;
        private string _dEpsStartDate;
        private string _dEpspEndDate;
        /// <summary>
        /// sTCodeList is a single string; any list structure inside it is neither split nor checked
        /// here.
        /// </summary>
        private string _sTCodeList;
        /// <summary>
        /// The ten sEpsValue fields are handled identically as plain slots, and each starts as ""
        /// under the bool constructor.
        /// </summary>
        private string _sEpsValue1;
        private string _sEpsValue2;
        private string _sEpsValue3;
        private string _sEpsValue4;
        private string _sEpsValue5;
        private string _sEpsValue6;
        private string _sEpsValue7;
        private string _sEpsValue8;
        private string _sEpsValue9;
        private string _sEpsValue10;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        /// <summary>
        /// iIsDel starts as "0" under the bool constructor and otherwise holds whatever the caller
        /// assigns.
        /// </summary>
        private string _iIsDel;

        /// <summary>
        /// Leaves all 38 fields null, which suits object initialisers or code that sets every
        /// property itself; reading a property before setting it returns null, not "" or "0".
        /// </summary>
        public SkyExamPaperScore()
        {
        }

        /// <summary>
        /// Builds a record with defaults instead of nulls; the value of b is not read, so passing
        /// true or false gives the same result and the parameter only selects this overload.
        /// </summary>
        public SkyExamPaperScore(bool b)
        {
            // Assignments go through the public setters rather than the fields; with the current
            // plain setters this has the same effect as writing the fields directly.
            this.iID = "";
            // Identifier-like fields start differently: iID, sEPID, sUserID and sPJUserID start as
            // "", while iEppID starts as "0".
            this.iEppID = "0";
            this.sEPID = "";
            this.sUserID = "";
            this.sPJUserID = "";
            this.dPJDate = "";
            this.sPJInfo = "";
            // Count, score, time and state fields start as the text "0" rather than "", so code
            // that parses them as numbers gets zero instead of failing on an empty string.
            this.iEpsTS = "0";
            this.iEpsZD = "0";
            this.iEpsWD = "0";
            this.iEpsYes = "0";
            this.iEpsYN = "0";
            this.iEpsNo = "0";
            this.sEpsScoreAuto = "0";
            this.sEpsScoreHand = "0";
            this.sEpsScoreSum = "0";
            this.iEpsTGState = "0";
            this.iEpsTime = "0";
            this.iEpsUTime = "0";
            this.sEpsState = "0";
            // Date fields other than dCreateDate start as "", so a date that is not yet set is
            // represented by an empty string.
            this.dEpsStartDate = "";
            this.dEpspEndDate = "";
            this.sTCodeList = "";
            this.sEpsValue1 = "";
            this.sEpsValue2 = "";
            this.sEpsValue3 = "";
            this.sEpsValue4 = "";
            this.sEpsValue5 = "";
            this.sEpsValue6 = "";
            this.sEpsValue7 = "";
            this.sEpsValue8 = "";
            this.sEpsValue9 = "";
            this.sEpsValue10 = "";
            // DateTime.Now is local time, not UTC. The custom format yields 19 characters: a
            // four-digit year, two-digit month and two-digit day joined by dashes, then a space
            // and a 24-hour hour, minute and second. In .NET the colon in a custom format is the
            // current culture's time separator, so the exact text depends on the thread's culture.
            this.dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            // dUpdateDate stays "" on creation; only the creation stamp is filled in.
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";

        }

        /// <summary>
        /// Copies 38 strings in parameter order with no checks. Because every parameter is a
        /// string, swapping two arguments still compiles and silently stores values in the wrong
        /// properties, so callers must match this order exactly. Null arguments are stored as null.
        /// </summary>
        public SkyExamPaperScore(string iID, string iEppID, string sEPID, string sUserID, string sPJUserID, string dPJDate, string sPJInfo, string iEpsTS, string iEpsZD, string iEpsWD, string iEpsYes, string iEpsYN, string iEpsNo, string sEpsScoreAuto, string sEpsScoreHand, string sEpsScoreSum, string iEpsTGState, string iEpsTime, string iEpsUTime, string sEpsState, string dEpsStartDate, string dEpspEndDate, string sTCodeList, string sEpsValue1, string sEpsValue2, string sEpsValue3, string sEpsValue4, string sEpsValue5, string sEpsValue6, string sEpsValue7, string sEpsValue8, string sEpsValue9, string sEpsValue10, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.iEppID = iEppID;
            this.sEPID = sEPID;
            this.sUserID = sUserID;
            this.sPJUserID = sPJUserID;
            this.dPJDate = dPJDate;
            this.sPJInfo = sPJInfo;
            this.iEpsTS = iEpsTS;
            this.iEpsZD = iEpsZD;
            this.iEpsWD = iEpsWD;
            this.iEpsYes = iEpsYes;
            this.iEpsYN = iEpsYN;
            this.iEpsNo = iEpsNo;
            this.sEpsScoreAuto = sEpsScoreAuto;
            this.sEpsScoreHand = sEpsScoreHand;
            this.sEpsScoreSum = sEpsScoreSum;
            this.iEpsTGState = iEpsTGState;
            this.iEpsTime = iEpsTime;
            this.iEpsUTime = iEpsUTime;
            this.sEpsState = sEpsState;
            this.dEpsStartDate = dEpsStartDate;
            this.dEpspEndDate = dEpspEndDate;
            this.sTCodeList = sTCodeList;
            this.sEpsValue1 = sEpsValue1;
            this.sEpsValue2 = sEpsValue2;
            this.sEpsValue3 = sEpsValue3;
            this.sEpsValue4 = sEpsValue4;
            this.sEpsValue5 = sEpsValue5;
            this.sEpsValue6 = sEpsValue6;
            this.sEpsValue7 = sEpsValue7;
            this.sEpsValue8 = sEpsValue8;
            this.sEpsValue9 = sEpsValue9;
            this.sEpsValue10 = sEpsValue10;
            // dCreateDate is taken exactly as given; this overload applies no current-time stamp,
            // even when the argument is "" or null.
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
            // Each property passes straight through to its backing field: the getter returns the
            // stored reference, and the setter accepts any string, including null or "", without
            // trimming or validation.
            get { return this._iID; }
            set { this._iID = value; }
        }
        /// <summary>
        /// iEppID
        /// </summary>
        public string iEppID
        {
            get { return this._iEppID; }
            set { this._iEppID = value; }
        }
        /// <summary>
        /// sEPID
        /// </summary>
        public string sEPID
        {
            get { return this._sEPID; }
            set { this._sEPID = value; }
        }
        /// <summary>
        /// sUserID
        /// </summary>
        public string sUserID
        {
            get { return this._sUserID; }
            set { this._sUserID = value; }
        }
        /// <summary>
        /// sPJUserID
        /// </summary>
        public string sPJUserID
        {
            get { return this._sPJUserID; }
            set { this._sPJUserID = value; }
        }
        /// <summary>
        /// dPJDate
        /// </summary>
        public string dPJDate
        {
            get { return this._dPJDate; }
            set { this._dPJDate = value; }
        }
        /// <summary>
        /// sPJInfo
        /// </summary>
        public string sPJInfo
        {
            get { return this._sPJInfo; }
            set { this._sPJInfo = value; }
        }
        /// <summary>
        /// iEpsTS
        /// </summary>
        public string iEpsTS
        {
            get { return this._iEpsTS; }
            set { this._iEpsTS = value; }
        }
        /// <summary>
        /// iEpsZD
        /// </summary>
        public string iEpsZD
        {
            get { return this._iEpsZD; }
            set { this._iEpsZD = value; }
        }
        /// <summary>
        /// iEpsWD
        /// </summary>
        public string iEpsWD
        {
            get { return this._iEpsWD; }
            set { this._iEpsWD = value; }
        }

        /// <summary>
        /// iEpsYes
        /// </summary>
        public string iEpsYes
        {
            get { return this._iEpsYes; }
            set { this._iEpsYes = value; }
        }

        /// <summary>
        /// iEpsYN
        /// </summary>
        public string iEpsYN
        {
            get { return this._iEpsYN; }
            set { this._iEpsYN = value; }
        }

        /// <summary>
        /// iEpsNo
        /// </summary>
        public string iEpsNo
        {
            get { return this._iEpsNo; }
            set { this._iEpsNo = value; }
        }

        /// <summary>
        /// sEpsScoreAuto
        /// </summary>
        public string sEpsScoreAuto
        {
            get { return this._sEpsScoreAuto; }
            set { this._sEpsScoreAuto = value; }
        }

        /// <summary>
        /// sEpsScoreHand
        /// </summary>
        public string sEpsScoreHand
        {
            get { return this._sEpsScoreHand; }
            set { this._sEpsScoreHand = value; }
        }

        /// <summary>
        /// sEpsScoreSum
        /// </summary>
        public string sEpsScoreSum
        {
            // sEpsScoreSum is returned as stored; it is not recomputed when sEpsScoreAuto or
            // sEpsScoreHand change.
            get { return this._sEpsScoreSum; }
            set { this._sEpsScoreSum = value; }
        }

        /// <summary>
        /// iEpsTGState
        /// </summary>
        public string iEpsTGState
        {
            get { return this._iEpsTGState; }
            set { this._iEpsTGState = value; }
        }
        /// <summary>
        /// iEpsTime
        /// </summary>
        public string iEpsTime
        {
            get { return this._iEpsTime; }
            set { this._iEpsTime = value; }
        }

        /// <summary>
        /// iEpsUTime
        /// </summary>
        public string iEpsUTime
        {
            get { return this._iEpsUTime; }
            set { this._iEpsUTime = value; }
        }

        /// <summary>
        /// sEpsState
        /// </summary>
        public string sEpsState
        {
            get { return this._sEpsState; }
            set { this._sEpsState = value; }
        }

        /// <summary>
        /// dEpsStartDate
        /// </summary>
        public string dEpsStartDate
        {
            // dEpsStartDate and dEpspEndDate are never compared, so an end value earlier than the
            // start value is accepted.
            get { return this._dEpsStartDate; }
            set { this._dEpsStartDate = value; }
        }

        /// <summary>
        /// dEpspEndDate
        /// </summary>
        public string dEpspEndDate
        {
            get { return this._dEpspEndDate; }
            set { this._dEpspEndDate = value; }
        }

        /// <summary>
        /// sTCodeList
        /// </summary>
        public string sTCodeList
        {
            get { return this._sTCodeList; }
            set { this._sTCodeList = value; }
        }

        /// <summary>
        /// sEpsValue1
        /// </summary>
        public string sEpsValue1
        {
            get { return this._sEpsValue1; }
            set { this._sEpsValue1 = value; }
        }

        /// <summary>
        /// sEpsValue2
        /// </summary>
        public string sEpsValue2
        {
            get { return this._sEpsValue2; }
            set { this._sEpsValue2 = value; }
        }

        /// <summary>
        /// sEpsValue3
        /// </summary>
        public string sEpsValue3
        {
            get { return this._sEpsValue3; }
            set { this._sEpsValue3 = value; }
        }

        /// <summary>
        /// sEpsValue4
        /// </summary>
        public string sEpsValue4
        {
            get { return this._sEpsValue4; }
            set { this._sEpsValue4 = value; }
        }

        /// <summary>
        /// sEpsValue5
        /// </summary>
        public string sEpsValue5
        {
            get { return this._sEpsValue5; }
            set { this._sEpsValue5 = value; }
        }

        /// <summary>
        /// sEpsValue6
        /// </summary>
        public string sEpsValue6
        {
            get { return this._sEpsValue6; }
            set { this._sEpsValue6 = value; }
        }

        /// <summary>
        /// sEpsValue7
        /// </summary>
        public string sEpsValue7
        {
            get { return this._sEpsValue7; }
            set { this._sEpsValue7 = value; }
        }

        /// <summary>
        /// sEpsValue8
        /// </summary>
        public string sEpsValue8
        {
            get { return this._sEpsValue8; }
            set { this._sEpsValue8 = value; }
        }

        /// <summary>
        /// sEpsValue9
        /// </summary>
        public string sEpsValue9
        {
            get { return this._sEpsValue9; }
            set { this._sEpsValue9 = value; }
        }

        /// <summary>
        /// sEpsValue10
        /// </summary>
        public string sEpsValue10
        {
            get { return this._sEpsValue10; }
            set { this._sEpsValue10 = value; }
        }

        /// <summary>
        /// dCreateDate
        /// </summary>
        public string dCreateDate
        {
            // Setting dCreateDate replaces the timestamp written by the bool constructor, and no
            // format is enforced on the new value.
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
            // iIsDel is compared as text by any caller that checks it, so "0" and "00" count as
            // different values here.
            get { return this._iIsDel; }
            set { this._iIsDel = value; }
        }


    }

}
