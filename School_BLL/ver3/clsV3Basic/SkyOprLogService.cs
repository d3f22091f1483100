/*
 * Searches the operation log and reads, adds or updates single log records through the inherited
 * res data layer. GetList starts a SELECT on the table named after the entity's runtime type. It
 * appends an AND fragment to the inherited sSearch for each non-empty criterion, chooses the date
 * and ID expressions by DbTools.DbType, adds the ordering last and passes the text to
 * res.PaginationPage.
 */
using System;
using System.Data;

using School_Entity;
using School_DAL;
using School_Tools;

namespace School_BLL.ver3.clsV3Basic
{
    /// <summary>
    /// SkyOprLogService 的摘要描述
    /// </summary>
    public class SkyOprLogService : SkyBasicV3, IService<SkyOprLog>
    {
        /// <summary>
        /// 取得LIST清單
        /// </summary>
        /// <param name="objType">查詢條件物件</param>
        /// <param name="pPage">分頁物件</param>
        /// <returns></returns>
        public int GetList(SkyOprLog objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int I = 0;
            sSQL = @"SELECT * FROM" + " "
                 + objType.GetType().Name + " ";
            if (!string.IsNullOrEmpty(objType.sRoleID))
            {
                // Fragments are appended to sSearch, not assigned to it, so any text already in
                // sSearch stays in front of them.
                sSearch += "AND sRoleID = '" + SqlText(objType.sRoleID) + "'";
            }

            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                // User ID and user name match as substrings, so a value of 12 matches any ID that
                // contains 12; the other text fields need an exact match.
                sSearch += "AND sUserID LIKE '%" + SqlText(objType.sUserID) + "%'";
            }

            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                sSearch += "AND sUserName LIKE '%" + SqlText(objType.sUserName) + "%'";
            }

            if (!string.IsNullOrEmpty(objType.sLName))
            {
                sSearch += "AND sLName = '" + SqlText(objType.sLName) + "'";
            }

            if (!string.IsNullOrEmpty(objType.sIP))
            {
                sSearch += "AND sIP = '" + SqlText(objType.sIP) + "'";
            }

            // The value ALL means no filter here, the same as an empty value.
            if (!string.IsNullOrEmpty(objType.sLFID) && objType.sLFID != "ALL")
            {
                sSearch += "AND sLFID = '" + SqlText(objType.sLFID) + "'";
            }

            if (!string.IsNullOrEmpty(objType.sLType) && objType.sLType != "ALL")
            {
                sSearch += "AND sLType = '" + SqlText(objType.sLType) + "'";
            }

            if (DbTools.DbType == "SQL")
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    // Style 20 cut to 10 characters leaves only the year-month-day date, and the
                    // wildcards on both sides let a partial value, such as a year and month, match
                    // every day in that month.
                    sSearch += "AND CONVERT(VARCHAR(10),dCreateDate,20) LIKE '%" + SqlText(objType.dCreateDate) + "%'";
                }
                if (!string.IsNullOrEmpty(objType.iID))
                {
                    // The ID is compared as text, so the criterion must give exactly the same
                    // digits.
                    sSearch += "AND CONVERT(VARCHAR(10),iID) = '" + SqlText(objType.iID) + "'";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    // This form keeps the time of day, so a value can also match on the time.
                    sSearch += "AND TO_CHAR(NVL(dCreateDate,NULL),'YYYY-MM-DD HH24:MI:SS') LIKE '%" + SqlText(objType.dCreateDate) + "%'";
                }
                if (!string.IsNullOrEmpty(objType.iID))
                {
                    sSearch += "AND  TO_CHAR(NVL(iID,0)) = '" + SqlText(objType.iID) + "'";
                }
            }

            sSearch += "ORDER BY iID";
            sSQL += sSearch;
            // The full SQL is kept on pPage before the paging call runs.
            pPage.sSQL = sSQL;
            I = res.PaginationPage(sSQL, ref pPage);

            return I;
        }

        /// <summary>
        /// 跳脫SQL字串中的單引號
        /// </summary>
        private static string SqlText(string value)
        {
            // Doubling each single quote keeps the value inside its quoted literal, so a'b becomes
            // a''b; null comes back as null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 取得該PRIMARYKEY的基本資料
        /// </summary>
        /// <param name="entity">傳入的BASIC ENTITY</param>
        /// <returns>傳回的BASIC ENTITY</returns>
        public new SkyOprLog GetEntityByEntity(SkyOprLog entity)
        {
            return (SkyOprLog)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 取得該PRIMARYKEY的基本資料
        /// </summary>
        /// <param name="entity">傳入的BASIC ENTITY</param>
        /// <returns>傳回的BASIC ENTITY</returns>
        public new SkyOprLog GetEntityByEntitySQL(SkyOprLog entity)
        {
            // Makes the same res call as GetEntityByEntity, so both methods return the same
            // result.
            return (SkyOprLog)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="entity">傳入的BASIC ENTITY</param>
        /// <returns>傳回新增筆數1=成功0=失敗</returns>
        public int AddByEntity(SkyOprLog entity)
        {
            return res.AddByEntity(entity);
        }

        /// <summary>
        /// 修改
        /// </summary>
        /// <param name="entity">傳入的BASIC ENTITY</param>
        /// <returns>傳回修改筆數1=成功0=失敗</returns>
        public int UpdateByEntity(SkyOprLog entity)
        {
            return res.UpdateByEntity(entity);
        }
    }
}
