/*
 * Reads and saves rows of the table named GlobSet.BDN plus Web_Bbs as S_SkyWebBbs objects, using
 * query and mapping helpers inherited from SkyTools. Besides single-row and whole-table reads, it
 * can list only validated rows (iIsValidate = 1), either from the base table or from a per-parent
 * table whose name is built from the parent key. The save method chooses insert or update from the
 * entity's iID, logs under BbsManage on success, and returns a message.
 */
using School_BLL;
using School_Entity;
using System.Data;
using System.Text.RegularExpressions;

namespace School_BLL.clsWeb
{
    ///Ė<summary>
    /// WebBbs 的摘要说明
    /// Ė</summary>
    public class WebBbs : SkyTools
    {
        public string sTableName;
        public string sSQL;
        ///
        ///Ė<summary>
        /// 根据ID获取一条数据
        /// Ė</summary>
        /// Ė<param name="sID"></param>
        /// Ė<returns></returns>
        public S_SkyWebBbs BasicGetWebBbsByID(string sID)
        {
            sSQL = "SELECT * FROM  " + sTableName + "  where iID='" + SafeSql(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyWebBbs sgtn = new S_SkyWebBbs();
            if (dt.Rows.Count > 0)
            {
                sgtn = (S_SkyWebBbs)this.SkyReflectionUpdate(dt.Rows[0], sgtn);
            }
            return sgtn;
        }
        /// <summary>
        /// 获取所有
        /// Ė</summary>
        /// Ė<returns></returns>
        public DataTable BasicGetWebBbsAll()
        {
            sSQL = "SELECT * FROM  " + sTableName;
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// 按父ID得到所有子项目
        /// Ė</summary>
        /// Ė<param name="sBbs"></param>
        /// Ė<returns></returns>
        public DataTable BasicGetWebBbsByPID(string sBbs)
        {
            // Only the exact empty string selects the base table; a null sBbs goes to the other
            // branch, where ?? turns it into "" and the table name ends in _Cid_.
            if (sBbs == "")
            {
                sSQL = "SELECT * FROM  " + sTableName + "  where iIsValidate =1";
            }
            else
            {
                // The key becomes part of a table name, not a quoted value, so SafeSql is not
                // used; instead every character that is not a letter, digit or underscore is
                // removed, so "12-a b" gives _Cid_12ab.
                sSQL = "SELECT * FROM  " + sTableName + "_Cid_" + Regex.Replace(sBbs ?? "", @"[^\w]", "") + " where iIsValidate =1";
            }
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        /// 
        /// Ė<summary>
        /// 修改根据ID
        /// Ė</summary>
        /// Ė<param name="sGet"></param>
        /// Ė<returns></returns>
        public string BasicUpdateWebBbsByID(S_SkyWebBbs sGet, string sUserID)
        {
            string sOut = string.Empty;
            bool bY = false;
            string sSQL2;
            // An empty or null iID means a new row: the TOP 0 query supplies only the column
            // layout and true is passed; otherwise the row with that iID is selected and false is
            // passed.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sSQL2 = "SELECT TOP 0 * FROM " + sTableName;
                bY = this.SkyDataUpDate(sSQL2, sGet, true);
                if (bY)
                {
                    sOut = "数据增加成功！";
                    this.SkyWriteLog(SkyWriteLog_FuncID.BbsManage, SkyWriteLog_OprType.AddRed, "数据增加成功！", "", sUserID);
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
                    this.SkyWriteLog(SkyWriteLog_FuncID.BbsManage, SkyWriteLog_OprType.Update, "数据修改成功！", "", sGet.iID, "", sUserID);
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
        public WebBbs()
        {
            this.sTableName = GlobSet.BDN + "Web_Bbs";
            this.sSQL = string.Empty;
        }

        private static string SafeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
