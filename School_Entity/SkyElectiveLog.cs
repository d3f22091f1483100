/// <summary>
/// 选课消除修课日志 实体类
/// </summary>

namespace School_Entity
{
    /// <summary>
    /// Holds one log record as strings only. Members just store and return what was assigned, so a
    /// new instance has every property null.
    /// </summary>
    public class SkyElectiveLog
    {
        private string _sID;
        /// <summary>
        /// iID is backed by _sID. Binding by property name must use iID, not the field name.
        /// </summary>
        public string iID
        {
            set { _sID = value; }
            get { return _sID; }
        }

        /// <summary>
        /// sSkyTID and sSkyDepartCourseID are raw strings, and this class does not check that they
        /// refer to existing records.
        /// </summary>
        private string _sSkyTID;
        /// <summary>
        /// 教师选课ID
        /// </summary>
        public string sSkyTID
        {
            set { _sSkyTID = value; }
            get { return _sSkyTID; }
        }

        private string _sSkyDepartCourseID;
        /// <summary>
        /// 选课详细ID
        /// </summary>
        public string sSkyDepartCourseID
        {
            set { _sSkyDepartCourseID = value; }
            get { return _sSkyDepartCourseID; }
        }

        /// <summary>
        /// sCourseName is stored next to the IDs rather than looked up from them. Nothing here
        /// refreshes it, so it keeps whatever value was set.
        /// </summary>
        private string _sCourseName;
        /// <summary>
        /// 课程名称
        /// </summary>
        public string sCourseName
        {
            set { _sCourseName = value; }
            get { return _sCourseName; }
        }
        private string _sUserID;
        /// <summary>
        /// 学生ID
        /// </summary>
        public string sUserID
        {
            set { _sUserID = value; }
            get { return _sUserID; }
        }


        /// <summary>
        /// sElectiveMethod and sElectiveType accept any text. The values listed in their summaries
        /// are not enforced by the setters.
        /// </summary>
        private string _sElectiveMethod;
        /// <summary>
        /// 消修操作方式:学生选课，教师绑定
        /// </summary>
        public string sElectiveMethod
        {
            set { _sElectiveMethod = value; }
            get { return _sElectiveMethod; }
        }
        private string _sElectiveType;
        /// <summary>
        /// 消修类型:自动选修,手动选修  
        /// </summary>
        public string sElectiveType
        {
            set { _sElectiveType = value; }
            get { return _sElectiveType; }
        }
        /// <summary>
        /// sElectiveInfo is one free-text string. Any times it carries are not parsed or split
        /// here.
        /// </summary>
        private string _sElectiveInfo;
        /// <summary>
        /// 消修相关信息:选课时间，退选时间
        /// </summary>
        public string sElectiveInfo
        {
            set { _sElectiveInfo = value; }
            get { return _sElectiveInfo; }
        }
        private string _dCreateDate;
        /// <summary>
        /// 创建时间
        /// </summary>
        public string dCreateDate
        {
            set { _dCreateDate = value; }
            get { return _dCreateDate; }
        }
        private string _sCreateBy;
        /// <summary>
        /// 创建人
        /// </summary>
        public string sCreateBy
        {
            set { _sCreateBy = value; }
            get { return _sCreateBy; }
        }
        private string _dUpdateDate;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string dUpdateDate
        {
            set { _dUpdateDate = value; }
            get { return _dUpdateDate; }
        }
        private string _sUpdateBy;
        /// <summary>
        /// 修改人
        /// </summary>
        public string sUpdateBy
        {
            set { _sUpdateBy = value; }
            get { return _sUpdateBy; }
        }
        /// <summary>
        /// iIsDel is a string flag with no default, so an unset record returns null.
        /// </summary>
        private string _iIsDel;
        /// <summary>
        /// 是否删除
        /// </summary>
        public string iIsDel
        {
            set { _iIsDel = value; }
            get { return _iIsDel; }
        }
    }
}
