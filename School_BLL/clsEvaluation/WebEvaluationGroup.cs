/*
 * Reads and saves evaluation group records in the table named by sTableName (S_SkyEvaluationGroup
 * from the constructor), building SQL text for the inherited SkyTools data helpers. Lookups by iID
 * or by sSkyGID fill an S_SkyEvaluationGroup from the first matching row, or return it unfilled
 * when nothing matches. The save method picks a new-record or edit path by whether iID is empty,
 * rejects a new record whose sSkyGID already has a group, logs each successful save and answers
 * with a "flag|message" string.
 */
using School_Entity;
using School_Tools;
using System;
using System.Web;
using System.Data;

namespace School_BLL.clsEvaluation
{
    /// <summary>
    /// 量规权限组控制
    /// </summary>
    public class WebEvaluationGroup : SkyTools
    {
        public string sTableName;
        public string sSQL;

        /// <summary>
        /// Doubles each single quote so the value fits inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null and then concatenates as empty text.
        /// </summary>
        private static string SafeSqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Emits the value only if it parses as a 64-bit integer, e.g. "42" stays 42, while "abc",
        /// null or a number past long's range becomes NULL, so "iID=NULL" matches no row.
        /// </summary>
        private static string SafeSqlNumber(string sValue)
        {
            long lValue;
            return long.TryParse(sValue, out lValue) ? lValue.ToString() : "NULL";
        }

        public S_SkyEvaluationGroup BasicGetEvaluationGroupByID(string sID)
        {
            sSQL = "select * from " + sTableName + " Where iID=" + SafeSqlNumber(sID);
            DataTable dt_get = SkyDataCreateDT(sSQL);
            S_SkyEvaluationGroup objGet = new S_SkyEvaluationGroup();
            if (dt_get.Rows.Count > 0)
            {
                objGet = (S_SkyEvaluationGroup)SkyReflectionUpdate(dt_get.Rows[0], objGet);
            }

            // With no matching row the object comes back as constructed; the save method reads a
            // non-null iID on such a result as meaning the group exists.
            return objGet;
        }
        /// <summary>
        /// 按关联群组ID获取权限组
        /// </summary>
        public S_SkyEvaluationGroup BasicGetEvaluationGroupBySkyGID(string sID)
        {
            this.sSQL = "select * from "+ this.sTableName + " where sSkyGID='"+ SafeSqlText(sID) + "'";
            DataTable dt_get = base.SkyDataCreateDT(this.sSQL);
            S_SkyEvaluationGroup objGet = new S_SkyEvaluationGroup();
            if (dt_get.Rows.Count > 0)
            {
                objGet = (S_SkyEvaluationGroup)base.SkyReflectionUpdate(dt_get.Rows[0], objGet);
            }
            return objGet;
        }

        public DataTable BasicGetEvaluationGroupAll()
        {
            sSQL = "select * from " + sTableName;
            DataTable dt_get = SkyDataCreateDT(sSQL);
            return dt_get;
        }

        public string BasicUpdateEvaluationGroupByID(S_SkyEvaluationGroup sGet, string sUserID)
        {
            string sResult = string.Empty;
            bool bResult = false;
            string sSQL = "";
            // An empty or null iID selects the new-record path; there a group with the same
            // sSkyGID makes it return a 0 flag before anything is written.
            if (sGet.iID == "" || sGet.iID == null)
            {
                S_SkyEvaluationGroup objGet = BasicGetEvaluationGroupBySkyGID(sGet.sSkyGID);
                if (objGet.iID != null)
                {
                    return "0|关联群组" + sGet.sSkyGID + "已存在";
                }
                sSQL = "select * from " + sTableName + " where iID=-99999";
                // True marks the new-record path, queried with iID -99999; the edit path below
                // passes false with the parsed iID.
                bResult = base.SkyDataUpDate(sSQL, sGet, true);
                if (bResult)
                {
                    sResult = "1|OK";
                    base.SkyWriteLog(SkyWriteLog_FuncID.教研组内部权限组, SkyWriteLog_OprType.增加, "新增权限组信息", "", sUserID);
                }
                else
                {
                    sResult = "0|错误信息";
                }
            }
            else
            {
                sSQL = "select * from " + sTableName + " where iID=" + SafeSqlNumber(sGet.iID);
                bResult = base.SkyDataUpDate(sSQL, sGet, false);
                if (bResult)
                {
                    sResult = "1|OK";
                    // Unlike the add log, the edit log also passes the record's iID.
                    base.SkyWriteLog(SkyWriteLog_FuncID.教研组内部权限组, SkyWriteLog_OprType.修改, "修改权限组信息", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sResult = "0|错误信息";
                }
            }
            return sResult;
        }

        ~WebEvaluationGroup()
        {
        }

        public WebEvaluationGroup()
        {
            this.sTableName = "S_SkyEvaluationGroup";
            this.sSQL = string.Empty;
        }
    }
}
