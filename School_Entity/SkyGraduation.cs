/*
 * Holds one record of nineteen string values, each kept in a private field behind a plain get/set
 * property. The parameterless constructor leaves every field null; the bool constructor fills
 * every field with an empty string, except dCreateDate, which gets the current local time as
 * yyyy-MM-dd HH:mm:ss, and iIsDel, which gets "0"; the long constructor takes all nineteen values
 * in declaration order. No member checks, converts or relates values, so any consistency between
 * fields is up to the code that fills them.
 */
using System;
namespace School_Entity
{
    /// <summary>
    /// SkyGraduation:實體類別(屬性說明自動提取資料庫欄位的描述資訊)
    /// </summary>
    public class SkyGraduation
    {
        /// <summary>
        /// Nothing is assigned, so every field is null until a setter runs.
        /// </summary>
        public SkyGraduation()
        { }
        #region Model

        /// <summary>
        /// Use this overload when code will read properties before filling them: each property then
        /// returns "" rather than null, apart from the two fields set to other values below.
        /// </summary>
        public SkyGraduation(bool b)
        {
            iID = "";
            iGIID = "";
            sSkyDID = "";
            sSkyPID = "";
            sSkyCID = "";
            sUserID = "";
            sGState = "";
            sGReport = "";
            sGInformation = "";
            sGAttachment = "";
            sGInfo = "";
            iGScore = "";
            sGGrade = "";
            sGComment = "";
            // Taken when the object is built, not when it is saved or changed; objects built a
            // second apart get timestamps that differ in the seconds part, for example 15:05:09
            // and 15:05:10.
            dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            sCreateBy = "";
            dUpdateDate = "";
            sUpdateBy = "";
            // Stored as the one-character string "0", not as a number, so code that checks this
            // property must compare text.
            iIsDel = "0";
        }
        /// <summary>
        /// Nineteen positional strings in the same order as the fields; since every parameter has
        /// the same type, an argument passed in the wrong slot is not caught at compile time.
        /// </summary>
        public SkyGraduation(string iID, string iGIID, string sSkyDID, string sSkyPID, string sSkyCID, string sUserID, string sGState, string sGReport, string sGInformation, string sGAttachment, string sGInfo, string iGScore, string sGGrade, string sGComment, string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            // this. selects the property over the same-named parameter; dropping it would turn the
            // line into a self-assignment and leave the property null.
            this.iID = iID;
            this.iGIID = iGIID;
            this.sSkyDID = sSkyDID;
            this.sSkyPID = sSkyPID;
            this.sSkyCID = sSkyCID;
            this.sUserID = sUserID;
            this.sGState = sGState;
            this.sGReport = sGReport;
            this.sGInformation = sGInformation;
            this.sGAttachment = sGAttachment;
            this.sGInfo = sGInfo;
            this.iGScore = iGScore;
            this.sGGrade = sGGrade;
            this.sGComment = sGComment;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }
        /// <summary>
        /// Every backing field is a string, so names with i or d prefixes do not mean numeric or
        /// date storage.
        /// </summary>
        private string _iID;
        private string _iGIID;
        private string _sSkyDID;
        private string _sSkyPID;
        private string _sSkyCID;
        private string _sUserID;
        private string _sGState;
        private string _sGReport;
        private string _sGInformation;
        private string _sGAttachment;
        private string _sGInfo;
        private string _iGScore;
        private string _sGGrade;
        private string _sGComment;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
        /// <summary>
        /// Each accessor pair reads and writes its own field directly, so setting one property
        /// never changes another.
        /// </summary>
        public string iID
        {
            set{ _iID=value;}
            get{return _iID;}
        }
        public string iGIID
        {
            set{ _iGIID=value;}
            get{return _iGIID;}
        }
        public string sSkyDID
        {
            set{ _sSkyDID=value;}
            get{return _sSkyDID;}
        }
        public string sSkyPID
        {
            set{ _sSkyPID=value;}
            get{return _sSkyPID;}
        }
        public string sSkyCID
        {
            set{ _sSkyCID=value;}
            get{return _sSkyCID;}
        }
        public string sUserID
        {
            set{ _sUserID=value;}
            get{return _sUserID;}
        }
        public string sGState
        {
            set{ _sGState=value;}
            get{return _sGState;}
        }
        public string sGReport
        {
            set{ _sGReport=value;}
            get{return _sGReport;}
        }
        public string sGInformation
        {
            set{ _sGInformation=value;}
            get{return _sGInformation;}
        }
        public string sGAttachment
        {
            set{ _sGAttachment=value;}
            get{return _sGAttachment;}
        }
        public string sGInfo
        {
            set{ _sGInfo=value;}
            get{return _sGInfo;}
        }
        /// <summary>
        /// Holds text despite its i prefix: "85" and "85.0" are stored as different strings, and
        /// non-numeric text is accepted.
        /// </summary>
        public string iGScore
        {
            set{ _iGScore=value;}
            get{return _iGScore;}
        }
        public string sGGrade
        {
            set{ _sGGrade=value;}
            get{return _sGGrade;}
        }
        public string sGComment
        {
            set{ _sGComment=value;}
            get{return _sGComment;}
        }
        public string dCreateDate
        {
            set{ _dCreateDate=value;}
            get{return _dCreateDate;}
        }
        public string sCreateBy
        {
            set{ _sCreateBy=value;}
            get{return _sCreateBy;}
        }
        public string dUpdateDate
        {
            set{ _dUpdateDate=value;}
            get{return _dUpdateDate;}
        }
        public string sUpdateBy
        {
            set{ _sUpdateBy=value;}
            get{return _sUpdateBy;}
        }
        /// <summary>
        /// A setter can replace the "0" from the bool constructor with any text, including null.
        /// </summary>
        public string iIsDel
        {
            set{ _iIsDel=value;}
            get{return _iIsDel;}
        }
        #endregion Model

    }
}
