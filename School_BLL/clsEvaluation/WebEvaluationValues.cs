/*
 * Reads and saves rows of the S_SkyEvaluationValues table through inherited SkyTools helpers,
 * building each SQL text from sTableName, which the constructor sets. A fetch by ID maps the first
 * matching row onto an entity, and the save method picks a new-row or existing-row path by whether
 * iID is empty, logging on success.
 */
using System.Data;
using System.Web;

using School_Entity;

namespace School_BLL.clsEvaluation 
{
	public class WebEvaluationValues:SkyTools 
	{

        public string sTableName;
        /// <summary>
        /// 通用SQL语句变量
        /// </summary>
        public string sSQL;

        /// <summary>
        /// 根据ID取EvaluationValues的所有属性
        /// </summary>
        /// <param name="sID">EvaluationValues的ID</param>
        /// <returns>EvaluationValues的所有属性</returns>               
        public School_Entity.S_SkyEvaluationValues BasicGetEvaluationValuesByID(string sID)
        {
            long lID;
            // Text that does not parse leaves lID at 0, so "abc" gives "WHERE iID=0"; only the
            // parsed number goes into the SQL.
            long.TryParse(sID, out lID);
            sSQL = "SELECT * FROM " + sTableName + " WHERE iID=" + lID.ToString();
            DataTable dt = SkyDataCreateDT(sSQL);
            School_Entity.S_SkyEvaluationValues sSky = new School_Entity.S_SkyEvaluationValues();

            // With no matching row the caller gets a fresh, unfilled entity rather than null.
            if (dt.Rows.Count > 0)
            {
                sSky = (School_Entity.S_SkyEvaluationValues)SkyReflectionUpdate(dt.Rows[0], sSky);
            }
            return sSky;
        }
		/// <summary>
		/// 更新EvaluationValues的内容
		/// </summary>
        /// <param name="sGet">需要更新的EvaluationValues的内容</param>
		/// <param name="sUserID">执行操作的用户ID</param>
		/// <returns>stirng</returns>
        public string BasicUpdateEvaluationValuesByID(School_Entity.S_SkyEvaluationValues sGet, string sUserID)
		{ 
			string sRes=string.Empty ;
            bool blRes = false;

            // This local hides the sSQL field, so saving leaves the field's last query unchanged.
            string sSQL;

            // An empty or null iID takes the path logged as 新增 and passes true to SkyDataUpDate;
            // any other value is parsed and logged as 修改 with that ID.
            if (sGet.iID=="" || sGet.iID==null)
            {
                sSQL = "SELECT * FROM " + sTableName;
                blRes = SkyDataUpDate(sSQL, sGet, true);
                if (blRes == true)
                {
                    sRes = "数据更新成功.";
                    SkyWriteLog(SkyWriteLog_FuncID.FA_ManagerEvaluationValuesUpdate, SkyWriteLog_OprType.新增,"数据更新成功", "", sUserID);
                }
                else
                {
                    sRes = "数据更新失败.";
                }
            }
            else {
                long lID;
                long.TryParse(sGet.iID, out lID);
                sSQL = "SELECT * FROM " + sTableName +" WHERE iID="+lID.ToString();
                blRes = SkyDataUpDate(sSQL, sGet, false);
                if (blRes == true)
                {
                    sRes = "数据更新成功.";
                    SkyWriteLog(SkyWriteLog_FuncID.FA_ManagerEvaluationValuesUpdate, SkyWriteLog_OprType.修改, "数据更新成功", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sRes = "数据更新失败.";
                }
            }
			return sRes; 
		}
		
		
		public WebEvaluationValues()
		{ 
			
			sTableName = "S_SkyEvaluationValues";
            sSQL = string.Empty;
		}
		
		~WebEvaluationValues()
		{ 
		
		}
	}
}
