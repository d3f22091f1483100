/*
 * Builds a filtered, paged query over the SkyJobInfo table from the fields of a sample object.
 * Single-record reads, inserts and updates are forwarded to res. It uses sSQL, sSearch and res
 * from SkyBasicV3.
 */
using School_DAL;
using School_Entity;
using System;
using System.Runtime.CompilerServices;

namespace School_BLL.ver3.clsJob
{
    public class SkyJobInfoService : SkyBasicV3, IService<SkyJobInfo>
    {

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyJobInfo objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iReturn = 0;

            sSQL = @"select * from " + objType.GetType().Name + @" where 1=1";


            sSearch += "";

            #region 各欄位的查詢條件撰寫
            // Only empty text skips a filter here; a null field passes the test and EscapeSql
            // turns it into empty text. Name and key are prefix matches, job name and area are
            // exact matches, and pay and welfare match anywhere in the column.
            if (objType.sIName != "")
            {
                sSearch += " AND sIName like'" + EscapeSql(objType.sIName) + "%' ";
            }
            if (objType.sIKey != "")
            {
                sSearch += " AND sIKey like '" + EscapeSql(objType.sIKey) + "%' ";
            }
            if (objType.sIJobName != "")
            {
                sSearch += " AND sIJobName ='" + EscapeSql(objType.sIJobName) + "' ";
            }
            if (objType.sIPay != "")
            {
                // For example, sIPay "30" adds AND sIPay like'%30%', which matches any pay text
                // containing 30.
                sSearch += " AND sIPay like'%" + EscapeSql(objType.sIPay) + "%' ";
            }
            if (objType.sIWelfare != "")
            {
                sSearch += " AND sIWelfare like'%" + EscapeSql(objType.sIWelfare) + "%' ";
            }
            if (objType.sSArea != "")
            {
                sSearch += " AND sSArea ='" + EscapeSql(objType.sSArea) + "' ";
            }
            #endregion

            sSearch += "";

            #region init

            // The conditions are joined by AND, so a row appears only if it matches every field
            // that is set.
            sSQL += sSearch;



            iReturn = res.PaginationPage(sSQL, ref pPage);
            #endregion
            return iReturn;
        }

        private static string EscapeSql(string sValue)
        {
            // Doubling single quotes keeps the value inside the quoted literal, so "it's" becomes
            // "it''s".
            return (sValue ?? "").Replace("'", "''");
        }

        /// <summary>
        /// 取得物件屬性
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyJobInfo GetEntityByEntity(SkyJobInfo entity)
        {
            return (SkyJobInfo)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// 新增物件
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyJobInfo entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 修改物件
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyJobInfo entity)
        {
            return res.UpdateByEntity(entity);

        }
    }
}
