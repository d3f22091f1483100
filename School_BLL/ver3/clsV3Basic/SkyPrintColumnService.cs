/*
 * Lists print-column settings a page at a time and reads, adds or updates single settings through
 * the inherited res data layer. GetList applies no criteria. It selects every row of the table
 * named after the entity's runtime type, appends an ordering by sReportData to the inherited
 * sSearch and passes the text to res.PaginationPage.
 */
using School_Entity;
using School_DAL;
using School_Tools;

namespace School_BLL.ver3.clsV3Basic
{
    /// <summary>
    /// SkyPrintColumnService 的摘要描述
    /// </summary>
    public class SkyPrintColumnService : SkyBasicV3, IService<SkyPrintColumn>
    {
        /// <summary>
        /// 取得LIST清單
        /// </summary>
        /// <param name="objType">查詢條件物件</param>
        /// <param name="pPage">分頁物件</param>
        /// <returns></returns>
        public int GetList(SkyPrintColumn objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int I = 0;
            // Only the type of objType is used, so its field values never filter the rows.
            sSQL = @"SELECT * FROM" + " "
                 + objType.GetType().Name + " ";

            sSearch += "ORDER BY sReportData";
            sSQL += sSearch;
            // Unlike the operation log service, this method does not store the SQL on pPage before
            // paging.
            I = res.PaginationPage(sSQL, ref pPage);

            return I;
        }

        /// <summary>
        /// 取得該PRIMARYKEY的基本資料
        /// </summary>
        /// <param name="entity">傳入的BASIC ENTITY</param>
        /// <returns>傳回的BASIC ENTITY</returns>
        public new SkyPrintColumn GetEntityByEntity(SkyPrintColumn entity)
        {
            return (SkyPrintColumn)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 取得該PRIMARYKEY的基本資料
        /// </summary>
        /// <param name="entity">傳入的BASIC ENTITY</param>
        /// <returns>傳回的BASIC ENTITY</returns>
        public new SkyPrintColumn GetEntityByEntitySQL(SkyPrintColumn entity)
        {
            // Makes the same res call as GetEntityByEntity.
            return (SkyPrintColumn)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">傳入的BASIC ENTITY</param>
        /// <returns>傳回新增筆數1=成功0=失敗</returns>
        public int AddByEntity(SkyPrintColumn entity)
        {
            return res.AddByEntity(entity);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">傳入的BASIC ENTITY</param>
        /// <returns>傳回修改筆數1=成功0=失敗</returns>
        public int UpdateByEntity(SkyPrintColumn entity)
        {
            return res.UpdateByEntity(entity);
        }
    }
}
