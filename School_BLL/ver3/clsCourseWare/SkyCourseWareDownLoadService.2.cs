/*
 * Lists course-ware download records page by page and builds two statistics queries, passing each
 * finished SQL text to res.PaginationPage and returning its result. GetEntityByEntity, AddByEntity
 * and UpdateByEntity pass straight to the matching res methods, while GetEntityByEntitySQL throws
 * NotSupportedException. The list methods write into the inherited sSQL and sSearch fields, and
 * each resets sSearch before adding filters.
 */
using System;
using School_Entity;
using System.Data.SqlClient;

namespace School_BLL.ver3.clsCourseWare
{
    /// <summary>
    /// 课件下载情况
    /// </summary>
    public class SkyCourseWareDownLoadService: SkyBasicV3,IService<SkyCourseWareDownLoad>
    {
        #region IService<SkyCourseWareDownLoad> 成员
        /// <summary>
        /// 获取实体根据分页
        /// </summary>
        /// <param name="objType">类型</param>
        /// <param name="pPage">分页实体</param>
        /// <returns>处理好的分页实体</returns>
        public int GetList(SkyCourseWareDownLoad objType, ref PaginationPage pPage)
        {
            int iCount = 0;
            sSQL = @"SELECT * FROM "+objType.GetType().Name+@" WHERE 1=1 ";
            
            // The table name is the entity's runtime type name, so an object of a subclass would
            // query a table named after that subclass.
            sSQL = @"SELECT * FROM " + objType.GetType().Name + @" WHERE 1=1 ";
            sSearch = "";
            // A filter is added when its field differs from the empty string. A null field also
            // passes this test, and SqlValue(null) concatenates as empty text, giving LIKE '%%'.
            if (objType.sUserID != "")
            {
                sSearch += " AND "+@"sUserID LIKE '%"+SqlValue(objType.sUserID)+@"%'";
            }
            if (objType.sCWID != "")
            {
                sSearch += " AND "+@"sCWID LIKE '%"+SqlValue(objType.sCWID)+@"%'";
            }
            if (objType.sUpdateBy != "")
            {
                sSearch += " AND "+@"sUpdateBy LIKE '%"+SqlValue(objType.sUpdateBy)+@"%'";
            }
            if (objType.sCreateBy != "")
            {
                sSearch += " AND "+@"sCreateBy LIKE '%"+SqlValue(objType.sCreateBy)+@"%'";
            }
            /* 修改排序 */
            sSearch += " ORDER BY dCreateTime DESC";
            // ORDER BY dCreateTime DESC is appended after all filters, so the newest records come
            // first and the clause stays last.
            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }

