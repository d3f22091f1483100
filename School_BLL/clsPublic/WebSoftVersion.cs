/*
 * Reads one record by iID and inserts or updates one record in the table named by sTableName. It
 * relies on the SkyTools data, mapping and logging helpers it inherits. The constructor prepares
 * the connection and sets sTableName, and both methods build their SQL from that field.
 */
using School_Entity;
using System;
using System.Data;

namespace School_BLL.clsPublic
{
    public class WebSoftVersion : SkyTools
    {
        public string sTableName;
        public string sSQL;

        #region "Basic Class"
        /// <summary>
        /// Only the first matching row is mapped through SkyReflectionUpdate; with no match the
        /// method returns default(S_SkySoftVersion).
        /// </summary>
        public S_SkySoftVersion BasicGetSoftVersionByID(string sID)
        {
            sSQL = "select * from " + sTableName + " where iID = '" + EscapeSqlText(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkySoftVersion objMemberArticle = default(S_SkySoftVersion);
            if (dt.Rows.Count > 0)
            {
                objMemberArticle = (S_SkySoftVersion)(SkyReflectionUpdate(dt.Rows[0], objMemberArticle));
            }

            return objMemberArticle;
        }

        /// <summary>
        /// An empty or null iID selects the insert path and any other value an update keyed by that
        /// iID. The returned text is the message for whichever branch ran, and a log entry is
        /// written only when the write succeeds. The local sSQL hides the field, so the field keeps
        /// its last query.
        /// </summary>
        public string BasicUpdateSoftVersionByID(S_SkySoftVersion sGet, string sUserID)
        {
            string sResult = string.Empty;
            Boolean bEO = false;
            string sSQL;
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL = "Insert into " + sTableName + " (iMemberArID,sEnglishName,sChineseName,dStartTime,dEndTime,sUrl) values({0},'{1}','{2}','{3}','{4}','{5}')";
                bEO = SkyDataUpDate(sSQL,sGet , true);

                if (bEO)
               {
                    sResult = "新增報表功能細項成功。";
                    SkyWriteLog(SkyWriteLog_FuncID.課程綱要, SkyWriteLog_OprType.新增, "新增課程綱要成功", "", sUserID);
                }
                else
                {
                    sResult = "新增報表功能細項失敗。";
                }
            }
            else
            {
                sSQL = "Update " + sTableName + " set iMemberArID = {0},sEnglishName = '{1}',sChineseName = '{2}',dStartTime= '{3}',dEndTime= '{4}',sUrl= '{5}' where  iID = '" + EscapeSqlText(sGet.iID) + "'";
                bEO = SkyDataUpDate(sSQL, sGet, false);

                if (bEO)
                {
                    sResult = "修改課程綱要成功";
                    SkyWriteLog(SkyWriteLog_FuncID.課程綱要, SkyWriteLog_OprType.修改, "修改課程綱要成功", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sResult = "修改課程綱要失敗";
                }
            }
            return sResult;
        }

        #endregion

        /// <summary>
        /// Doubles each single quote, so O'Neil becomes O''Neil; null stays null.
        /// </summary>
        private static string EscapeSqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        ~WebSoftVersion()
        {

        }
        public WebSoftVersion()
        {
            SkyDataConnConstructor();
            this.sTableName = "S_SkySoftVersion";
            sSQL = string.Empty;
        }
    }
}
