/*
 * Data access for the navigation table S_SkyWebNavigation, built on query, update and logging
 * helpers inherited from SkyTools. It offers a lookup of one row by numeric ID, a save that
 * inserts or updates depending on whether the entity carries an ID, and a fetch of all rows. The
 * lookup and list methods write their query into the public sSQL field before running it, so that
 * field holds the last such query run on this instance.
 */
using System.Data;
using School_Entity;

namespace School_BLL.clsWeb
{
    /// <summary>
    /// 网站-导航信息管理
    /// </summary>
    public class WebNavigation : SkyTools
    {
        //表名
        public string sTableName = "S_SkyWebNavigation";
        /// <summary>
        /// Overwritten by BasicGetWebNavigationByID and BasicWebNavigationGet on every call.
        /// </summary>
        public string sSQL = string.Empty;

        /// <summary>
        /// 获取单个信息
        /// </summary>
        /// <param name="sID">ID</param>
        /// <returns>实体信息</returns>
        public S_SkyWebNavigation BasicGetWebNavigationByID(string sID)
        {
            S_SkyWebNavigation Se = default(S_SkyWebNavigation);
            long iID;
            // A non-numeric ID returns default(S_SkyWebNavigation) without touching the database.
            if (!long.TryParse(sID, out iID))
            {
                return Se;
            }
            // Only a parsed long reaches the SQL text. For example, "12" yields "where iID=12",
            // while "abc" never gets here.
            sSQL = @"select * from " + sTableName + @" where iID=" + iID;
            DataTable dt = SkyDataCreateDT(sSQL);
            if (dt.Rows.Count > 0)
            {
                // When several rows match, only the first row is used.
                Se = (S_SkyWebNavigation)SkyReflectionUpdate(dt.Rows[0], Se);
            }
            return Se;
        }

        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="sGet">实体信息</param>
        /// <param name="sUserID">操作人</param>
        /// <returns></returns>
        public string BasicUpdateWebNavigationByID(S_SkyWebNavigation sGet,
            string sUserID)
        {
            string Msg = string.Empty;
            bool flag = false;
            string sql;
            // A null or empty iID selects the insert branch; any other value is treated as an
            // update of an existing row.
            if (sGet.iID == "" || sGet.iID == null)
            {
                // "where 1=0" matches no rows. On this branch SkyDataUpDate is called with true,
                // while the update branch passes false.
                sql = @"select * from " + sTableName + @" where 1=0";
                flag = SkyDataUpDate(sql, sGet, true);
                if (flag == true)
                {
                    Msg = "保存成功！";
                    SkyWriteLog(SkyWriteLog_FuncID.网站模块管理, SkyWriteLog_OprType.新增,
                        "导航信息", "", sUserID);
                }
                else
                {
                    Msg = "保存失败！";
                }

            }
            else
            {
                long iID;
                // If iID is not numeric, no query runs, flag stays false and the method reports
                // "修改失败！".
                if (long.TryParse(sGet.iID, out iID))
                {
                    sql = @"select * from " + sTableName + @" where iID=" + iID;
                    flag = SkyDataUpDate(sql, sGet, false);
                }
                if (flag == true)
                {
                    Msg = "修改成功！";
                    // The update log passes the edited row's iID; the insert log above has no ID
                    // to pass.
                    SkyWriteLog(SkyWriteLog_FuncID.网站模块管理, SkyWriteLog_OprType.修改,
                        "导航信息", "", sGet.iID, "", sUserID);
                }
                else
                {
                    Msg = "修改失败！";
                }
            }
            return Msg;
        }



        /// <summary>
        /// 获取列表
        /// </summary> 
        /// <returns>所有列表</returns>
        public DataTable BasicWebNavigationGet()
        {
            // Returns every row with no filter or ordering.
            sSQL = @"select * from S_SkyWebNavigation";

            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }


    }

}
