using System.Data;
using System.Web;

using School_Entity;

namespace School_BLL.clsStudent 
{
	public class WebExpulsion:SkyTools
	{

        public string sTableName;
        /// <summary>
        /// 通用SQL语句变量
        /// </summary>
        public string sSQL;

        /// <summary>
        /// 根据ID取Expulsion的所有属性
        /// </summary>
        /// <param name="sID">Expulsion的ID</param>
        /// <returns>Expulsion的所有属性</returns>               
        public School_Entity.S_SkyExpulsion BasicGetExpulsionByID(string sID)
        {
            long lID;
            // An unparsable sID becomes 0 and the query asks for iID=0.
            long.TryParse(sID, out lID);
            sSQL = "SELECT * FROM " + sTableName + " WHERE iID=" + lID.ToString();
            DataTable dt = SkyDataCreateDT(sSQL);
            School_Entity.S_SkyExpulsion sSky = new School_Entity.S_SkyExpulsion();

            // When no row matches, the caller gets an empty entity instead of null.
            if (dt.Rows.Count > 0)
            {
                sSky = (School_Entity.S_SkyExpulsion)SkyReflectionUpdate(dt.Rows[0], sSky);
            }
            return sSky;
        }
		/// <summary>
		/// 更新Expulsion的内容
		/// </summary>
        /// <param name="sGet">需要更新的Expulsion的内容</param>
		/// <param name="sUserID">执行操作的用户ID</param>
		/// <returns>stirng</returns>
        public string BasicUpdateExpulsionByID(School_Entity.S_SkyExpulsion sGet, string sUserID)
		{ 
			string sRes=string.Empty ;
            bool blRes = false;

            string sTable = sTableName;
            string sSQL;

            // An empty or null iID means insert; the whole table is selected and the true flag
            // asks SkyDataUpDate to add a row.
            if (sGet.iID=="" || sGet.iID==null)
            {
                sSQL = "SELECT * FROM " + sTable;
                blRes = SkyDataUpDate(sSQL, sGet, true);
                if (blRes == true)
                {
                    sRes = "数据更新成功.";
                    // Insert logs carry no record ID; the update branch logs sGet.iID.
                    SkyWriteLog(SkyWriteLog_FuncID.ER_School_Admin_Expulsion, SkyWriteLog_OprType.新增, "数据更新成功",  "", sUserID);
                }
                else
                {
                    sRes = "数据更新失败.";
                }
            }
            else {
                long lID;
                long.TryParse(sGet.iID, out lID);
                sSQL = "SELECT * FROM " + sTable +" WHERE iID="+lID.ToString();
                // The false flag makes this an update of the row with the parsed iID. An iID that
                // does not parse becomes 0.
                blRes = SkyDataUpDate(sSQL, sGet, false);
                if (blRes == true)
                {
                    sRes = "数据更新成功.";
                    SkyWriteLog(SkyWriteLog_FuncID.ER_School_Admin_Expulsion, SkyWriteLog_OprType.修改, "数据更新成功", "", sGet.iID,"", sUserID);
                }
                else
                {
                    sRes = "数据更新失败.";
                }
            }
			return sRes; 
		}
		
		
		public WebExpulsion()
		{ 
			
			// All queries in this class are built on this table name through the public sTableName
			// field.
			sTableName = "S_SkyExpulsionRegister";
            sSQL = string.Empty;
		}
		
		~WebExpulsion()
		{ 
		
		}
	}
}
