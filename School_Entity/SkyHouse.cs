/*
 * Holds one room record as thirteen string properties, with the same three starting states as the
 * other record classes here. The parameterless constructor leaves every value null, the bool
 * constructor gives blanks plus a creation time and an iIsDel of "0", and the long constructor
 * copies thirteen caller values verbatim. No member validates a value or links it to other
 * records.
 */
namespace School_Entity
{
    using System;

    public class SkyHouse
    {
        private string _iID;
        private string _sHID;
        private string _sHName;
        private string _sHTID;
        private string _iHNumber;
        private string _sHSpecial;
        private string _sHInfo;
        private string _sHImage;
        private string _dCreateDate;
        private string _sCreateBy;
        private string _dUpdateDate;
        private string _sUpdateBy;
        private string _iIsDel;

        public SkyHouse()
        {
        }

        //有参构造函数
        public SkyHouse(bool b)
        {
            this.iID = "";
            this.sHID = "";
            this.sHName = "";
            this.sHTID = "";
            this.iHNumber = "";
            this.sHSpecial = "";
            this.sHInfo = "";
            this.sHImage = "";
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sCreateBy = "";
            this.dUpdateDate = "";
            this.sUpdateBy = "";
            this.iIsDel = "0";
        }


        /// <summary>
        /// Copies the thirteen arguments in declaration order through the setters. A null argument
        /// is stored as null, and dCreateDate is not stamped here.
        /// </summary>
        public SkyHouse(string iID, string sHID, string sHName, string sHTID, string iHNumber, string sHSpecial, string sHInfo, string sHImage, string dCreateDate,
                string sCreateBy, string dUpdateDate, string sUpdateBy, string iIsDel)
        {
            this.iID = iID;
            this.sHID = sHID;
            this.sHName = sHName;
            this.sHTID = sHTID;
            this.iHNumber = iHNumber;
            this.sHSpecial = sHSpecial;
            this.sHInfo = sHInfo;
            this.sHImage = sHImage;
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

        public string sHName
        {
            get { return _sHName; }
            set { _sHName = value; }
        }

        /// <summary>
        /// 宿舍类型ID  宿舍类型信息表: SkyHouseType 的 sHTID ID
        /// </summary>
        public string sHTID
        {
            get { return _sHTID; }
            set { _sHTID = value; }
        }

        /// <summary>
        /// 床位数量 
        /// </summary>
        public string iHNumber
        {
            get { return _iHNumber; }
            set { _iHNumber = value; }
        }

        /// <summary>
        /// 特殊信息（如：房间设施、家具等。）
        /// </summary>
        public string sHSpecial
        {
            get { return _sHSpecial; }
            set { _sHSpecial = value; }
        }

        public string sHInfo
        {
            get { return _sHInfo; }
            set { _sHInfo = value; }
        }

        /// <summary>
        /// 宿舍图片
        /// </summary>
        public string sHImage
        {
            get { return _sHImage; }
            set { _sHImage = value; }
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
        /// Flag stored as text. The bool constructor starts it at "0" while the parameterless
        /// constructor leaves it null, so readers can see two different starting values.
        /// </summary>
        public string iIsDel
        {
            get { return _iIsDel; }
            set { _iIsDel = value; }
        }

    }


}
