/*
 * Reads and saves rows of the table named GlobSet.BDN plus Web_Form as S_SkyWebForm objects,
 * through the query, mapping, update and logging helpers inherited from SkyTools. Reads fill the
 * public sSQL field with the query they run. The save method keeps its query in a local and
 * returns a status message for the caller to show.
 */
using School_BLL;
using School_Entity;
using System.Data;

namespace School_BLL.clsWebForm
{
    ///Ė<summary>
    /// WebForm 的摘要说明
    /// Ė</summary>
    public class WebForm : SkyTools
    {
        public string sTableName;
        public string sSQL;
        ///
        ///Ė<summary>
        /// 根据ID获取一条数据
        /// Ė</summary>
        /// Ė<param name="sID"></param>
        /// Ė<returns></returns>
        public S_SkyWebForm BasicGetWebFormByID(string sID)
        {
            // A missing row yields a new, empty S_SkyWebForm instead of null; a null sID makes the
            // query look for iID='' because SafeSql returns null and concatenation reads it as
            // empty.
            sSQL = "SELECT * FROM  " + sTableName + "  where iID='" + SafeSql(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyWebForm sgtn = new S_SkyWebForm();
            if (dt.Rows.Count > 0)
            {
                sgtn = (S_SkyWebForm)this.SkyReflectionUpdate(dt.Rows[0], sgtn);
            }
            return sgtn;
        }

        ///
        /// Ė<summary>
        /// 获取所有
        /// Ė</summary>
        /// Ė<returns></returns>
        public DataTable BasicGetWebFormAll()
        {
            sSQL = "SELECT * FROM  " + sTableName;
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// 修改根据ID
        /// Ė</summary>
        /// Ė<param name="sGet"></param>
        /// Ė<returns></returns>
        public string BasicUpdateWebFormByID(S_SkyWebForm sGet, string sUserID)
        {
            string sOut = string.Empty;
            bool bY = false;
            string sSQL2;
            // The insert path logs with the AddRed type and the user only; the update path also
            // passes the row's iID, so that log entry names the changed record. A failed save
            // writes no log.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL2 = "SELECT TOP 0 * FROM " + sTableName;
                bY = this.SkyDataUpDate(sSQL2, sGet, true);
                if (bY)
                {
                    sOut = "数据增加成功！";
                    this.SkyWriteLog(SkyWriteLog_FuncID.WebWebForm, SkyWriteLog_OprType.AddRed, "数据增加成功！", "", sUserID);
                }
                else
                {
                    sOut = "数据增加失败！请联系管理员！！";
                }
            }
            else
            {
                sSQL2 = "SELECT TOP 1 * FROM " + sTableName + " where iID ='" + SafeSql(sGet.iID) + "'";
                bY = this.SkyDataUpDate(sSQL2, sGet, false);
                if (bY)
                {
                    sOut = "数据修改成功！";
                    this.SkyWriteLog(SkyWriteLog_FuncID.WebWebForm, SkyWriteLog_OprType.Update, "数据修改成功！", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sOut = "数据修改失败！请联系管理员！！";
                }
            }
            return sOut;
        }
        /// <summary>
        /// 构造函数
        /// Ė</summary>
        public WebForm()
        {
            this.sTableName = GlobSet.BDN + "Web_Form";
            this.sSQL = string.Empty;
        }

        /// <summary>
        /// Doubles each single quote in a value placed between quotes, so a'b becomes a''b; null
        /// stays null.
        /// </summary>
        private static string SafeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
