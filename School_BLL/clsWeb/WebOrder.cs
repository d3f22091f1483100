/*
 * Reads and saves rows of the S_SkyWebOrder table through the SkyTools base helpers. Queries are
 * built as strings in the shared sSQL field and run with SkyDataCreateDT. Single-record reads map
 * the first row onto an entity, and list reads return the DataTable as is. The sOrder lookup
 * switches between an exact '0' match and a substring match. The save method inserts or updates
 * depending on whether iID is empty, returns a status message and logs each successful change.
 */
using System.Linq;
using System.Data;
using School_Entity;

namespace School_BLL.clsWeb
{
    public class WebOrder : SkyTools
    {
        //------------------------------------------------服務--开始------------------------------------------------//
        public string sTableName;
        public string sSQL;
        public WebOrder()
        {
            sTableName = "S_SkyWebOrder";
            sSQL = string.Empty;
        }

        public S_SkyWebOrder BasicGetWebOrderByID(string sID)
        {
            // A null ID becomes an empty string, and quotes are doubled so the value cannot close
            // the literal early.
            sSQL = "select * from " + sTableName + " where iID = '" + (sID ?? "").Replace("'", "''") + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            S_SkyWebOrder _msg = new S_SkyWebOrder();
            if (dt.Rows.Count > 0)
            {
                _msg = (S_SkyWebOrder)SkyReflectionUpdate(dt.Rows[0], _msg);
            }
            return _msg;
        }

        public DataTable BasicGetWebOrderAll()
        {
            sSQL = "select * from " + sTableName;
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        public DataTable BasicGetWebOrderByPID(string sOrder)
        {
            // An empty string selects only rows whose sOrder is exactly '0'. Any other value is
            // matched as a substring, so "A1" also matches "XA12". A null sOrder skips this branch
            // and becomes '%%', which matches every non-null sOrder.
            if (sOrder == "")
            {
                sSQL = "select * from " + sTableName + " where sOrder = '0' ";
            }
            else
            {
                sSQL = "select * from " + sTableName + " where sOrder like '%" + (sOrder ?? "").Replace("'", "''") + "%' ";
            }
            DataTable dt = this.SkyDataCreateDT(sSQL);
            return dt;
        }

        public string BasicUpdateWebOrderByID(S_SkyWebOrder sGet, string sUserID)
        {
            string msg = string.Empty;
            bool bRes = false;
            string strSql;
            if (sGet.iID == "" || sGet.iID == null)
            {
                // The 1=2 condition returns an empty result whose columns SkyDataUpDate uses to
                // add the new row.
                strSql = "select * from " + sTableName + " where 1=2 ";
                bRes = this.SkyDataUpDate(strSql, sGet, true);
                if (bRes)
                {
                    msg = "保存成功！";
                    SkyWriteLog(SkyWriteLog_FuncID.Web服務管理, SkyWriteLog_OprType.Add, "Web服務", "", sUserID);
                }
                else
                {
                    msg = "保存失败！";
                }
            }
            else
            {
                // On this branch iID is non-empty, so the row to update is found by that ID.
                strSql = "select * from " + sTableName + " where iID = '" + sGet.iID.Replace("'", "''") + "'";
                bRes = this.SkyDataUpDate(strSql, sGet, false);
                if (bRes)
                {
                    msg = "更新成功";
                    SkyWriteLog(SkyWriteLog_FuncID.Web服務管理, SkyWriteLog_OprType.Update, "Web服務", "", sGet.iID, "", sUserID);
                }
                else
                {
                    msg = "更新失败";
                }
            }
            return msg;
        }


        //------------------------------------------------服務--結束------------------------------------------------//


    }
}
