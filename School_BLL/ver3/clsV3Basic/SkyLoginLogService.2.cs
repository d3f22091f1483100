/*
 * Runs paged, filtered queries over the SkyLoginLog table and passes single-entity reads, inserts
 * and updates to the shared res data layer. GetList adds one equality condition for each non-null,
 * non-empty property, escaping quotes with SqlEscape. It builds the date filter in Oracle or
 * non-Oracle syntax depending on the static DbTools.DbType, and sorts newest first.
 */
using System;
using System.Data;
using System.Linq;
using School_Entity;
using School_DAL;
using School_Tools;

namespace School_BLL.ver3.clsV3Basic
{
    public class SkyLoginLogService : SkyBasicV3, IService<SkyLoginLog>
    {
        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }

        public int GetList(SkyLoginLog objType, ref PaginationPage pPage)
        {
            int TmpSR = 0;

            // The table name comes from the entity's runtime type, so a subclass passed in would
            // query a table named after the subclass.
            sSQL = "SELECT  * from " + objType.GetType().Name + " where 1=1 ";
            sSearch = "";

            if (objType.sRoleType != null && objType.sRoleType != "")
            {
                sSearch += " and sRoleType = '" + SqlEscape(objType.sRoleType) + "'";
            }
            if (objType.sUserID != null && objType.sUserID != "")
            {
                sSearch += " and sUserID = '" + SqlEscape(objType.sUserID) + "'";
            }
            if (objType.sUserName != null && objType.sUserName != "")
            {
                sSearch += " and sUserName = '" + SqlEscape(objType.sUserName) + "'";
            }
            if (objType.sUserSys != null && objType.sUserSys != "")
            {
                sSearch += " and sUserSys = '" + SqlEscape(objType.sUserSys) + "'";
            }
            if (objType.sUserIE != null && objType.sUserIE != "")
            {
                sSearch += " and sUserIE = '" + SqlEscape(objType.sUserIE) + "'";
            }
            if (objType.sIP != null && objType.sIP != "")
            {
                sSearch += " and sIP = '" + SqlEscape(objType.sIP) + "'";
            }
            // The static DbTools.DbType setting picks the SQL dialect for the date range; any
            // value other than "Oracle" gets the dateadd form.
            if (DbTools.DbType == "Oracle")
            {
                if (objType.dCreateDate != null && objType.dCreateDate != "")
                {
                    // Covers the whole given day: to_date turns the text into midnight and the
                    // second bound into 23:59:59 of that day, so the text must match yyyy-MM-dd.
                    sSearch += " and dCreateDate  between to_date('" + SqlEscape(objType.dCreateDate) + "','yyyy-MM-dd') and to_date('" + SqlEscape(objType.dCreateDate) + " 23:59:59','yyyy-MM-dd hh24:mi:ss')";
                }
                if (objType.iID != null && objType.iID != "")
                {
                    sSearch += " and iID  between to_date('" + SqlEscape(objType.iID) + "','yyyy-MM-dd') and to_date('" + SqlEscape(objType.iID) + " 23:59:59','yyyy-MM-dd hh24:mi:ss')";
                }

            }
            else
            {
                if (objType.dCreateDate != null && objType.dCreateDate != "")
                {
                    // The upper bound is the next day's midnight, and because between is
                    // inclusive, rows stamped exactly at that moment also match.
                    sSearch += " and dCreateDate  between '" + SqlEscape(objType.dCreateDate) + "' and dateadd(day,1,'" + SqlEscape(objType.dCreateDate) + "')";
                }
                if (objType.iID != null && objType.iID != "")
                {
                    sSearch += " and iID  between '" + SqlEscape(objType.iID) + "' and dateadd(day,1,'" + SqlEscape(objType.iID) + "')";
                }
            }

            sSearch += " ORDER BY dCreateDate DESC";

            sSQL = sSQL + sSearch;

            // Returns the value from res.PaginationPage, with paging state carried in and out
            // through pPage.
            TmpSR = res.PaginationPage(sSQL, ref pPage);

            return TmpSR;
        }

        public SkyLoginLog GetEntityByEntity(SkyLoginLog entity)
        {
            return (SkyLoginLog)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// Makes the same res.GetEntityByEntity call as GetEntityByEntity.
        /// </summary>
        public SkyLoginLog GetEntityByEntitySQL(SkyLoginLog entity)
        {
            return (SkyLoginLog)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyLoginLog entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyLoginLog entity)
        {
            return res.UpdateByEntity(entity);
        }
    }
}
