/*
 * Reads and writes dictionary rows in the table named by sTableName, which defaults to S_dic,
 * keyed by iID and grouped by sDType. Each lookup builds SQL into sSQL, loads a DataTable through
 * SkyDataCreateDT and, where one entity is wanted, maps the first row onto a SkyDictionary with
 * SkyReflectionUpdate. BasicGetDictionaryByDTypeShowID also splits the mapped sDValue on commas.
 * Saving inserts or updates depending on whether iID is empty, hands the entity to SkyDataUpDate,
 * and writes a log entry only on success. String values are quoted through a private helper that
 * doubles single quotes.
 */
using School_Entity;
using School_Tools;
using System;
using System.Data;
using System.Web;
//===================================================
namespace School_BLL.clsPublic
{
    public class WebDictionary : SkyTools
    {
        #region 「字典」业务层
        public string sTableName;
        public string sSQL;
        /// <summary>
        /// 【查询】根据「ID」查询「字典表_S_dic」 
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public SkyDictionary BasicGetDictionaryByID(string sID)
        {
            sSQL = "SELECT * FROM " + sTableName + "  WHERE iID='" + SkySqlText(sID) + "'";
            DataTable dt1 = SkyDataCreateDT(sSQL);
            SkyDictionary tR = new SkyDictionary();
            // When no row matches, a blank SkyDictionary is returned, never null, so callers
            // must check its fields rather than test for null.
            if (dt1.Rows.Count <= 0) { }
            else
            {
                // If several rows share the iID, only the first is mapped.
                tR = (SkyDictionary)SkyReflectionUpdate(dt1.Rows[0], tR);
            }
            return tR;
        }



        /// <summary>
        /// 根据「查询类型」和「显示ID」
        /// </summary>
        /// <param name="sDType"></param>
        /// <param name="sShowID"></param>
        /// <returns></returns>
        public string[] BasicGetDictionaryByDTypeShowID(string sDType, string sShowID)
        {
            sSQL = "SELECT * FROM " + sTableName + "  WHERE sDType='" + SkySqlText(sDType) + "' AND sShowID='" + SkySqlText(sShowID) + "'";
            DataTable dt1 = SkyDataCreateDT(sSQL);
            SkyDictionary tR = new SkyDictionary();
            if (dt1.Rows.Count <= 0) { }
            else
            {
                tR = (SkyDictionary)SkyReflectionUpdate(dt1.Rows[0], tR);
            }
            // Leading and trailing commas are trimmed before splitting. For example, ",a,b,"
            // becomes {"a","b"}, and "a,,b" keeps an empty middle entry. When no row matches,
            // sDValue is null, becomes "", and the method returns a one-element array holding "".
            string sType = (tR.sDValue ?? "").Trim(",".ToCharArray());
            return sType.Split(",".ToCharArray());
        }

        /// <summary>
        /// 【编辑】字典表记录根据ID 
        /// </summary>
        /// <param name="sGet"></param>
        /// <param name="sUserID"></param>
        /// <returns></returns>
        public string BasicUpdateDictionaryByID(SkyDictionary sGet, string sUserID)
        {
            string tR = string.Empty;
            bool bResult = false;
            string sql;
            // A null or empty iID marks a new record, so the insert branch runs. Any other value
            // updates the row with that iID.
            if (sGet.iID == "" || sGet.iID == null)
            {
                // The SQL text names dbo.F_UpdateModeByObj with the key column and table. The
                // entity goes to SkyDataUpDate alongside it, with true here and false in the
                // update branch.
                sql = "INSERT INTO [" + sTableName + "]  SELECT * FROM  dbo.F_UpdateModeByObj('iID','" + sTableName + "') ";
                bResult = SkyDataUpDate(sql, sGet, true);
                if (bResult)
                {
                    tR = "ok";
                    // The insert log entry carries no record ID, while the update log below passes
                    // sGet.iID.
                    SkyWriteLog(SkyWriteLog_FuncID.s_Dictionary, SkyWriteLog_OprType.Add, "新增字典表记录", "", sUserID);
                }
                else
                {
                    // Callers should test for "ok". Any other string is a message for the user.
                    tR = "添加失败!";
                }
            }
            else
            {
                sql = "UPDATE [" + sTableName + "]  SET  dbo.F_UpdateModeByObj('iID','" + sTableName + "')   WHERE iID='" + SkySqlText(sGet.iID) + "'";
                bResult = SkyDataUpDate(sql, sGet, false);
                if (bResult)
                {
                    //更新成功!
                    tR = "ok";
                    SkyWriteLog(SkyWriteLog_FuncID.s_Dictionary, SkyWriteLog_OprType.Update, "更新字典表记录", "", sGet.iID, "", sUserID);
                }
                else
                {
                    tR = "更新失败!";
                }
            }
            return tR;
        }

        /// <summary>
        /// 【获取】类型字典 (分组)  
        /// </summary>
        /// <returns></returns>
        public DataTable BasicGetDictionaryGroupList()
        {
            // Grouped, so each sDType appears once.
            sSQL = "SELECT sDType FROM  " + sTableName + " GROUP BY sDType";
            return SkyDataCreateDT(sSQL);
        }


        /// <summary>
        /// 【获取】类型字典 （分组并且根据DType
        /// </summary>
        /// <param name="DType"></param>
        /// <returns></returns>
        public DataTable BasicGetDictionaryGroupListByDType(string DType)
        {
            // Unlike the grouped list above, this returns one row per value of the given type,
            // ordered by sshowid.
            sSQL = "SELECT sDType,sDValue FROM  " +
            sTableName + " where sDType='" + SkySqlText(DType) + "' order by sshowid";
            return SkyDataCreateDT(sSQL);
        }
        #endregion

        public WebDictionary()
        {
            sTableName = "S_dic";
            sSQL = string.Empty;
        }

        /// <summary>
        /// Same quoting rule as in the other classes: null becomes "", and each ' becomes ''.
        /// </summary>
        private static string SkySqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
    }
}
