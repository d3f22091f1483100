/*
 * Reads and saves rows of S_SkyWebResources, a table of page resources looked up by iID or by an
 * English name. The read methods build SQL text, store it in the public sSQL field and run it
 * through inherited SkyTools helpers, and quoted values pass through SqlText first. The save
 * method inserts when iID is empty and otherwise updates by ID. It writes a log entry only on
 * success.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using School_Entity;

namespace School_BLL.clsWeb
{
    /// <summary>
    /// 4.5、用于网页仓库数据的存取
    /// </summary>
    public class WebResources : SkyTools
    {

        public string sTableName = "S_SkyWebResources";   //表名
        public string sSQL = string.Empty;         //SELECT SQL代码，于 聚合查询、多表联结的查询

        /// <summary>
        /// 1、BasicGetWebResourcesByID：按ID取得网页配置的资源
        /// </summary>
        public S_SkyWebResources BasicGetWebResourcesByID(string sID)
        {
            sSQL = "SELECT TOP 1 *  FROM " + sTableName + " WHERE iID = '" + SqlText(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyWebResources ent = new S_SkyWebResources();
            // SkyReflectionUpdate copies fields from the row into the entity. With no match, the
            // empty entity is returned.
            if (dt.Rows.Count > 0) { ent = (S_SkyWebResources)(SkyReflectionUpdate(dt.Rows[0], ent)); }
            return ent;
        }

        /// <summary>
        /// 3、BasicUpdateWebResourcesByID：按ID更新的网页配置的资源表记录
        /// </summary>  
        public string BasicUpdateWebResourcesByID(S_SkyWebResources sGet, string sUserID)
        {
            string sRet = string.Empty;
            bool iRet = false;
            string sDataUpDate = "";
            // Both null and "" count as a new record. The returned Chinese text reports whether
            // the add or update succeeded.
            if (sGet.iID == "" || sGet.iID == null)
            {
                //添加

                sDataUpDate = @" insert into " + sTableName + @" select top 1 '' iID,0 bstate, * from " + sTableName + @" order by iid desc ";
                iRet = SkyDataUpDate(sDataUpDate, sGet, true);
                if (iRet)
                {
                    sRet = "添加记录成功";
                    SkyWriteLog(SkyWriteLog_FuncID.每种项目服务的仓数器表, SkyWriteLog_OprType.添加, "WebResources:BasicUpdateWebResourcesByID", "", sUserID);
                }
                else
                {
                    sRet = "添加记录失败";
                }
            }
            else
            {
                //修改物品
                sDataUpDate = @" update " + sTableName + @" set * from " + sTableName + @" where iID = '" + SqlText(sGet.iID) + "'";
                iRet = SkyDataUpDate(sDataUpDate, sGet, false);
                if (iRet)
                {
                    sRet = "修改记录成功";
                    SkyWriteLog(SkyWriteLog_FuncID.每种项目服务的仓数器表, SkyWriteLog_OprType.修改, "WebResources:BasicUpdateWebResourcesByID", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sRet = "修改记录失败";
                }
            }
            return sRet;
        }

        /// <summary>
        /// 8、BasicGetWebResourcesByIDInfo：按英文名取得网页配置的资源内容
        /// 此方法的返回类型为字符串。为清空输出缓存的方便
        /// </summary>
        /// <param name="sEnglish"></param>
        public string BasicGetWebResourcesByIDInfo(string sEnglish)
        {
            // Only rows with sIsLog = 1 are considered, and TOP 1 picks a single row if several
            // share the English name.
            sSQL = @" SELECT TOP 1 *  FROM " + sTableName + "  where sIsLog = 1   and sEnglish = '" + SqlText(sEnglish) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            // An unmatched name yields "", so callers cannot tell a missing resource from one
            // whose content is empty.
            if (dt.Rows.Count > 0) { return SkyTool_DBNull(dt.Rows[0]["sContent"]); } else { return ""; }
        }

        private static string SqlText(string sValue)
        {
            // Doubles single quotes. Null passes through unchanged, and later concatenation
            // renders it as an empty string.
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
