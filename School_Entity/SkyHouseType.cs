/*
 * Holds one SkyHouseType record as twelve string properties with no logic beyond storage. Objects
 * start all null from the parameterless constructor, as blanks with a creation time and an iIsDel
 * of "0" from the bool constructor, or as twelve caller values copied unchanged. Its sHTID shares
 * its name with SkyHouse.sHTID, and neither class checks that the two match.
 */
namespace School_Entity
{
    using System;

    public class SkyHouseType
    {
        private string _iID;
        private string _sHTID;
        private string _sHTName;
        private string _sHTTel;
        private string _sHTLocation;
        private string _sHTUser;
        private string _sHTInfo;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;

        public SkyHouseType()
        {
        }

        //有参构造函数
        public SkyHouseType(bool b)
        {
            this.iID = "";
            this.sHTID = "";
            this.sHTName = "";
            this.sHTTel = "";
            this.sHTLocation = "";
            this.sHTUser = "";
            this.sHTInfo = "";
            // Formatted with a 24-hour HH pattern, so 3 PM is written with hour 15.
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
        }


        /// <summary>
        /// Assigns the twelve arguments in declaration order through the setters with no checks.
        /// Null or malformed values pass straight through, and dCreateDate keeps whatever text the
        /// caller gave.
        /// </summary>
        public SkyHouseType(string iID, string sHTID, string sHTName, string sHTTel, string sHTLocation, string sHTUser, string sHTInfo, string dCreateDate,
                string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sHTID = sHTID;
            this.sHTName = sHTName;
            this.sHTTel = sHTTel;
            this.sHTLocation = sHTLocation;
            this.sHTUser = sHTUser;
            this.sHTInfo = sHTInfo;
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

        /// <summary>
        /// Stored as plain text with no uniqueness enforced here, so two objects may carry the same
        /// sHTID.
        /// </summary>
        public string sHTID
        {
            get { return _sHTID; }
            set { _sHTID = value; }
        }

        public string sHTName
        {
            get { return _sHTName; }
            set { _sHTName = value; }
        }

        public string sHTTel
        {
            get { return _sHTTel; }
            set { _sHTTel = value; }
        }

        public string sHTLocation
        {
            get { return _sHTLocation; }
            set { _sHTLocation = value; }
        }

        public string sHTUser
        {
            get { return _sHTUser; }
            set { _sHTUser = value; }
        }

        public string sHTInfo
        {
            get { return _sHTInfo; }
            set { _sHTInfo = value; }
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

        /// <summary>
        /// Starts at "0" only through the bool constructor; the parameterless constructor leaves it
        /// null.
        /// </summary>
        public string iIsDel
        {
            get { return _iIsDel; }
            set { _iIsDel = value; }
        }

    }


}
