/*
 * Holds twenty-four string values describing one plan record, each reachable through a read-write
 * property that simply stores what it is given. iEppTime, iEppNumber, iEppAllScore and iEppOkScore
 * are kept as text, as are sEppStartDate and sEppEndDate, so callers must parse and compare them;
 * the class itself never does. The bool constructor prepares a blank plan with those four
 * i-prefixed values and iIsDel at "0", dCreateDate stamped with the local time, and every other
 * value "". The full constructor copies its twenty-four arguments as given.
 */
namespace School_Entity
{
    using System;

    public class SkyExamPaperPlan
    {
        /// <summary>
        /// Each private field backs the property of the same name and stays null until a
        /// constructor or setter assigns it.
        /// </summary>
        private string _iID;
        private string _sEPID;
        private string _sEppName;
        private string _sEppType;
        /// <summary>
        /// _iEppTime through _iEppOkScore are strings even though the bool constructor seeds them
        /// with "0". int.Parse on "0" yields 0, while a value left null by the parameterless
        /// constructor makes int.Parse throw ArgumentNullException.
        /// </summary>
        private string _iEppTime;
        private string _iEppNumber;
        private string _iEppAllScore;
        /// <summary>
        /// No rule here ties _iEppOkScore to _iEppAllScore: "120" against "100" is stored just as
        /// readily as "60" against "100".
        /// </summary>
        private string _iEppOkScore;
        /// <summary>
        /// Start and end are free text with no format imposed. Unlike dCreateDate, they get no
        /// timestamp from the bool constructor, so a blank plan has both as "".
        /// </summary>
        private string _sEppStartDate;
        private string _sEppEndDate;
        private string _sEppShowScoreType;
        private string _sEppShowScore;
        private string _sEppMode;
        private string _sEppInfo;
        /// <summary>
        /// _sEppDepartment through _sEppTeacher are each a single string; the class does not split
        /// or count any list a caller might pack into them.
        /// </summary>
        private string _sEppDepartment;
        private string _sEppCourse;
        private string _sEppClass;
        private string _sEppStudent;
        private string _sEppTeacher;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;

        /// <summary>
        /// Leaves all twenty-four fields null; every value a caller later reads or parses must be
        /// assigned first.
        /// </summary>
        public SkyExamPaperPlan()
        {
        }

        /// <summary>
        /// Builds a blank plan in which each value is non-null, so string methods can be called on
        /// any property straight away.
        /// </summary>
        public SkyExamPaperPlan(bool b)
        {
            this.iID = "";
            this.sEPID = "";
            this.sEppName = "";
            this.sEppType = "";
            // These four start at "0", so int.Parse(iEppAllScore) on a fresh plan returns 0 rather
            // than throwing.
            this.iEppTime = "0";
            this.iEppNumber = "0";
            this.iEppAllScore = "0";
            this.iEppOkScore = "0";
            // Dates start blank, and DateTime.Parse("") throws FormatException, so code reading a
            // fresh plan has to test for an empty value first.
            this.sEppStartDate = "";
            this.sEppEndDate = "";
            this.sEppShowScoreType = "";
            this.sEppShowScore = "";
            this.sEppMode = "";
            this.sEppInfo = "";
            this.sEppDepartment = "";
            this.sEppCourse = "";
            this.sEppClass = "";
            this.sEppStudent = "";
            this.sEppTeacher = "";
            // Creation time as local yyyy-MM-dd HH:mm:ss text, taken when the constructor runs and
            // not updated afterwards by this class.
            this.dCreateDate = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
        }

        /// <summary>
        /// Twenty-four string parameters in field order. A call that shifts one argument, say
        /// passing the score before the time, still compiles and places values in the wrong
        /// properties.
        /// </summary>
        public SkyExamPaperPlan(string iID, string sEPID, string sEppName, string sEppType, string iEppTime, string iEppNumber, string iEppAllScore, string iEppOkScore, string sEppStartDate, string sEppEndDate, string sEppShowScoreType, string sEppShowScore, string sEppMode, string sEppInfo, string sEppDepartment, string sEppCourse, string sEppClass, string sEppStudent, string sEppTeacher, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sEPID = sEPID;
            this.sEppName = sEppName;
            this.sEppType = sEppType;
            this.iEppTime = iEppTime;
            this.iEppNumber = iEppNumber;
            this.iEppAllScore = iEppAllScore;
            this.iEppOkScore = iEppOkScore;
            this.sEppStartDate = sEppStartDate;
            this.sEppEndDate = sEppEndDate;
            this.sEppShowScoreType = sEppShowScoreType;
            this.sEppShowScore = sEppShowScore;
            this.sEppMode = sEppMode;
            this.sEppInfo = sEppInfo;
            this.sEppDepartment = sEppDepartment;
            this.sEppCourse = sEppCourse;
            this.sEppClass = sEppClass;
            this.sEppStudent = sEppStudent;
            this.sEppTeacher = sEppTeacher;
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

        public string sEppName
        {
            get => 
                this._sEppName;
            set => 
                this._sEppName = value;
        }

        public string sEppType
        {
            get => 
                this._sEppType;
            set => 
                this._sEppType = value;
        }

        /// <summary>
        /// Like every property here, this returns exactly the text last assigned: "90" stays "90",
        /// and " 90 " keeps its spaces, which int.Parse tolerates but string equality does not.
        /// </summary>
        public string iEppTime
        {
            get => 
                this._iEppTime;
            set => 
                this._iEppTime = value;
        }

        public string iEppNumber
        {
            get => 
                this._iEppNumber;
            set => 
                this._iEppNumber = value;
        }

        public string iEppAllScore
        {
            get => 
                this._iEppAllScore;
            set => 
                this._iEppAllScore = value;
        }

        /// <summary>
        /// Stored independently of iEppAllScore; any pass or fail test against the total has to
        /// parse both values first.
        /// </summary>
        public string iEppOkScore
        {
            get => 
                this._iEppOkScore;
            set => 
                this._iEppOkScore = value;
        }

        /// <summary>
        /// Holds whatever date text is set, or "" from the bool constructor; no format is enforced
        /// on assignment.
        /// </summary>
        public string sEppStartDate
        {
            get => 
                this._sEppStartDate;
            set => 
                this._sEppStartDate = value;
        }

        public string sEppEndDate
        {
            get => 
                this._sEppEndDate;
            set => 
                this._sEppEndDate = value;
        }

        public string sEppShowScoreType
        {
            get => 
                this._sEppShowScoreType;
            set => 
                this._sEppShowScoreType = value;
        }

        public string sEppShowScore
        {
            get => 
                this._sEppShowScore;
            set => 
                this._sEppShowScore = value;
        }

        public string sEppMode
        {
            get => 
                this._sEppMode;
            set => 
                this._sEppMode = value;
        }

        public string sEppInfo
        {
            get => 
                this._sEppInfo;
            set => 
                this._sEppInfo = value;
        }

        public string sEppDepartment
        {
            get => 
                this._sEppDepartment;
            set => 
                this._sEppDepartment = value;
        }

        public string sEppCourse
        {
            get => 
                this._sEppCourse;
            set => 
                this._sEppCourse = value;
        }

        public string sEppClass
        {
            get => 
                this._sEppClass;
            set => 
                this._sEppClass = value;
        }

        public string sEppStudent
        {
            get => 
                this._sEppStudent;
            set => 
                this._sEppStudent = value;
        }

        public string sEppTeacher
        {
            get => 
                this._sEppTeacher;
            set => 
                this._sEppTeacher = value;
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
        /// iIsDel is text: "0" after the bool constructor, otherwise whatever was last assigned.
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
