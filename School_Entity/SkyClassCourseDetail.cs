/*
 * Holds a small record of six string properties, each a plain get/set over a private field with no
 * checks, so unset values read as null. It shares the property names iID, sSkyDepartCourseID and
 * sDateString with SkyClassCourse and SkyCourseDate.
 */
namespace School_Entity
{
    public class SkyClassCourseDetail
    {
        private string _iid;
        private string _sskydepartcourseid;
        private string _sdatestring;
        private string _sisuser;
        private string _snid;
        private string _sroomid;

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
        public string sDateString
        {
            get { return _sdatestring; }
            set { _sdatestring = value; }
        }
        /// <summary>
        /// sIsUser is text rather than a bool, so any value passes through unchanged.
        /// </summary>
        public string sIsUser
        {
            get { return _sisuser; }
            set { _sisuser = value; }
        }
        public string sNID
        {
            get { return _snid; }
            set { _snid = value; }
        }
        public string sRoomID
        {
            get { return _sroomid; }
            set { _sroomid = value; }
        }
    }
}
