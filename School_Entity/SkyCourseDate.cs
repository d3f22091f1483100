/*
 * Holds one dated course entry as seventeen string properties over private fields, with no logic
 * between them, so every value is null until set and any text is accepted. Besides course keys
 * whose names match those in SkyClassCourse, it carries creation, update and deletion fields, all
 * kept as strings.
 */
namespace School_Entity
{
    #region Entity class SkyCourseDate

    /// <summary>
    /// The class has only plain accessors and no constructor, so a new instance starts with every
    /// field null.
    /// </summary>
    public class SkyCourseDate
    {
        private string _iid;
        private string _sctype;
        private string _sskydepartcourseid;
        private string _sdatestring;
        private string _sskytid;
        private string _sskycid;
        private string _suserid;
        private string _sroomid;
        private string _scoursenid;
        private string _ishowid;
        private string _sctitle;
        private string _scinfo;
        private string _dcreatedate;
        private string _screateby;
        private string _dupdatedate;
        private string _supdateby;
        /// <summary>
        /// The field _isdel drops the i of its property iIsDel, while every other field here keeps
        /// the full lowercase property name.
        /// </summary>
        private string _isdel;
        public string iID
        {
            get { return _iid; }
            set { _iid = value; }
        }
        public string sCType
        {
            get { return _sctype; }
            set { _sctype = value; }
        }
        public string sSkyDepartCourseID
        {
            get { return _sskydepartcourseid; }
            set { _sskydepartcourseid = value; }
        }
        public string sDateString
        {
            get { return _sdatestring; }
            set { _sdatestring = value; }
        }
        public string sSkyTID
        {
            get { return _sskytid; }
            set { _sskytid = value; }
        }
        public string sSkyCID
        {
            get { return _sskycid; }
            set { _sskycid = value; }
        }
        public string sUserID
        {
            get { return _suserid; }
            set { _suserid = value; }
        }
        public string sRoomID
        {
            get { return _sroomid; }
            set { _sroomid = value; }
        }
        public string sCourseNID
        {
            get { return _scoursenid; }
            set { _scoursenid = value; }
        }
        /// <summary>
        /// iShowID is a string, so an ordinal text comparison would place "10" before "9" unless
        /// the value is converted to a number first.
        /// </summary>
        public string iShowID
        {
            get { return _ishowid; }
            set { _ishowid = value; }
        }
        public string sCTitle
        {
            get { return _sctitle; }
            set { _sctitle = value; }
        }
        public string sCInfo
        {
            get { return _scinfo; }
            set { _scinfo = value; }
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
        /// iIsDel is plain text, and nothing in this class filters or hides a record, whatever
        /// value it holds.
        /// </summary>
        public string iIsDel
        {
            get { return _isdel; }
            set { _isdel = value; }
        }
    }

    #endregion
}
