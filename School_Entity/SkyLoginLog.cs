/*
 * Holds one login record as eight text properties, each a private string field behind a plain
 * accessor. It has the same three constructor shapes as the exam plan holder: the empty one leaves
 * everything null, the bool one sets empty strings and the current local time, and the full one
 * copies its arguments in property order.
 */
using System;

namespace School_Entity
{
    public class SkyLoginLog
    {
        #region 构造函数
        public SkyLoginLog()
        {
        }
        public SkyLoginLog(bool b)
        {
            this.iID = "";
            this.sUserID = "";
            this.sUserName = "";
            this.sRoleType = "";
            this.sUserSys = "";
            this.sUserIE = "";
            // Uses the same fixed-width year-to-second pattern, so values from this constructor
            // sort as strings in time order.
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sIP = "";
        }
        /// <summary>
        /// Copies its arguments positionally with no checks, so the creation time and every other
        /// value keep whatever text the caller passes, including null.
        /// </summary>
        public SkyLoginLog(string iID, string sUserID, string sUserName, string sRoleType, string sUserSys, string sUserIE, string dCreateDate, string sIP)
        {
            this.iID = iID;
            this.sUserID = sUserID;
            this.sUserName = sUserName;
            this.sRoleType = sRoleType;
            this.sUserSys = sUserSys;
            this.sUserIE = sUserIE;
            this.dCreateDate = dCreateDate;
            this.sIP = sIP;

        }
        #endregion


        private string _iID;
        public string iID { get { return _iID; } set { _iID = value; } }

        private string _sUserID;
        public string sUserID { get { return _sUserID; } set { _sUserID = value; } }

        private string _sUserName;
        public string sUserName { get { return _sUserName; } set { _sUserName = value; } }

        private string _sRoleType;
        public string sRoleType { get { return _sRoleType; } set { _sRoleType = value; } }

        private string _sUserSys;
        public string sUserSys { get { return _sUserSys; } set { _sUserSys = value; } }

        private string _sUserIE;
        public string sUserIE { get { return _sUserIE; } set { _sUserIE = value; } }

        private string _dCreateDate;
        public string dCreateDate { get { return _dCreateDate; } set { _dCreateDate = value; } }

        private string _sIP;
        public string sIP { get { return _sIP; } set { _sIP = value; } }

    }
}
