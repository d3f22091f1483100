/*
 * Reads and writes role evaluation records keyed by a role ID plus a value, in the table named by
 * sTableName. BasicGetEvaluationRoleNewByID splits a combined ID into both keys and returns either
 * the stored row or a new entity preset with those keys. BasicUpdateEvaluationRoleNewByID inserts
 * when iID is empty or null, updates by iID otherwise, and logs only on success.
 */
using System.Linq;
using School_Entity;
using System.Data;
using School_Tools;


namespace School_BLL.clsEvaluation
{
    public class WebEvaluationRoleNew : SkyTools
    {
        /// <summary>
        /// Table name pasted into every query; it starts empty, so callers set it first.
        /// </summary>
        public string sTableName;
        public string sSQL;

        public WebEvaluationRoleNew()
        {
            sTableName = "";
            sSQL = string.Empty;
        }

        ~WebEvaluationRoleNew()
        {
        }

       //====================Basic=================================

        //根据ID，按实体获取new角色评价记录 ID=V001等
        public S_SkyEvaluationRoleNew BasicGetEvaluationRoleNewByID(string sID)
        {
            string sRoleID = "";
            string DValue = "";
            // The first four characters are the role ID and the rest is the value, e.g. R0012B
            // gives R001 and 2B; an ID of four characters or fewer leaves both empty.
            if (sID.Length>4)
            {
                sRoleID = sID.Substring(0, 4);
                DValue = sID.Substring(4, sID.Length-4);   
            }

            sSQL = "select * " +
                   " from "+sTableName+""+
                   " where sRoleID='" + SqlSafe(sRoleID)+"'"+
                   " and sDValue = '"+SqlSafe(DValue)+"' limit 1 ";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyEvaluationRoleNew bUpdate=new S_SkyEvaluationRoleNew();

            if (dt.Rows.Count>0)
            {
                bUpdate = (S_SkyEvaluationRoleNew)SkyReflectionUpdate(dt.Rows[0], bUpdate);
            }
            else
            {
                // With no stored row, the entity still carries the split keys, so the caller gets
                // them back either way.
                bUpdate.sDValue = DValue;
                bUpdate.sRoleID = sRoleID;
            }

            return bUpdate;
        }

        //按实体，直接修改 new角色 评价记录
        public string BasicUpdateEvaluationRoleNewByID(S_SkyEvaluationRoleNew sGet, string sUserID)
        {
            string strMsg = string.Empty;//返回的信息
            bool bSucess = false;

            string sNewSQL = "";
            // Empty or null iID selects no row ('2<>2') and passes true to SkyDataUpDate;
            // otherwise the row with that iID is selected and false is passed.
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
        /// Doubles single quotes so they stay inside the quoted literal; null passes through
        /// unchanged.
        /// </summary>
        private static string SqlSafe(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    }
}
