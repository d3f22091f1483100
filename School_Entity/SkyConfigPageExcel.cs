/// <summary>
/// 页面显示配置excel 实体类
/// </summary>
namespace School_Entity
{
    /// <summary>
    /// Plain data holder. Every property is a string over a private backing field, and no setter
    /// validates. An unset property reads as null, and any text, including dates and flags, is
    /// accepted as given.
    /// </summary>
    public class SkyConfigPageExcel
    {
        private string _sID;
        /// <summary>
        /// iID reads and writes the field _sID. The names differ, so code that maps columns by
        /// property name must use iID.
        /// </summary>
        public string iID
        {
            set { _sID = value; }
            get { return _sID; }
        }
        private string _sPageName;
        /// <summary>
        /// 界面名称
        /// </summary>
        public string sPageName
        {
            set { _sPageName = value; }
            get { return _sPageName; }
        }
        private string _sPagePath;
        /// <summary>
        /// 界面路径
        /// </summary>
        public string sPagePath
        {
            set { _sPagePath = value; }
            get { return _sPagePath; }
        }
        /// <summary>
        /// sExcelTitle and sExcelValue are separate strings. Nothing here pairs a title with its
        /// field, so the code that fills them must keep them aligned.
        /// </summary>
        private string _sExcelTitle;
        /// <summary>
        /// excel表头列名
        /// </summary>
        public string sExcelTitle
        {
            set { _sExcelTitle = value; }
            get { return _sExcelTitle; }
        }
        private string _sExcelValue;
        /// <summary>
        /// excel列名对应的字段
        /// </summary>
        public string sExcelValue
        {
            set { _sExcelValue = value; }
            get { return _sExcelValue; }
        }
        private string _sPageHelp;
        /// <summary>
        /// 界面操作帮助说明
        /// </summary>
        public string sPageHelp
        {
            set { _sPageHelp = value; }
            get { return _sPageHelp; }
        }
        /// <summary>
        /// The creation and update dates are strings. No date format is enforced, and sorting or
        /// comparing them depends on the format the caller writes.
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
        /// The delete flag is a string rather than a bool. No default is set, so a new instance
        /// reports null until a value is assigned.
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
