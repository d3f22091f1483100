/*
 * Reads, writes and lists evaluation grade rows from the table named in sTableName, which the
 * constructor sets to S_SkyEvaluationGrade. Writes go through SkyDataUpDate. On success they log
 * the action and clear the application-wide entry keyed by the table name, which the list method
 * checks before querying.
 */
using System;
using School_Entity;
using System.Data;
using System.Data.SqlClient;
using System.Web.Caching;
using System.Web;

namespace School_BLL.clsEvaluation
{
    public class WebEvaluationGrade : SkyTools
    {
        public string sTableName;
        public string sSQL;
        public S_SkyEvaluationGrade BasicGetEvaluationGradeByID(string sID)
        {
            // SqlValue doubles single quotes in sID, so an id like 3'1 becomes 3''1 inside the
            // quoted literal.
            sSQL = @"SELECT * FROM " + sTableName + @" WHERE iID= '" + SqlValue(sID) + "'";
            DataTable dt = this.SkyDataCreateDT(sSQL);
            S_SkyEvaluationGrade sTempValue = new S_SkyEvaluationGrade();
            // When no row matches, the method returns the freshly constructed entity rather than
            // null.
            if (dt.Rows.Count > 0)
            {
                sTempValue = (S_SkyEvaluationGrade)SkyReflectionUpdate(dt.Rows[0], sTempValue);
            }
            return sTempValue;
        }
        public string BasicUpdateEvaluationGradeByID(S_SkyEvaluationGrade sGet, string sUserID)
        {
             string sRes = string.Empty;
            bool btemp = false;
            string sSQLTemp;
            // An empty or null iID selects the insert branch; any other value updates the row with
            // that iID.
            if (sGet.iID == "" || sGet.iID == null)
            {
                // 1<>1 matches no row, so this query carries only the table's columns. It goes to
                // SkyDataUpDate with true, the case that is logged as an Insert.
                sSQLTemp  = @"SELECT * FROM  " + sTableName + @" WHERE 1<>1 ";
                btemp = SkyDataUpDate(sSQLTemp, sGet, true);
                if (btemp)
                {
                    sRes = "修改设置成功";
                    //写日志
                    SkyWriteLog(SkyWriteLog_FuncID.权限配置, SkyWriteLog_OprType.Insert, "插入设置评分等级名称", "", sUserID);
                    //清除缓存
                    HttpContext.Current.Application[sTableName] = null;

                }
                else
                {
                    sRes = "修改设置错误";
                }
            }
            else
            {
                sSQLTemp = @"SELECT * FROM  " + sTableName + @" WHERE iID = '" + SqlValue(sGet.iID) + "'";
                btemp = SkyDataUpDate(sSQLTemp, sGet, false);
                if (btemp)
                {
                    sRes = "修改设置成功";
                    //写日志
                    SkyWriteLog(SkyWriteLog_FuncID.权限配置, SkyWriteLog_OprType.Update, "更改设置评分等级名称", "", sGet.iID,"", sUserID);
                    //清除缓存
                    HttpContext.Current.Application[sTableName] = null;

                }
                else
                {
                    sRes = "修改设置错误";
                }
    
            }
            return sRes;
        }
        public DataTable BasicUpdateEvaluationGradeALL()
        {
            DataTable dt;
            // HttpContext.Current must be set, so this only works inside a request. A null entry,
            // as left by a successful write, forces a fresh query ordered by iIsScore, then sName.
            if (HttpContext.Current.Application[sTableName] == null)
            {
                sSQL = @"SELECT * FROM  " + sTableName + @" ORDER BY iIsScore,sName";
                dt = SkyDataCreateDT(sSQL);
            }
            else
            {
                dt = (DataTable)HttpContext.Current.Application[sTableName];
            }
            return dt;
        }
        private static string SqlValue(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
        ~WebEvaluationGrade()
        {

        }
        public WebEvaluationGrade()
        {
            sTableName = "S_SkyEvaluationGrade";
            sSQL = string.Empty;
        }
    }
}
