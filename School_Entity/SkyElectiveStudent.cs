/// <summary>
/// 学生选课成绩 实体类
/// </summary>

namespace School_Entity
{
    /// <summary>
    /// Each instance carries one student's scores for a course, all as strings. The class only
    /// stores values and computes nothing, so every property starts as null.
    /// </summary>
    public class SkyElectiveStudent
    {
        private string _sID;
        /// <summary>
        /// iID reads and writes _sID. Code that binds by property name must use iID.
        /// </summary>
        public string iID
        {
            set { _sID = value; }
            get { return _sID; }
        }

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
        /// sUserID, sSkyTID and sSkyDepartCourseID are the only links to student and course.
        /// Nothing here checks that the combination is unique or that the IDs exist.
        /// </summary>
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
        /// The score properties are strings, so a blank, null or non-numeric score is accepted as
        /// is. Callers must parse scores before doing arithmetic on them.
        /// </summary>
        private string _sResultsPS;
        /// <summary>
        /// 平时测试成绩
        /// </summary>
        public string sResultsPS
        {
            set { _sResultsPS = value; }
            get { return _sResultsPS; }
        }

        private string _sResultsZY;
        /// <summary>
        /// 平时作业成绩
        /// </summary>
        public string sResultsZY
        {
            set { _sResultsZY = value; }
            get { return _sResultsZY; }
        }

        private string _sResultsQZ;
        /// <summary>
        /// 期中成绩
        /// </summary>
        public string sResultsQZ
        {
            set { _sResultsQZ = value; }
            get { return _sResultsQZ; }
        }
        private string _sResultsQM;
        /// <summary>
        /// 期末成绩
        /// </summary>
        public string sResultsQM
        {
            set { _sResultsQM = value; }
            get { return _sResultsQM; }
        }
        /// <summary>
        /// sResultsZH is a separate stored value, not calculated from the test, homework, midterm
        /// and final scores. It can disagree with them unless the caller keeps them in step.
        /// </summary>
        private string _sResultsZH;
        /// <summary>
        /// 总成绩
        /// </summary>
        public string sResultsZH
        {
            set { _sResultsZH = value; }
            get { return _sResultsZH; }
        }
        /// <summary>
        /// sSkyNote is free text with no length limit in this class.
        /// </summary>
        private string _sSkyNote;
        /// <summary>
        /// 备注
        /// </summary>
        public string sSkyNote
        {
            set { _sSkyNote = value; }
            get { return _sSkyNote; }
        }
        /// <summary>
        /// The audit dates are strings, so no date format is enforced.
        /// </summary>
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
        /// iIsDel is a string flag, and nothing here sets a default.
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
