/*
 * Holds the inputs and outputs of one paged query. The caller sets the page position, size,
 * ordering, key column and SQL, and whatever runs the query writes back the total count, the page
 * count and the result table. The constructor seeds defaults, and no member computes one value
 * from another.
 */
namespace School_Entity
{
    using System;
    using System.Data;

    public class PaginationPage
    {
        //实体类的属性主要是为了上层传参
        private int _iPageIndex;
        private int _iPageSize;
        private int _iRecordCount;
        private int _iPageCount;
        private DataTable _dt;
        private string _sOrder;
        private string _sKeyID;
        private string _dCreateDate;
        private string _sSQL;

        /// <summary>
        /// Defaults are 10 rows per page, page 1 rather than 0, sKeyID set to "ID", and dCreateDate
        /// stamped with the local time at construction in a 24-hour HH pattern; sOrder, sSQL and dt
        /// remain null.
        /// </summary>
        public PaginationPage()
        {
            this.iPageSize = 10;
            this.iPageIndex = 1;
            this.dCreateDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            this.sKeyID = "ID";
        }

        public int iPageIndex
        {
            get { return _iPageIndex; }
            set { _iPageIndex = value; }
        }

        /// <summary>
        /// 每页显示记录数
        /// </summary>
        public int iPageSize
        {
            get { return _iPageSize; }
            set { _iPageSize = value; }
        }


        /// <summary>
        /// 返回记录总数 当前查询条件下查询到的记录总数
        /// </summary>
        public int iRecordCount
        {
            get { return _iRecordCount; }
            set { _iRecordCount = value; }
        }


        /// <summary>
        /// 返回页数
        /// </summary>
        public int iPageCount
        {
            get { return _iPageCount; }
            set { _iPageCount = value; }
        }


        /// <summary>
        /// 返回查询结果
        /// </summary>
        public DataTable dt
        {
            get { return _dt; }
            set { _dt = value; }
        }


        /// <summary>
        /// 排序
        /// </summary>
        public string sOrder
        {
            get { return _sOrder; }
            set { _sOrder = value; }
        }

        /// <summary>
        /// 键值 //主键,也必须是唯一的
        /// </summary>
        public string sKeyID
        {
            get { return _sKeyID; }
            set { _sKeyID = value; }
        }

        /// <summary>
        /// //创建时间
        /// </summary>
        public string dCreateDate
        {
            get { return _dCreateDate; }
            set { _dCreateDate = value; }
        }

        /// <summary>
        /// //SQL语句
        /// </summary>
        public string sSQL
        {
            get { return _sSQL; }
            set { _sSQL = value; }
        }


    }
}
