/*
 * Holds one SkyHouseUse record that links an sHID, a user type and ID, and an iBedID with a state
 * and a start and end date, all stored as strings. The three constructors give an all-null, a
 * blank-with-timestamps, or a caller-supplied starting state. Nothing orders the dates or checks
 * the IDs against other records.
 */
namespace School_Entity
{
    using System;

    public class SkyHouseUse
    {
        private string _iID;
        private string _sHID;
        private string _sUserType;
        private string _sUserID;
        private string _iBedID;
        private string _sBState;
        private string _dBSDate;
        private string _dBEDate;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;

        public SkyHouseUse()
        {
        }

        //有参构造函数
        public SkyHouseUse(bool b)
        {
            this.iID = "";
            this.sHID = "";
            this.sUserType = "";
            this.sUserID = "";
            this.iBedID = "";
            this.sBState = "";
            // DateTime.Now is read separately for dBSDate and for dCreateDate, so the two can
            // differ: a first read at 12:00:00.999 and a second at 12:00:01.000 give a start of
            // 12:00:00 and a creation time of 12:00:01.
            this.dBSDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.dBEDate = "";
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
        }


        /// <summary>
        /// Copies the thirteen arguments verbatim. There is no check that dBEDate is later than
        /// dBSDate, so an end date before the start date is kept as given.
        /// </summary>
        public SkyHouseUse(string iID, string sHID, string sUserType, string sUserID, string iBedID, string sBState, string dBSDate, string dBEDate,
                string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sHID = sHID;
            this.sUserType = sUserType;
            this.sUserID = sUserID;
            this.iBedID = iBedID;
            this.sBState = sBState;
            this.dBSDate = dBSDate;
            this.dBEDate = dBEDate;
            this.dCreateDate = dCreateDate;
            this.sCreateBy = sCreateBy;
            this.dUpdateDate = dUpdateDate;
            this.sUpdateBy = sUpdateBy;
            this.iIsDel = iIsDel;
        }


        /// <summary>
        /// 自动ID
        /// </summary>
        public string iID
        {
            get { return _iID; }
            set { _iID = value; }
        }

        public string sHID
        {
            get { return _sHID; }
            set { _sHID = value; }
        }

        /// <summary>
        /// 用户身份(学生、教师等) 枚举
        /// </summary>
        public string sUserType
        {
            get { return _sUserType; }
            set { _sUserType = value; }
        }

        /// <summary>
        /// 用户ID 保存学号或职工号
        /// </summary>
        public string sUserID
        {
            get { return _sUserID; }
            set { _sUserID = value; }
        }

        /// <summary>
        /// 床位编号
        /// </summary>
        public string iBedID
        {
            get { return _iBedID; }
            set { _iBedID = value; }
        }

        /// <summary>
        /// 床位状态
        /// </summary>
        public string sBState
        {
            get { return _sBState; }
            set { _sBState = value; }
        }

        /// <summary>
        /// 开始使用日期
        /// </summary>
        public string dBSDate
        {
            get { return _dBSDate; }
            set { _dBSDate = value; }
        }

        /// <summary>
        /// 结束使用日期
        /// </summary>
        public string dBEDate
        {
            get { return _dBEDate; }
            set { _dBEDate = value; }
        }

        public string dCreateDate
        {
            get { return _dCreateDate; }
            set { _dCreateDate = value; }
        }

        public string sCreateBy
        {
            get { return _sCreateBy; }
            set { _sCreateBy = value; }
        }

        public string dUpdateDate
        {
            get { return _dUpdateDate; }
            set { _dUpdateDate = value; }
        }

        public string sUpdateBy
        {
            get { return _sUpdateBy; }
            set { _sUpdateBy = value; }
        }

        public string iIsDel
        {
            get { return _iIsDel; }
            set { _iIsDel = value; }
        }

    }


}
