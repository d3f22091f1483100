/*
 * Reads and writes login-log rows in the table named by sTableName, which must be set first
 * because it is concatenated into the SQL. The lookup selects by iID and maps the first row with
 * SkyReflectionUpdate, returning an empty entity when none matches. The update method inserts when
 * iID is null or empty and otherwise updates that row.
 */
using System;
using System.Data;
using School_Entity;

namespace School_BLL.clsPublic
{
    public class WebLoginLog : SkyTools
    {
        public string sTableName;
        public string sSQL;

        #region 基本方法

        /// <summary>
        /// 获得登录日志
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public S_SkyLoginLog BasicGetLoginLogByID(string sID)
        {
            // A null sID is treated as empty, and single quotes are doubled, e.g. a'b becomes
            // a''b, so the value stays inside the literal.
            sSQL = "select * from " + sTableName + " where iID = '" + (sID ?? "").Replace("'", "''") + "'";

            DataTable myDT = SkyDataCreateDT(sSQL);
            S_SkyLoginLog cEntitySearch = new S_SkyLoginLog();
            if (myDT.Rows.Count < 1)
            { }
            else
            { cEntitySearch = (S_SkyLoginLog)SkyReflectionUpdate(myDT.Rows[0], cEntitySearch); }
            return cEntitySearch;
        }


        /// <summary>
        /// 更新登录日志
        /// </summary>
        /// <param name="sGet"></param>
        /// <returns></returns>
        public string BasicUpdateLoginLogByID(S_SkyLoginLog sGet)
        {
            string strReturn = string.Empty;
            bool IsSucc = false;
            string sSQL;



            if (sGet.iID == "" || sGet.iID == null)
            {
                //新增
                sSQL = "insert into " + sTableName + " ";
                sSQL += " (skyName,skyIP,skyLoginTime,skyLoginInfo,skyLoginType,skyMemo)";
                sSQL += " values ";
                // skyLoginTime is taken from the entity like the other values; no server timestamp
                // is set and no operation log is written here.
                sSQL += "(@skyName,@skyIP,@skyLoginTime,@skyLoginInfo,@skyLoginType,@skyMemo)";

                IsSucc = SkyDataUpDate(sSQL, sGet, true);

                if (IsSucc == true)
                {
                    strReturn = "新增成功！";
                }
                else
                { strReturn = "新增失败！"; }
            }
            else
            {
                //修改
                sSQL = "Update " + sTableName + " set skyName  =@skyName,skyIP  =@skyIP,skyLoginTime  =@skyLoginTime,skyLoginInfo  =@skyLoginInfo,skyLoginType  =@skyLoginType,skyMemo  =@skyMemo where iID='" + sGet.iID.Replace("'", "''") + "'";
                IsSucc = SkyDataUpDate(sSQL, sGet, false);

                if (IsSucc == true)
                {
                    strReturn = "更新成功！";
                }
                else
                { strReturn = "更新失败！"; }
            }

            return strReturn;
        }

        ~WebLoginLog()
        {
        }

        #endregion  
    }
}
