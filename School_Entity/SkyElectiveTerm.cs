/// <summary>
/// 选课学期设置 实体层
/// </summary>
namespace School_Entity
{
    /// <summary>
    /// Wide record of course-offering settings, all held as strings over private backing fields. No
    /// setter validates or converts, so numbers, dates, flags and IDs are accepted as any text, and
    /// unset ones read as null.
    /// </summary>
    public class SkyElectiveTerm
    {
        private string _sID;
        /// <summary>
        /// iID reads and writes _sID. Binding by property name must use iID.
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

        private string _sCourseID;
        /// <summary>
        /// 课程编码
        /// </summary>
        public string sCourseID
        {
            set { _sCourseID = value; }
            get { return _sCourseID; }
        }

        private string _sCourseName;
        /// <summary>
        /// 课程名称
        /// </summary>
        public string sCourseName
        {
            set { _sCourseName = value; }
            get { return _sCourseName; }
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

        /// <summary>
        /// sIP belongs with the creation entry. sIP1 further down is a separate field, so setting
        /// one leaves the other unchanged.
        /// </summary>
        private string _sIP;
        /// <summary>
        /// 操作人IP
        /// </summary>
        public string sIP
        {
            set { _sIP = value; }
            get { return _sIP; }
        }
        /// <summary>
        /// sCourseZQ is one concatenated string. The class does not split it into year and term, so
        /// any code needing those parts must parse it.
        /// </summary>
        private string _sCourseZQ;
        /// <summary>
        /// 学年+学期 +学期，示如：20101
        /// </summary>
        public string sCourseZQ
        {
            set { _sCourseZQ = value; }
            get { return _sCourseZQ; }
        }
        /// <summary>
        /// The lower and upper class-size limits are strings and are never compared here. Nothing
        /// stops a non-numeric value or a lower limit above the upper one, so parse and check them
        /// before use.
        /// </summary>
        private string _iCourseSmallNum;
        /// <summary>
        /// 班级人数下限
        /// </summary>
        public string iCourseSmallNum
        {
            set { _iCourseSmallNum = value; }
            get { return _iCourseSmallNum; }
        }
        private string _iCourseBiglNum;
        /// <summary>
        /// 班级人数上限
        /// </summary>
        public string iCourseBiglNum
        {
            set { _iCourseBiglNum = value; }
            get { return _iCourseBiglNum; }
        }
        /// <summary>
        /// sSkyDIDUser and sUserID are both plain strings. Nothing here links either to a user
        /// record or checks that they differ.
        /// </summary>
        private string _sSkyDIDUser;
        /// <summary>
        /// 授课教师ID
        /// </summary>
        public string sSkyDIDUser
        {
            set { _sSkyDIDUser = value; }
            get { return _sSkyDIDUser; }
        }

        private string _sUserID;
        /// <summary>
        /// 操作人ID
        /// </summary>
        public string sUserID
        {
            set { _sUserID = value; }
            get { return _sUserID; }
        }

        // 周一到周五是1-10，周六到周日是11-20
        private string _iAID;
        /// <summary>
        /// 上课第几节 
        /// </summary>
        public string iAID
        {
            set { _iAID = value; }
            get { return _iAID; }
        }
        private string _iRoomID;
        /// <summary>
        /// 教室ID
        /// </summary>
        public string iRoomID
        {
            set { _iRoomID = value; }
            get { return _iRoomID; }
        }
        /// <summary>
        /// Like iAID, iFestival is a string. The numeric ranges described for both are not enforced
        /// by either setter, so any text is kept.
        /// </summary>
        private string _iFestival;
        /// <summary>
        /// 星期几 周一到周五是1-10，周六到周日是11-20
        /// </summary>
        public string iFestival
        {
            set { _iFestival = value; }
            get { return _iFestival; }
        }
        /// <summary>
        /// 学科类型
        /// </summary>
        private string _sCourseType;
        /// <summary>
        /// From sCourseType through iIsEdit the summaries sit on the private fields. The public
        /// properties themselves carry no XML documentation of their own.
        /// </summary>
        public string sCourseType
        {
            set { _sCourseType = value; }
            get { return _sCourseType; }
        }
        /// <summary>
        /// 课程性质
        /// </summary>
        private string _sCourseSType;
        public string sCourseSType
        {
            set { _sCourseSType = value; }
            get { return _sCourseSType; }
        }
        /// <summary>
        /// 课程学时
        /// </summary>
        private string _sCourseHours;
        /// <summary>
        /// Hours and credit are strings, so summing or comparing them needs parsing first.
        /// </summary>
        public string sCourseHours
        {
            set { _sCourseHours = value; }
            get { return _sCourseHours; }
        }
        /// <summary>
        /// 课程学分
        /// </summary>
        private string _sCourseCredit;
        public string sCourseCredit
        {
            set { _sCourseCredit = value; }
            get { return _sCourseCredit; }
        }
        /// <summary>
        /// 课程描述
        /// </summary>
        private string _sCourseInfo;
        public string sCourseInfo
        {
            set { _sCourseInfo = value; }
            get { return _sCourseInfo; }
        }
        /// <summary>
        /// 选修类型  
        /// </summary>
        private string _sCourseSelect;
        public string sCourseSelect
        {
            set { _sCourseSelect = value; }
            get { return _sCourseSelect; }
        }
        /// <summary>
        /// sAAAAAAAAAAAAAAAA is the property that reads and writes _sCourseBanzhuren. Its name does
        /// not match the field, so data binding or reflection must use sAAAAAAAAAAAAAAAA.
        /// </summary>
        private string _sCourseBanzhuren;
        /// <summary>
        /// 班主任
        /// </summary>
        public string sAAAAAAAAAAAAAAAA
        {
            set { _sCourseBanzhuren = value; }
            get { return _sCourseBanzhuren; }
        }
        /// <summary>
        /// 选课详细id
        /// </summary>
        private string _sSkyDepartCourseID;
        public string sSkyDepartCourseID
        {
            set { _sSkyDepartCourseID = value; }
            get { return _sSkyDepartCourseID; }
        }
        /// <summary>
        /// 是否归档
        /// </summary>
        private string _iIsEdit;
        public string iIsEdit
        {
            set { _iIsEdit = value; }
            get { return _iIsEdit; }
        }
        /// <summary>
        /// dCreateDate1 is independent of dCreateDate. Its setter writes only its own field, so
        /// setting one never changes the other.
        /// </summary>
        private string _dCreateDate1;
        /// <summary>
        /// 修改时间
        /// </summary>
        public string dCreateDate1
        {
            set { _dCreateDate1 = value; }
            get { return _dCreateDate1; }
        }
        private string _sIP1;
        /// <summary>
        /// 操作人IP
        /// </summary>
        public string sIP1
        {
            set { _sIP1 = value; }
            get { return _sIP1; }
        }
        /// <summary>
        /// iIsCheck and iIsLimitDate are string flags. Nothing here makes sStartDate and sEndDate
        /// required when the limit flag is set.
        /// </summary>
        private string _iIsCheck;
        /// <summary>
        /// 是否开启选课功能
        /// </summary>
        public string iIsCheck
        {
            set { _iIsCheck = value; }
            get { return _iIsCheck; }
        }
        private string _iIsLimitDate;
        /// <summary>
        /// 是否限制选课时间
        /// </summary>
        public string iIsLimitDate
        {
            set { _iIsLimitDate = value; }
            get { return _iIsLimitDate; }
        }
        /// <summary>
        /// Start and end times are strings and are never compared, so an end before the start is
        /// accepted. Callers must parse both to test whether a moment falls inside the window.
        /// </summary>
        private string _sStartDate;
        /// <summary>
        /// 选课起始时间
        /// </summary>
        public string sStartDate
        {
            set { _sStartDate = value; }
            get { return _sStartDate; }
        }
        private string _sEndDate;
        /// <summary>
        /// 选课截止时间
        /// </summary>
        public string sEndDate
        {
            set { _sEndDate = value; }
            get { return _sEndDate; }
        }
        private string _sCState;
        /// <summary>
        /// 课程类型(学历课程 ，公共课，技能课 )
        /// </summary>
        public string sCState
        {
            set { _sCState = value; }
            get { return _sCState; }
        }
        /// <summary>
        /// sCourseNumber is stored separately from sCourseID, and neither is derived from the other
        /// here.
        /// </summary>
        private string _sCourseNumber;
        /// <summary>
        /// 课程号
        /// </summary>
        public string sCourseNumber
        {
            set { _sCourseNumber = value; }
            get { return _sCourseNumber; }
        }

    }
}
