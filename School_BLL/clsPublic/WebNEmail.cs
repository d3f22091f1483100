/*
 * Reads and saves rows of the table named GlobSet.BDN plus Sky_NEmail as S_SkyNEmail objects,
 * through query, mapping, update and logging helpers inherited from SkyTools. The read fills the
 * shared sSQL field with its query and copies the first matching row into a new entity. The save
 * inserts or updates depending on whether the entity carries an iID, logs only on success, and
 * returns a message string.
 */
using School_BLL;
using School_Entity;
using System.Data;

namespace School_BLL.clsPublic
{
    ///Ė<summary>
    /// WebNEmail 的摘要说明
    /// Ė</summary>
    public class WebNEmail : SkyTools
    {
        public string sTableName;
        public string sSQL;
        ///
        ///Ė<summary>
        /// 根据ID获取一条数据
        /// Ė</summary>
        /// Ė<param name="sID"></param>
        /// Ė<returns></returns>
        public S_SkyNEmail BasicGetNEmailByID(string sID)
        {
            S_SkyNEmail sgtn = new S_SkyNEmail();
            // A null sID becomes null in SafeSql, and C# concatenation reads that as empty, so the
            // query then looks for iID=''.
            sSQL = "SELECT * FROM  " + sTableName + "  where iID='" + SafeSql(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            // With no match, the empty entity created above is returned rather than null; with
            // several matches, only the first row is used.
            if (dt.Rows.Count > 0)
            {
                sgtn = (S_SkyNEmail)this.SkyReflectionUpdate(dt.Rows[0], sgtn);
            }
            return sgtn;
        }
        ///
        /// Ė<summary>
        /// 修改根据ID
        /// Ė</summary>
        /// Ė<param name="sGet"></param>
        /// Ė<returns></returns>
        public string BasicUpdateNEmailByID(S_SkyNEmail sGet, string sUserID)
        {
            string sOut = string.Empty;
            bool bY = false;
            string sSQL2;
            // An empty or null iID selects the insert path; any other value is treated as the key
            // of an existing row.
            if (sGet.iID == "" || sGet.iID == null)
            {
                // TOP 0 returns the table's columns with no rows and is passed with true on this
                // path; the update path passes a one-row query with false.
                sSQL2 = "SELECT TOP 0 * FROM " + sTableName;
                bY = this.SkyDataUpDate(sSQL2, sGet, true);
                if (bY)
                {
                    sOut = "数据增加成功！";
                    this.SkyWriteLog(SkyWriteLog_FuncID.WebEmailSeting, SkyWriteLog_OprType.AddRed, "数据增加成功！", "", sUserID);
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
                    this.SkyWriteLog(SkyWriteLog_FuncID.WebEmailSeting, SkyWriteLog_OprType.Update, "数据修改成功！", "", sGet.iID, "", sUserID);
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
        public WebNEmail()
        {
            this.sTableName = GlobSet.BDN + "Sky_NEmail";
            this.sSQL = string.Empty;
        }

        private static string SafeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
