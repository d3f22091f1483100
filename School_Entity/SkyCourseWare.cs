/*
 * Holds one course-ware record as fifteen string properties, including numeric-looking ones such
 * as iID, sCWSize and iIsDel, so no parsing or range check happens here. Three constructors give
 * three starting states: the parameterless one leaves every value null, the bool one fills blanks
 * plus a creation time and an iIsDel of "0", and the long one copies fourteen caller values.
 * sCType is set by none of them and stays null until assigned.
 */
namespace School_Entity
{
    using System;

    public class SkyCourseWare
    {
        private string _iID;
        private string _sCWID;
        private string _sCWName;
        private string _sCWTID;
        private string _sCWInfo;
        private string _sCWAddr;
        private string _sCWSize;
        private string _sCWExt;
        private string _sCWState;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;
        private string _sCType;
        public SkyCourseWare()
        {
        }

        //有参构造函数
        public SkyCourseWare(bool b)
        {
            this.iID = "";
            this.sCWID = "";
            this.sCWName = "";
            this.sCWTID = "";
            this.sCWInfo = "";
            this.sCWAddr = "";
            this.sCWSize = "";
            this.sCWExt = "";
            this.sCWState = "";
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            // iIsDel starts as the text "0" rather than an empty string, so a fresh record carries
            // an explicit value for it.
            this.iIsDel = "0";
        }


        /// <summary>
        /// Arguments are copied in order through the property setters with no null or format
        /// checks. dCreateDate is taken as given rather than stamped, and sCType has no parameter.
        /// </summary>
        public SkyCourseWare(string iID, string sCWID, string sCWName, string sCWTID, string sCWInfo, string sCWAddr, string sCWSize, string sCWExt, string sCWState,
                string dCreateDate, string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sCWID = sCWID;
            this.sCWName = sCWName;
            this.sCWTID = sCWTID;
            this.sCWInfo = sCWInfo;
            this.sCWAddr = sCWAddr;
            this.sCWSize = sCWSize;
            this.sCWExt = sCWExt;
            this.sCWState = sCWState;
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

        public string sCWID
        {
            get { return _sCWID; }
            set { _sCWID = value; }
        }

        public string sCWName
        {
            get { return _sCWName; }
            set { _sCWName = value; }
        }

        /// <summary>
        /// 教材类型ID
        /// </summary>
        public string sCWTID
        {
            get { return _sCWTID; }
            set { _sCWTID = value; }
        }

        public string sCWInfo
        {
            get { return _sCWInfo; }
            set { _sCWInfo = value; }
        }

        /// <summary>
        /// 课件存放目录 因为是系统内部使用，应该具有安全性，所有存放目前为动态页面，这就要求不能将文件存在虚拟目录下。
        /// </summary>
        public string sCWAddr
        {
            get { return _sCWAddr; }
            set { _sCWAddr = value; }
        }

        /// <summary>
        /// 文件大小 单位（字节）
        /// </summary>
        public string sCWSize
        {
            get { return _sCWSize; }
            set { _sCWSize = value; }
        }

        /// <summary>
        /// 文件类型 word
        /// </summary>
        public string sCWExt
        {
            get { return _sCWExt; }
            set { _sCWExt = value; }
        }

        public string sCWState
        {
            get { return _sCWState; }
            set { _sCWState = value; }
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

        /// <summary>
        /// 课程类型
        /// </summary>
        public string sCType
        {
            get { return _sCType; }
            set { _sCType = value; }
        }
    }


}
