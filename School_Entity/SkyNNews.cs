/*
 * Holds one record as eighteen text properties, each a private string field behind a plain get/set
 * accessor. No constructor is declared, so a new instance starts with every property null until a
 * caller sets it.
 */
namespace School_Entity
{
    /// <summary>
    /// Only the language's default parameterless constructor exists, so the object is filled
    /// through property setters or an object initializer.
    /// </summary>
    public class SkyNNews
    {

        private string _iID;
        public string iID { get { return _iID; } set { _iID = value; } }

        private string _sNTitle;
        public string sNTitle { get { return _sNTitle; } set { _sNTitle = value; } }

        private string _sNCTitle;
        public string sNCTitle { get { return _sNCTitle; } set { _sNCTitle = value; } }

        private string _sNInfo;
        public string sNInfo { get { return _sNInfo; } set { _sNInfo = value; } }

        private string _sNAddr;
        public string sNAddr { get { return _sNAddr; } set { _sNAddr = value; } }

        private string _sNType;
        public string sNType { get { return _sNType; } set { _sNType = value; } }

        private string _sNGrade;
        public string sNGrade { get { return _sNGrade; } set { _sNGrade = value; } }

        private string _sNSType;
        public string sNSType { get { return _sNSType; } set { _sNSType = value; } }

        /// <summary>
        /// sNRoleID and sNRoleIDName are separate fields that nothing links, so setting one leaves
        /// the other unchanged; the same holds for sNUserID and sNUserIDName.
        /// </summary>
        private string _sNRoleID;
        public string sNRoleID { get { return _sNRoleID; } set { _sNRoleID = value; } }

        private string _sNRoleIDName;
        public string sNRoleIDName { get { return _sNRoleIDName; } set { _sNRoleIDName = value; } }

        private string _sNUserID;
        public string sNUserID { get { return _sNUserID; } set { _sNUserID = value; } }

        private string _sNUserIDName;
        public string sNUserIDName { get { return _sNUserIDName; } set { _sNUserIDName = value; } }

        /// <summary>
        /// Creation and update stamps are plain text with no format enforced here, unlike the
        /// values stamped by the bool constructors of the exam plan and login holders.
        /// </summary>
        private string _dCreateDate;
        public string dCreateDate { get { return _dCreateDate; } set { _dCreateDate = value; } }

        private string _sCreateBy;
        public string sCreateBy { get { return _sCreateBy; } set { _sCreateBy = value; } }

        private string _dUpdateDate;
        public string dUpdateDate { get { return _dUpdateDate; } set { _dUpdateDate = value; } }

        private string _sUpdateBy;
        public string sUpdateBy { get { return _sUpdateBy; } set { _sUpdateBy = value; } }

        /// <summary>
        /// iIsDel is a string, so checks on it are string comparisons, and "1" and "01" count as
        /// different values.
        /// </summary>
        private string _iIsDel;
        public string iIsDel { get { return _iIsDel; } set { _iIsDel = value; } }

        private string _sNState;
        public string sNState { get { return _sNState; } set { _sNState = value; } }

    }
}
