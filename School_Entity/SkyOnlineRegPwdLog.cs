/*
 * Holds one record as twelve text properties, each a private string field behind a plain accessor.
 * No constructor is declared, so every property starts null.
 */
namespace School_Entity
{
    public class SkyOnlineRegPwdLog
    {

        private string _iID;
        public string iID { get { return _iID; } set { _iID = value; } }

        private string _sORTitle;
        public string sORTitle { get { return _sORTitle; } set { _sORTitle = value; } }

        /// <summary>
        /// iORTime and iORCount hold text despite the i prefix. Nothing here parses them, so a
        /// caller must convert them and handle null or non-numeric values.
        /// </summary>
        private string _iORTime;
        public string iORTime { get { return _iORTime; } set { _iORTime = value; } }

        private string _iORCount;
        public string iORCount { get { return _iORCount; } set { _iORCount = value; } }

        private string _sORInfo;
        public string sORInfo { get { return _sORInfo; } set { _sORInfo = value; } }

        /// <summary>
        /// The accessor stores and returns sORPwd exactly as given, with no transformation.
        /// </summary>
        private string _sORPwd;
        public string sORPwd { get { return _sORPwd; } set { _sORPwd = value; } }

        private string _dCreateDate;
        public string dCreateDate { get { return _dCreateDate; } set { _dCreateDate = value; } }

        private string _sCreateBy;
        public string sCreateBy { get { return _sCreateBy; } set { _sCreateBy = value; } }

        private string _dUpdateDate;
        public string dUpdateDate { get { return _dUpdateDate; } set { _dUpdateDate = value; } }

        private string _sUpdateBy;
        public string sUpdateBy { get { return _sUpdateBy; } set { _sUpdateBy = value; } }

        private string _sIsDel;
        public string sIsDel { get { return _sIsDel; } set { _sIsDel = value; } }

        /// <summary>
        /// sORGUID is plain text with no format check, so any string, null included, is accepted.
        /// </summary>
        private string _sORGUID;
        public string sORGUID { get { return _sORGUID; } set { _sORGUID = value; } }

    }
}
