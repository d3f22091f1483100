/*
 * Holds one course record as a flat set of string properties, each a plain get/set over a private
 * field with no parsing, validation or default, so every value reads as null until assigned.
 * Nothing in the class ties the properties to one another, so callers may fill and read them in
 * any order and change them at any time after creation. Several property names, such as
 * sSkyDepartCourseID, sSkyTID and sSkyCID, recur with the same string type in other classes of
 * this namespace.
 */
namespace School_Entity
{
    /// <summary>
    /// The class declares no constructor and overrides no Equals, so it is built with the default
    /// constructor or an object initializer, and two instances with equal values are still
    /// different objects.
    /// </summary>
    public class SkyClassCourse
    {
        /// <summary>
        /// Each backing field uses the lowercase form of its property name and is read and written
        /// only by that one property.
        /// </summary>
        private string _iid;
        private string _sskydepartcourseid;
        private string _sskytid;
        private string _sskydid;
        private string _sskypid;
        private string _sskycid;
        private string _scourseid;
        private string _scoursename;
        private string _scoursetype;
        private string _scoursestype;
        private string _scourseinfo;
        private string _scoursehours;
        private string _scoursecredit;
        private string _iisedit;
        private string _iaid;
        private string _iroomid;
        private string _sskydiduser;
        private string _suserid;
        private string _ifestival;
        private string _dcreatedate;
        private string _sip;
        private string _iischeck;
        private string _iislimitdate;
        private string _sstartdate;
        private string _senddate;
        private string _scstate;
        private string _scoursezq;
        private string _scoursenumber;
        /// <summary>
        /// Even properties whose names start with i or d are typed string, so numeric or date
        /// values have to be converted by whoever reads them, and an empty string stays distinct
        /// from null.
        /// </summary>
        public string iID
        {
            get { return _iid; }
            set { _iid = value; }
        }
        public string sSkyDepartCourseID
        {
            get { return _sskydepartcourseid; }
            set { _sskydepartcourseid = value; }
        }
        public string sSkyTID
        {
            get { return _sskytid; }
            set { _sskytid = value; }
        }
        public string sSkyDID
        {
            get { return _sskydid; }
            set { _sskydid = value; }
        }
        public string sSkyPID
        {
            get { return _sskypid; }
            set { _sskypid = value; }
        }
        public string sSkyCID
        {
            get { return _sskycid; }
            set { _sskycid = value; }
        }
        public string sCourseID
        {
            get { return _scourseid; }
            set { _scourseid = value; }
        }
        public string sCourseName
        {
            get { return _scoursename; }
            set { _scoursename = value; }
        }
        public string sCourseType
        {
            get { return _scoursetype; }
            set { _scoursetype = value; }
        }
        public string sCourseSType
        {
            get { return _scoursestype; }
            set { _scoursestype = value; }
        }
        public string sCourseInfo
        {
            get { return _scourseinfo; }
            set { _scourseinfo = value; }
        }
        public string sCourseHours
        {
            get { return _scoursehours; }
            set { _scoursehours = value; }
        }
        public string sCourseCredit
        {
            get { return _scoursecredit; }
            set { _scoursecredit = value; }
        }
        /// <summary>
        /// iIsEdit, like iIsCheck and iIsLimitDate below, is a string, so a flag holds whatever
        /// text the caller stores and is not limited to two values.
        /// </summary>
        public string iIsEdit
        {
            get { return _iisedit; }
            set { _iisedit = value; }
        }
        public string iAID
        {
            get { return _iaid; }
            set { _iaid = value; }
        }
        public string iRoomID
        {
            get { return _iroomid; }
            set { _iroomid = value; }
        }
        public string sSkyDIDUser
        {
            get { return _sskydiduser; }
            set { _sskydiduser = value; }
        }
        public string sUserID
        {
            get { return _suserid; }
            set { _suserid = value; }
        }
        public string iFestival
        {
            get { return _ifestival; }
            set { _ifestival = value; }
        }
        /// <summary>
        /// dCreateDate keeps the date as text, so its format, and any ordering by it, depends on
        /// the string the caller sets.
        /// </summary>
        public string dCreateDate
        {
            get { return _dcreatedate; }
            set { _dcreatedate = value; }
        }
        public string sIP
        {
            get { return _sip; }
            set { _sip = value; }
        }
        public string iIsCheck
        {
            get { return _iischeck; }
            set { _iischeck = value; }
        }
        public string iIsLimitDate
        {
            get { return _iislimitdate; }
            set { _iislimitdate = value; }
        }
        /// <summary>
        /// sStartDate and sEndDate have independent setters, so nothing here checks that the start
        /// comes before the end or that both are set together.
        /// </summary>
        public string sStartDate
        {
            get { return _sstartdate; }
            set { _sstartdate = value; }
        }
        public string sEndDate
        {
            get { return _senddate; }
            set { _senddate = value; }
        }
        public string sCState
        {
            get { return _scstate; }
            set { _scstate = value; }
        }
        public string sCourseZQ
        {
            get { return _scoursezq; }
            set { _scoursezq = value; }
        }
        public string sCourseNumber
        {
            get { return _scoursenumber; }
            set { _scoursenumber = value; }
        }
    }
}
