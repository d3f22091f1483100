/*
 * Holds one log entry as ten string properties over private fields, with no checks or logic, so
 * values are null until set. It shares sSTableName with SkySalaryFiled, and its creation, update
 * and deletion fields with the other classes in this namespace.
 */
namespace School_Entity
{
    #region Entity class SkySalaryImgLog

    public class SkySalaryImgLog
    {
        private string _iid;
        private string _sstablename;
        private string _sfilepath;
        private string _simpinfo;
        private string _soprtype;
        private string _dcreatedate;
        private string _screateby;
        private string _dupdatedate;
        private string _supdateby;
        private string _isdel;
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
        /// <summary>
        /// sFilePath is kept as text, and this class neither checks that the path exists nor
        /// normalises it.
        /// </summary>
        public string sFilePath
        {
            get { return _sfilepath; }
            set { _sfilepath = value; }
        }
        /// <summary>
        /// sImpInfo accepts text of any length, and nothing here trims or truncates it.
        /// </summary>
        public string sImpInfo
        {
            get { return _simpinfo; }
            set { _simpinfo = value; }
        }
        /// <summary>
        /// sOprType is a string, so the set of operation kinds is not limited here.
        /// </summary>
        public string sOprType
        {
            get { return _soprtype; }
            set { _soprtype = value; }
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
    }

    #endregion
}
