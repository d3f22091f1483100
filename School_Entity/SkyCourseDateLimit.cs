/*
 * Holds one record of eleven string properties, each a plain get/set over a private field with no
 * checks, so values are null until set. Next to a title, info and note it carries the same
 * creation, update and deletion fields as SkyCourseDate, plus sDateString, which here is declared
 * last.
 */
namespace School_Entity
{
    #region Entity class SkyCourseDateLimit

    public class SkyCourseDateLimit
    {
        private string _iid;
        private string _sskytid;
        private string _sltitle;
        private string _slinfo;
        private string _slnote;
        private string _dcreatedate;
        private string _screateby;
        private string _dupdatedate;
        private string _supdateby;
        private string _isdel;
        private string _sdatestring;
        public string iID
        {
            get { return _iid; }
            set { _iid = value; }
        }
        public string sSkyTID
        {
            get { return _sskytid; }
            set { _sskytid = value; }
        }
        public string sLTitle
        {
            get { return _sltitle; }
            set { _sltitle = value; }
        }
        public string sLInfo
        {
            get { return _slinfo; }
            set { _slinfo = value; }
        }
        public string sLNote
        {
            get { return _slnote; }
            set { _slnote = value; }
        }
        /// <summary>
        /// dCreateDate and dUpdateDate are strings, so nothing here orders them or keeps the update
        /// after the creation.
        /// </summary>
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
        /// <summary>
        /// sDateString is stored exactly as given, and this class neither splits it nor checks its
        /// format.
        /// </summary>
        public string sDateString
        {
            get { return _sdatestring; }
            set { _sdatestring = value; }
        }
    }

    #endregion
}