        /// <summary>
        /// 获取实体-实体传参
        /// </summary>
        /// <param name="entity">实体实例</param>
        /// <returns>实体</returns>
        public SkyCourseWareDownLoad GetEntityByEntity(SkyCourseWareDownLoad entity)
        {
            // The cast expects res.GetEntityByEntity to return this type; any other object raises
            // InvalidCastException.
            return (SkyCourseWareDownLoad)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// 通过自定义SQL来进行读取数据
        /// </summary>
        /// <param name="entity">自定义SQL</param>
        /// <returns>获得实体</returns>
        public SkyCourseWareDownLoad GetEntityByEntitySQL(SkyCourseWareDownLoad entity)
        {
            throw new NotSupportedException();
        }
        /// <summary>
        /// 增加实体
        /// </summary>
        /// <param name="entity">实体</param>
        /// <returns>
        /// -1 -系统错误 
        /// -2 -数据错误
        /// -3 -数据异常
        /// 19 -唯一性限制错误或者主键错误，主要是由于数据重复引起
        /// 0 -无法知晓错误请返回原因
        /// 1 -成功
        /// 2 -没有影响任何行 
        /// </returns>
        public int AddByEntity(SkyCourseWareDownLoad entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 修改实体
        /// </summary>
        /// <param name="entity">实体实例</param>
        /// <returns>
        /// -1 -系统错误 
        /// -2 -数据错误
        /// -3 -数据异常
        /// 19 -唯一性限制错误或者主键错误，主要是由于数据重复引起
        /// 0 -无法知晓错误请返回原因
        /// 1 -成功
        /// 2 -没有影响任何行 
        /// </returns>
        public int UpdateByEntity(SkyCourseWareDownLoad entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// 自定义统计
        /// </summary>
        /// <param name="objType">类型</param>
        /// <param name="pPage">分页实体</param>
        /// <returns>处理好的分页实体</returns>
        public int GetListSum(SkyCourseWare objType, ref PaginationPage pPage)
        {
            int iCount = 0;
            sSQL = @"SELECT * FROM "+objType.GetType().Name+@" WHERE 0=1 ";
            
            // The entity here is SkyCourseWare, so its type name is the main table. The temp
            // subquery counts SkyCourseWareDownLoad rows per icwid, and a course-ware item with no
            // download rows gets a null iCount from the LEFT JOIN.
            sSQL = @"SELECT * FROM " + objType.GetType().Name + @"
            LEFT JOIN(SELECT icwid,count(*) as iCount
                        FROM SkyCourseWareDownLoad
                        GROUP BY icwid
                      ) as temp
             on " + objType.GetType().Name + @".icwid=temp.icwid  WHERE 1=1  " ;
            sSearch = "";

            if (objType.sCWID != "")
            {
                sSearch += " AND "+@"sCWID LIKE '%"+SqlValue(objType.sCWID)+@"%'";
            }
            if (objType.sCWName != "")
            {
                sSearch += " AND "+@"sCWName LIKE '%"+SqlValue(objType.sCWName)+@"%'";
            }
            if (objType.sCWTID != "")
            {
                sSearch += " AND "+@"sCWTID LIKE '%"+SqlValue(objType.sCWTID)+@"%'";
            }
            // As in GetList, fields are tested only against the empty string, so a null field
            // still adds a LIKE '%%' clause.
            if (objType.sCWState != "")
            {
                sSearch += " AND "+ @"sCWState LIKE '%"+SqlValue(objType.sCWState)+@"%'";
            }
            /* 修改排序 */
            sSearch += " ORDER BY dCreateTime DESC";
            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }

        /// <summary>
        /// 自定义统计-其他
        /// </summary>
        /// <param name="objType">类型</param>
        /// <param name="pPage">分页实体</param>
        /// <returns>处理好的分页实体</returns>
        public int GetListSumOther(SkyCourseWareDownLoad objType, ref PaginationPage pPage)
        {
            int iCount = 0;
            sSQL = @"SELECT * FROM " + objType.GetType().Name + @" WHERE 0=1 ";
            
            // {0} sits inside the temp subquery, so the filters change which S_SkyTable rows feed
            // icwd and icwp, not which download rows are listed. A download row with no matching
            // rows still appears, with null icwd and icwp.
            sSQL = @"
            SELECT 
            S_SkyCourseWareDownLoad.* ,
            temp.icwd,
            temp.icwp FROM S_SkyCourseWareDownLoad 
            
             left JOIN (SELECT icwid,
                        count(*) as icwd,
                        SUM(S_SkyTable.iscore) as icwp
                        FROM S_SkyTable
                        WHERE 1=1
                        {0}
                        group by S_SkyTable.icwid
                      ) as temp
             on S_SkyCourseWareDownLoad.icwid=temp.icwid
             WHERE 1=1 
            ";
            // The filters match the counted rows' user name and material id.
            sSearch = "";
            if (objType.sUserID != "")
            {
                sSearch += " AND " + @"
                S_SkyTable.sUserName LIKE '%" + SqlValue(objType.sUserID) + @"%'
                ";
            }
            if (objType.sCWID != "")
            {
                sSearch += " AND " + @"
                S_SkyTable.icwid LIKE '%" + SqlValue(objType.sCWID) + @"%'";
            }
            // string.Format puts sSearch into {0}. With no filters the slot becomes empty and the
            // subquery reads WHERE 1=1 alone. Braces in filter text are not parsed, since only the
            // format string is. No ORDER BY is added in this method.
            sSQL = string.Format(sSQL, sSearch);
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }
        #endregion

        /// <summary>
        /// Doubles single quotes as the other services do: a'b becomes a''b, and null stays null.
        /// </summary>
        private static string SqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
