/*
 * Carries seven string settings between layers as plain get and set properties over private
 * fields. There is no constructor, validation or logic, so every value starts as null and stays
 * exactly as a caller last assigned it. Nothing here checks that the URLs or the SQL text are well
 * formed, or that they agree with one another.
 */
namespace School_Entity
{
    /// <summary>
    /// 类名：PageDefault
    /// 描述：用于存储系统中表和用户录入页面等信息（如：列表显示、用户录入、详细信息查询时的表名、标题等）
    /// </summary>
    public class PageDefault
    {
        private string _sTName;
        //用于显示实体类中中文属性信息 
        private string _sTInfo;
        //用于添加新记录时的URL地址
        private string _sAddUrl;
        //用于编辑某个记录信息时的URL地址
        private string _sEditUrl;
        /// <summary>
        /// Backing field for sSQL; the text is kept verbatim and is never built or checked in this
        /// class.
        /// </summary>
        private string _sSQL;
        /// <summary>
        /// sExcelTitle and sExcelValue are two independent strings; no code here pairs their
        /// contents or splits them apart.
        /// </summary>
        private string _sExcelTitle;
        private string _sExcelValue;

        public string sTName
        {
            get { return _sTName; }
            set { _sTName = value; }
        }
        //用于显示实体类中中文属性信息 
        public string sTInfo
        {
            get { return _sTInfo; }
            set { _sTInfo = value; }
        }
        //用于添加新记录时的URL地址
        public string sAddUrl
        {
            get { return _sAddUrl; }
            set { _sAddUrl = value; }
        }
        //用于编辑某个记录信息时的URL地址
        public string sEditUrl
        {
            get { return _sEditUrl; }
            set { _sEditUrl = value; }
        }

        //用于输出的完整SQL语句
        public string sSQL
        {
            get { return _sSQL; }
            set { _sSQL = value; }
        }
        public string sExcelTitle
        {
            get { return _sExcelTitle; }
            set { _sExcelTitle = value; }
        }
        public string sExcelValue
        {
            get { return _sExcelValue; }
            set { _sExcelValue = value; }
        }
    }
}
