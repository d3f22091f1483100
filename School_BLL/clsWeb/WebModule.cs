/*
 * Reads and saves rows of the S_SkyWebModule table through the SkyTools base helpers. Lookups
 * build SQL into the shared sSQL field, run it with SkyDataCreateDT, and map the first row onto an
 * entity with SkyReflectionUpdate. The save method inserts when iID is empty or null and otherwise
 * updates the row with that iID. It returns a status message and logs each successful change.
 * Unlike the small-group save, it does no duplicate check before inserting.
 */
using System.Linq;
using System.Data;
using School_Entity;

namespace School_BLL.clsWeb
{
    public class WebModule : SkyTools
    {
        //------------------------------------------------模块--开始------------------------------------------------//
        public string sTableName;
        public string sSQL;
        public WebModule()
        {
            sTableName = "S_SkyWebModule";
            sSQL = string.Empty;
        }

        public S_SkyWebModule BasicGetWebModuleByID(string sID)
        {
            // Single quotes are doubled so the ID stays inside the SQL literal, and null becomes
            // an empty string.
            sSQL = "select * from " + sTableName + " where iID = '" + (sID ?? "").Replace("'", "''") + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            // When nothing matches, this default-constructed entity is returned rather than null.
            S_SkyWebModule _msg = new S_SkyWebModule();
            if (dt.Rows.Count > 0)
            {
                _msg = (S_SkyWebModule)SkyReflectionUpdate(dt.Rows[0], _msg);
            }
            return _msg;
        }

        public DataTable BasicGetWebModuleAll()
        {
            sSQL = "select * from " + sTableName;
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        public string BasicUpdateWebModuleByID(S_SkyWebModule sGet, string sUserID)
        {
            string msg = string.Empty;
            bool bRes = false;
            string strSql;
            if (sGet.iID == "" || sGet.iID == null)
            {
                // The query matches no rows and only gives SkyDataUpDate the table's columns for
                // the new record.
                strSql = "select * from " + sTableName + " where 1=2 ";
                bRes = this.SkyDataUpDate(strSql, sGet, true);
                if (bRes)
                {
                    msg = "保存成功！";
                    SkyWriteLog(SkyWriteLog_FuncID.Web服務管理, SkyWriteLog_OprType.Add, "Web模块", "", sUserID);
                }
                else
                {
                    msg = "保存失败！";
                }
            }
            else
            {
                // The update is scoped to the single row whose iID matches the entity being saved.
                strSql = "select * from " + sTableName + " where iID = '" + sGet.iID.Replace("'", "''") + "'";
                bRes = this.SkyDataUpDate(strSql, sGet, false);
                if (bRes)
                {
                    msg = "更新成功";
                    SkyWriteLog(SkyWriteLog_FuncID.Web服務管理, SkyWriteLog_OprType.Update, "Web模块", "", sGet.iID, "", sUserID);
                }
                else
                {
                    msg = "更新失败";
                }
            }
            return msg;
        }

        //------------------------------------------------模块--結束------------------------------------------------//
    }
}
