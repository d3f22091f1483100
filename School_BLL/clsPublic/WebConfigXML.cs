/*
 * Reads and saves configuration records in the table named by sTableName. The single-row read is
 * cached in ASP.NET application state under the key held in sApplicationName. The read fills the
 * cache on a miss and serves from it afterwards. The save writes through SkyDataUpDate, logs
 * successes, then clears that cache entry so the next read goes back to the database. Both methods
 * use HttpContext.Current, so they need a web request in progress.
 */
#region

using System.Data;
using System.Web;
using School_Entity;

#endregion

namespace School_BLL.clsPublic
{
    public class WebConfigXML : SkyTools
    {
        /// <summary>
        /// 表名
        /// </summary>
        public string sTableName;

        /// <summary>
        /// 查询语句
        /// </summary>
        public string sSQL;

        /// <summary>
        /// sApplicationName
        /// </summary>
        public string sApplicationName;

        /// <summary>
        /// 取1条配置记录
        /// </summary>
        /// <param name="sID">ID</param>
        /// <returns>配置实体</returns>
        public S_SkyConfigXML BasicGetConfigXMLByID(string sID)
        {
            var ConfigInfo = new S_SkyConfigXML();
            // The cache key does not include sID. Once an entity is cached, every later call
            // returns it, whatever ID is asked for, until the save method clears the entry.
            if (HttpContext.Current.Application[sApplicationName] == null)
            {
                sSQL = "SELECT TOP 1 * FROM " + sTableName + " WHERE iID=" + SqlID(sID);
                DataTable tab = SkyDataCreateDT(sSQL);

                //反射实体赋值
                if (tab.Rows.Count > 0)
                {
                    ConfigInfo = (S_SkyConfigXML) SkyReflectionUpdate(tab.Rows[0], ConfigInfo);
                }

                // The entity is stored even when no row matched, so an empty entity can be cached
                // and returned until the entry is cleared.
                HttpContext.Current.Application[sApplicationName] = ConfigInfo;
            }
            else
            {
                ConfigInfo = (S_SkyConfigXML) HttpContext.Current.Application[sApplicationName];
            }

            //返回数据
            return ConfigInfo;
        }

        /// <summary>
        /// 更新配置其中1条记录信息
        /// </summary>
        /// <param name="sGet">配置实体</param>
        /// <param name="sUserID">操作人</param>
        /// <returns>更新操作结果</returns>
        public string BasicUpdateConfigXMLByID(S_SkyConfigXML sGet,string sUserID)
        {
            string sErr = string.Empty;
            bool bOK = false;

            string sSQLExec;
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQLExec = "INSERT INTO " + sTableName + "  VALUES(";

                bOK = SkyDataUpDate(sSQLExec, sGet, true);
                if (bOK)
                {
                    sErr = "用户权限 信息，新加成功";
                    SkyWriteLog(SkyWriteLog_FuncID.系统skulCCMS, SkyWriteLog_OprType.新加, "", "", sUserID);
                }
                else
                {
                    sErr = "用户权限 信息，新加失败";
                }
            }
            else
            {
                sSQLExec = "UPDATE " + sTableName + " SET WHERE iID=" + SqlID(sGet.iID);
                bOK = SkyDataUpDate(sSQLExec, sGet, false);

                if (bOK)
                {
                    sErr = "用户权限 信息，修改成功";
                    SkyWriteLog(SkyWriteLog_FuncID.系统skulCCMS, SkyWriteLog_OprType.修改, "", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sErr = "用户权限 信息，修改失败";
                }
            }

            // Runs after both branches, whether the write succeeded or failed, so the next read
            // always queries the table.
            HttpContext.Current.Application[sApplicationName] = null;
            return sErr;
        }

        /// <summary>
        /// long.TryParse yields 0 for null or non-numeric input, so such an ID queries iID=0.
        /// </summary>
        private static long SqlID(string sValue)
        {
            long iValue;
            long.TryParse(sValue, out iValue);
            return iValue;
        }

        public WebConfigXML()
        {
            sTableName = "ConfigXMLTable";
            sSQL = string.Empty;
            sApplicationName = "ConfigXMLApplication";
        }
    }
}
