/*
 * Holds one record as nine text properties, each a private string field behind a plain accessor.
 * No constructor is declared, so every property starts null.
 */
namespace School_Entity
{
    public class SkyNNewsFlux
    {

        /// <summary>
        /// No property is checked or tied to any other, so iNID, sRoleID and sUserID keep whatever
        /// text is set, null included.
        /// </summary>
        private string _iID;
        public string iID { get { return _iID; } set { _iID = value; } }

        private string _iNID;
        public string iNID { get { return _iNID; } set { _iNID = value; } }

        private string _sRoleID;
        public string sRoleID { get { return _sRoleID; } set { _sRoleID = value; } }

        private string _sUserID;
        public string sUserID { get { return _sUserID; } set { _sUserID = value; } }

        private string _dCreateDate;
        public string dCreateDate { get { return _dCreateDate; } set { _dCreateDate = value; } }

        private string _sCreateBy;
        public string sCreateBy { get { return _sCreateBy; } set { _sCreateBy = value; } }

        private string _dUpdateDate;
        public string dUpdateDate { get { return _dUpdateDate; } set { _dUpdateDate = value; } }

        private string _sUpdateBy;
        public string sUpdateBy { get { return _sUpdateBy; } set { _sUpdateBy = value; } }

        /// <summary>
        /// Being text, iIsDel can hold any string, not just a true or false value.
        /// </summary>
        private string _iIsDel;
        public string iIsDel { get { return _iIsDel; } set { _iIsDel = value; } }

    }
}
