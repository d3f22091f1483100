/*
 * Reads and saves rows of S_SkyWebFormValues. The read methods write their SQL into the public
 * sSQL field and run it through inherited SkyTools helpers. The ID lookup fills an
 * S_SkyWebFormValues entity and the full read returns a DataTable. The save method inserts or
 * updates depending on iID and logs under the 制定表单的值 function ID.
 */
using School_Entity;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;

namespace School_BLL.clsWebForm
{
    //此类为程序自动生成
    public class WebFormValues : SkyTools
    {
        //属性集
        public string sTableName = "S_SkyWebFormValues";   //表名
        public string sSQL = string.Empty;         //SELECT SQL代码，于 聚合查询、多表联结的查询
        /// <summary>
        /// BasicGetWebFormValuesByID：按ID取得WebFormValues
        /// </summary>
        public S_SkyWebFormValues BasicGetWebFormValuesByID(string sID)
        {
            // Unlike the other ID lookups there is no TOP 1. If several rows share the ID, only
            // the first returned row is mapped into the entity.
            sSQL = "SELECT * FROM " + sTableName + " WHERE iID = '" + SqlText(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyWebFormValues ent = new S_SkyWebFormValues();
            if (dt.Rows.Count > 0) { ent = (S_SkyWebFormValues)(SkyReflectionUpdate(dt.Rows[0], ent)); }
            return ent;
        }
        /// <summary>
        /// BasicGetWebFormValuesAll：取WebFormValues全部数据
        /// </summary>
        public DataTable BasicGetWebFormValuesAll()
        {
            sSQL = "SELECT * FROM " + sTableName;
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        /// <summary>
        /// BasicUpdateWebFormValuesByID：按ID更新的WebFormValues表记录
        /// </summary>  
        public string BasicUpdateWebFormValuesByID(S_SkyWebFormValues sGet, string sUserID)
        {
            string sRet = string.Empty;
            bool iRet = false;
            string sDataUpDate = "";
            // An empty or null iID inserts. SkyDataUpDate receives the statement, the entity and a
            // flag (true for add, false for update), and its bool result picks the message.
            if (sGet.iID == "" || sGet.iID == null)
            {
                //添加
                sDataUpDate = @" insert into " + sTableName + @" select top 1 '' iID,0 bstate, * from " + sTableName + @" order by iid desc ";
                iRet = SkyDataUpDate(sDataUpDate, sGet, true);
                if (iRet)
                {
                    sRet = "添加记录成功";
                    SkyWriteLog(SkyWriteLog_FuncID.制定表单的值, SkyWriteLog_OprType.添加, "WebFormValues:BasicUpdateWebFormValuesByID", "", sUserID);
                }
                else
                {
                    sRet = "添加记录失败";
                }
            }
            else
            {
                //修改物品
                sDataUpDate = @" update " + sTableName + @" set * from " + sTableName + @" where iID = '" + SqlText(sGet.iID) + "'";
                iRet = SkyDataUpDate(sDataUpDate, sGet, false);
                if (iRet)
                {
                    sRet = "修改记录成功";
                    // The update log carries the record ID; the add log above does not.
                    SkyWriteLog(SkyWriteLog_FuncID.制定表单的值, SkyWriteLog_OprType.修改, "WebFormValues:BasicUpdateWebFormValuesByID", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sRet = "修改记录失败";
                }
            }
            return sRet;
        }

        private static string SqlText(string sValue)
        {
            // Doubles single quotes so the value can be embedded inside '...'. Null returns null.
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
