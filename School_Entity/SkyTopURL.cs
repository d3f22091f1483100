/*
 * Holds one entry of twelve string properties over private fields, pairing the sTU name, picture,
 * address, type and info properties with iShowID and creation, update and deletion fields. No
 * property checks or converts its value, so each is null until set.
 */
namespace School_Entity
{
    #region Entity class SkyTopURL

    public class SkyTopURL
    {
        private string _iid;
        private string _stuname;
        private string _stupic;
        private string _stuaddr;
        private string _stuotype;
        private string _ishowid;
        private string _stuinfo;
        private string _dcreatedate;
        private string _screateby;
        private string _dupdatedate;
        private string _supdateby;
        private string _sisdel;
        public string iID
        {
            get { return _iid; }
            set { _iid = value; }
        }
        public string sTUName
        {
            get { return _stuname; }
            set { _stuname = value; }
        }
        public string sTUPic
        {
            get { return _stupic; }
            set { _stupic = value; }
        }
        /// <summary>
        /// sTUAddr is stored exactly as set, and nothing here checks it as an address or builds it
        /// from parts.
        /// </summary>
        public string sTUAddr
        {
            get { return _stuaddr; }
            set { _stuaddr = value; }
        }
        public string sTUOType
        {
            get { return _stuotype; }
            set { _stuotype = value; }
        }
        public string iShowID
        {
            get { return _ishowid; }
            set { _ishowid = value; }
        }
        public string sTUInfo
        {
            get { return _stuinfo; }
            set { _stuinfo = value; }
        }
        public string dCreateDate
        {
            get { return _dcreatedate; }
            set { _dcreatedate = value; }
        }
        public string sCreateBy
        {
            get { return _screateby; }
            set { _screateby = value; }
        }
        public string dUpdateDate
        {
            get { return _dupdatedate; }
            set { _dupdatedate = value; }
        }
        public string sUpdateBy
        {
            get { return _supdateby; }
            set { _supdateby = value; }
        }
        /// <summary>
        /// The deletion flag is named sIsDel here, while the other classes in this namespace use
        /// iIsDel, so code that maps values by property name has to handle both spellings.
        /// </summary>
        public string sIsDel
        {
            get { return _sisdel; }
            set { _sisdel = value; }
        }
    }

    #endregion
}
