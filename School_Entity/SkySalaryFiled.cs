/*
 * Holds one field definition as sixteen string properties over private fields, with no logic
 * linking them, so each is null until set and accepts any text. The sS-prefixed properties cover
 * the table, field name, type, info, check type, check string, sSFileOpr and sSFileList, while
 * iShowID, sIsSystem and the creation, update and deletion fields follow the pattern of the other
 * classes in this namespace.
 */
namespace School_Entity
{
    #region Entity class SkySalaryFiled

    public class SkySalaryFiled
    {
        private string _iid;
        private string _sstablename;
        private string _sfiledname;
        private string _sfiledtype;
        private string _ishowid;
        private string _sfiledinfo;
        private string _schecktype;
        private string _scheckstring;
        /// <summary>
        /// The field _isystem backs sIsSystem, so the property keeps an s prefix that its field
        /// drops.
        /// </summary>
        private string _isystem;
        private string _dcreatedate;
        private string _screateby;
        private string _dupdatedate;
        private string _supdateby;
        private string _isdel;
        private string _sfileopr;
        private string _sfilelist;
        public string iID
        {
            get { return _iid; }
            set { _iid = value; }
        }
        public string sSTableName
        {
            get { return _sstablename; }
            set { _sstablename = value; }
        }
        public string sSFiledName
        {
            get { return _sfiledname; }
            set { _sfiledname = value; }
        }
        public string sSFiledType
        {
            get { return _sfiledtype; }
            set { _sfiledtype = value; }
        }
        public string iShowID
        {
            get { return _ishowid; }
            set { _ishowid = value; }
        }
        public string sSFiledInfo
        {
            get { return _sfiledinfo; }
            set { _sfiledinfo = value; }
        }
        public string sSCheckType
        {
            get { return _schecktype; }
            set { _schecktype = value; }
        }
        /// <summary>
        /// sSCheckString is stored as given, and this class does not compile, run or test it
        /// against any value, whatever sSCheckType holds.
        /// </summary>
        public string sSCheckString
        {
            get { return _scheckstring; }
            set { _scheckstring = value; }
        }
        public string sIsSystem
        {
            get { return _isystem; }
            set { _isystem = value; }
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
        public string iIsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }
        public string sSFileOpr
        {
            get { return _sfileopr; }
            set { _sfileopr = value; }
        }
        /// <summary>
        /// sSFileList is a single string, so any list it carries stays in one value, and this class
        /// does not split it.
        /// </summary>
        public string sSFileList
        {
            get { return _sfilelist; }
            set { _sfilelist = value; }
        }
    }

    #endregion
}
