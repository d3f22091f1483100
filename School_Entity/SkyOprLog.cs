/*
 * Holds one SkyOprLog entry as twelve string properties: names and info, sLType, sLKeyID, the
 * sLSQL text, the acting user and role, a creation time and sIP. Unlike the other record classes
 * here it has no update or iIsDel fields. Objects start all null, blank with only dCreateDate
 * stamped, or filled from twelve caller values.
 */
namespace School_Entity
{
    using System;

    public class SkyOprLog
    {
        private string _iID;
        private string _sLFID;
        private string _sLName;
        private string _sLInfo;

        private string _sLType;
        /// <summary>
        /// 要比较的键值，形成SQL语句的条件
        /// </summary>
        private string _sLKeyID;
        /// <summary>
        /// Holds SQL as a plain string; the text is stored verbatim and is never run or escaped by
        /// this class.
        /// </summary>
        private string _sLSQL;
        private string _sUserID;
        private string _sUserName;

        private string _sRoleID;
        private string _dCreateDate;
        private string _sIP;

        public SkyOprLog()
        {
        }

        //有参构造函数
        public SkyOprLog(bool b)
        {
            this.iID = "";
            this.sLFID = "";
            this.sLName = "";
            this.sLInfo = "";
            this.sLType = "";
            this.sLKeyID = "";
            this.sLSQL = "";
            this.sUserID = "";
            this.sUserName = "";
            this.sRoleID = "";
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sIP = "";
        }


        /// <summary>
        /// Copies the twelve arguments in declaration order through the setters. dCreateDate and
        /// sIP are taken as given, with no format check.
        /// </summary>
        public SkyOprLog(string iID, string sLFID, string sLName, string sLInfo, string sLType, string sLKeyID, string sLSQL, string sUserID, string sUserName,
                string sRoleID, string dCreateDate, string sIP)
        {
            this.iID = iID;
            this.sLFID = sLFID;
            this.sLName = sLName;
            this.sLInfo = sLInfo;
            this.sLType = sLType;
            this.sLKeyID = sLKeyID;
            this.sLSQL = sLSQL;
            this.sUserID = sUserID;
            this.sUserName = sUserName;
            this.sRoleID = sRoleID;
            this.dCreateDate = dCreateDate;
            this.sIP = sIP;
        }


        public string iID
        {
            get { return _iID; }
            set { _iID = value; }
        }

        public string sLFID
        {
            get { return _sLFID; }
            set { _sLFID = value; }
        }

        public string sLName
        {
            get { return _sLName; }
            set { _sLName = value; }
        }

        /// <summary>
        /// 备注
        /// </summary>
        public string sLInfo
        {
            get { return _sLInfo; }
            set { _sLInfo = value; }
        }

        public string sLType
        {
            get { return _sLType; }
            set { _sLType = value; }
        }

        /// <summary>
        /// Property form of the field described above; assignments go straight to _sLKeyID.
        /// </summary>
        public string sLKeyID
        {
            get { return _sLKeyID; }
            set { _sLKeyID = value; }
        }

        public string sLSQL
        {
            get { return _sLSQL; }
            set { _sLSQL = value; }
        }

        public string sUserID
        {
            get { return _sUserID; }
            set { _sUserID = value; }
        }

        public string sUserName
        {
            get { return _sUserName; }
            set { _sUserName = value; }
        }

        public string sRoleID
        {
            get { return _sRoleID; }
            set { _sRoleID = value; }
        }

        public string dCreateDate
        {
            get { return _dCreateDate; }
            set { _dCreateDate = value; }
        }

        /// <summary>
        /// Kept as text with no format check; the bool constructor leaves it empty.
        /// </summary>
        public string sIP
        {
            get { return _sIP; }
            set { _sIP = value; }
        }

    }


}
