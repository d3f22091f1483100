/*
 * Reads and saves rows of the S_SkyWebLink table through inherited SkyTools helpers, each SQL text
 * built from sTableName, which the constructor sets. Lookups return one row mapped onto an
 * S_SkyWebLink entity, the whole table, or the first rows of one web type in iDisplayOrder order.
 * The save method treats a non-empty iID as an existing row and anything else as a new one,
 * logging on success.
 */
using System.Data;
using System.Web;

using School_Entity;

namespace School_BLL.clsWeb 
{
	public class WebLink:SkyTools
	{


		/// <summary>
		/// Every query in this class concatenates this name, so changing it after construction
		/// points all later calls at another table.
		/// </summary>
		public string sTableName;
		/// <summary>
		/// 通用SQL语句变量
		/// </summary>
		public string sSQL;

		/// <summary>
		/// 根据ID取Weblink的所有属性
		/// </summary>
		/// <param name="sID">WebLink的ID</param>
		/// <returns>WebLink的所有属性</returns>               
        public S_SkyWebLink BasicGetWebLinkByID(string sID)       
		{            
            long lID;
            // Unparsable text leaves lID at 0, so the query becomes "WHERE iID=0" and, with no row
            // found, a blank entity is returned.
            long.TryParse(sID, out lID);
            sSQL = "SELECT * FROM " + sTableName + " WHERE iID=" + lID.ToString();            
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyWebLink sSky = new S_SkyWebLink();
            if (dt.Rows.Count > 0)
            {
                sSky = (S_SkyWebLink)SkyReflectionUpdate(dt.Rows[0], sSky);
            }
            return sSky;
		} 
		/// <summary>
		/// 获取所有的webLink
		/// </summary>
		/// <returns>所有WebLink的值</returns>
		public   DataTable BasicGetWebLinkAll()
		{ 
            sSQL = "SELECT * FROM " + sTableName;
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
		}

		/// <summary>
		/// 更新webLink的内容
		/// </summary>
		/// <param name="sGet">需要更新的WebLink的内容</param>
		/// <param name="sUserID">执行操作的用户ID</param>
		/// <returns>stirng</returns>
        public string BasicUpdateWebLinkByID(School_Entity.S_SkyWebLink sGet, string sUserID)
		{ 
			string sRes=string.Empty ;
            bool blRes = false;

            // This local hides the sSQL field, so saving leaves the field's last query unchanged.
            string sSQL;
            // A set iID is parsed (0 if not numeric) and logged as 修改 with that ID; an empty or
            // null one passes true to SkyDataUpDate and is logged as 新增.
            if (sGet.iID != "" && sGet.iID != null)
            {
                long lID;
                long.TryParse(sGet.iID, out lID);
                sSQL = "SELECT * FROM " + sTableName + " WHERE iID=" + lID.ToString();
                blRes = SkyDataUpDate(sSQL, sGet, false);
                if (blRes == true)
                {
                    sRes = "数据更新成功.";
                    SkyWriteLog(School_Entity.SkyWriteLog_FuncID.EB_UpdateWebLink, School_Entity.SkyWriteLog_OprType.修改, "数据更新成功", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sRes = "数据更新失败.";
                }
            }
            else
            {
                sSQL = "SELECT * FROM " + sTableName;
                blRes = SkyDataUpDate(sSQL, sGet, true);
                if (blRes == true)
                {
                    sRes = "数据更新成功.";
                    SkyWriteLog(School_Entity.SkyWriteLog_FuncID.EB_UpdateWebLink, School_Entity.SkyWriteLog_OprType.新增, "数据更新成功", "", sUserID);
                }
                else
                {
                    sRes = "数据更新失败.";
                }
            }
			return sRes; 
		}
        /// <summary>
        /// 根据Type获取WebLink
        /// </summary>
        /// <returns>WebLink</returns>
        public DataTable BasicGetWebLinkByType(string sType,int iNumber)
        {
            DataTable dtRes;
            // Only an empty sType drops the type filter; null is not equal to "", fails to parse
            // and so filters on iWebType=0. For sType "3" and iNumber 5 the text is "SELECT top 5
            // * FROM S_SkyWebLink WHERE iWebType=3 order by iDisplayOrder asc".
            if (sType == "")
            {
                sSQL = "SELECT top " + iNumber.ToString() + " * FROM " + sTableName + " order by iDisplayOrder asc";
            }
            else {
                long lType;
                long.TryParse(sType, out lType);
                sSQL = "SELECT top " + iNumber.ToString() + " * FROM " + sTableName + " WHERE iWebType=" + lType.ToString() + " order by iDisplayOrder asc";
            }
            dtRes=SkyDataCreateDT(sSQL);
            return dtRes;
        }
		
		
		public WebLink()
		{ 

			sTableName = "S_SkyWebLink";
            sSQL = string.Empty;
		}
		
		
	}
}
