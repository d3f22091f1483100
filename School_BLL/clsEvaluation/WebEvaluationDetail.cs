/*
 * Reads and writes evaluation detail records in the table named by sTableName, building SQL text
 * with single quotes in values doubled by SqlSafe. BasicGetEvaluationDetailByID maps one row to an
 * entity. BasicGetEvaluationDetailALL lists records joined to S_SkyUnit.
 * BasicUpdateEvaluationDetailByID chooses insert or update from the entity's iID and writes a log
 * entry only when SkyDataUpDate reports success.
 */
using System.Linq;
using School_Entity;
using System.Data;
using School_Tools;
namespace School_BLL.clsEvaluation
{
    public class WebEvaluationDetail : SkyTools
    {
        /// <summary>
        /// Table name pasted into every query; it starts empty, so callers set it before calling
        /// any method.
        /// </summary>
        public string sTableName;
        /// <summary>
        /// Holds the text of the last query built here.
        /// </summary>
        public string sSQL;

        public WebEvaluationDetail()
        {
            sTableName = "";
            sSQL = string.Empty;
        }

        ~WebEvaluationDetail()
        {
        }

       //====================Basic=================================
        //根据ID，按实体获取评价项目详细记录 ID=V001等
        public S_SkyEvaluationDetail BasicGetEvaluationDetailByID(string sID)
        {
            sSQL = "select * " +
                   " from "+sTableName+""+
                   " where ID='" + SqlSafe(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            
            S_SkyEvaluationDetail bUpdate; 
            bUpdate= new S_SkyEvaluationDetail();
            // With no matching row, the caller gets a new, unfilled entity rather than null.
            if (dt.Rows.Count>0)
            {
                // The first row and the new entity go to SkyReflectionUpdate, and its result, cast
                // back to the entity type, is returned.
                bUpdate =(S_SkyEvaluationDetail) SkyReflectionUpdate(dt.Rows[0], bUpdate);
            }

            return bUpdate;
        }

        /// <summary>
        /// 按实体：获取所有的评价项目详细记录表
        /// </summary>
        /// <returns></returns>
        public DataTable BasicGetEvaluationDetailALL()
        {
            sSQL = "select iID, sUserID, sEvaUserID, sEGrade, sETID,"+
                   "sEValue,sEUnitID,value " +
                   " from " + sTableName + "" +
                   " left join S_SkyUnit as T1 on sEUnitID=T1.ID"+
                   " where T1.iflagdelete = 1" ;
            DataTable dt = SkyDataCreateDT(sSQL);

            return dt;
        }

        
        //按实体，直接修改评价项目详细记录
        public string BasicUpdateEvaluationDetailByID(S_SkyEvaluationDetail sGet, string sUserID)
        {
            string strMsg = string.Empty;//返回的信息
            bool bSucess = false;

            string sNewSQL = "";
            // An empty or null iID means a new record: a query that selects no row ('2<>2' is
            // never true) goes to SkyDataUpDate with true. Otherwise the row with that iID is
            // selected and false is passed.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sNewSQL = "Select * From " + sTableName + " Where 2<>2";
                bSucess = SkyDataUpDate(sNewSQL, sGet, true);
                if (bSucess)
                {
                    strMsg = "添加记录成功";
                    //Add
                    SkyWriteLog(SkyWriteLog_FuncID.Evaluate, SkyWriteLog_OprType.Add, "添加记录", "", sUserID);
                }
                else
                {
                    strMsg = "添加记录失败！";
                }
            }
            else
            {
                sNewSQL = "Select * From " + sTableName + " Where iID='" + SqlSafe(sGet.iID) + "' ";
                bSucess = SkyDataUpDate(sNewSQL, sGet, false);
                if (bSucess)
                {
                    strMsg = "修改记录成功";
                    //Modify
                    SkyWriteLog(SkyWriteLog_FuncID.Evaluate, SkyWriteLog_OprType.Modify, "更改ID:" + sGet.iID + "", "", sGet.iID, "", sUserID);
                }
                else
                {
                    strMsg = "修改记录失败！";
                }
            }

            return strMsg;
        }

        /// <summary>
        /// Doubles each single quote so it stays inside its quoted literal, e.g. a'b becomes a''b;
        /// null is returned as is.
        /// </summary>
        private static string SqlSafe(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    }
}
