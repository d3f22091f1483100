/*
 * Builds filtered, paged queries over the SkyHouseType table and forwards single-record reads,
 * inserts and updates to res. The fields sSQL, sSearch and res come from the base class
 * SkyBasicV3.
 */
using School_DAL;
using School_Entity;
using System;
using System.Runtime.CompilerServices;

namespace School_BLL.ver3.clsHouse
{
    public class SkyHouseTypeService : SkyBasicV3, IService<SkyHouseType>
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyHouseType objType, ref PaginationPage pPage)
        {
            int iReturn = 0;

            // The table name is the runtime type name of objType, and where 1=1 lets every filter
            // that follows begin with AND.
            sSQL = @"select * from " + objType.GetType().Name + @" where 1=1";


            sSearch = "";

            #region 各欄位的查詢條件撰寫
            // A filter is added only when the field is neither null nor empty.
            if (!string.IsNullOrEmpty(objType.sHTName))
            {
                // Both filters are prefix matches; for example, sHTName "O'Neil" becomes
                // like'O''Neil%' after escaping.
                sSearch += " AND sHTName like'" + EscapeSql(objType.sHTName) + "%' ";
            }
            if (!string.IsNullOrEmpty(objType.sHTTel))
            {
                sSearch += " AND sHTTel like'" + EscapeSql(objType.sHTTel) + "%' ";
            }
            #endregion

            sSearch += "";

            #region init

            // With no filters set, the query is the bare where 1=1 and returns all rows, which res
            // splits into pages.
            sSQL += sSearch;



            iReturn = res.PaginationPage(sSQL, ref pPage);
            #endregion
            return iReturn;
        }

        private static string EscapeSql(string sValue)
        {
            // Doubles each single quote so the value stays inside the SQL string literal; null
            // becomes empty text.
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// 取得物件屬性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyHouseType GetEntityByEntity(SkyHouseType entity)
        {
            return (SkyHouseType)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// 新增物件
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyHouseType entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 修改物件
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyHouseType entity)
        {
            return res.UpdateByEntity(entity);

        }
    }
}
