/*
 * Reads and writes rows of the S_SkyWebProduct table by building SQL text that inherited SkyTools
 * helpers run. Lookups fill an S_SkyWebProduct entity or return a DataTable. The save method
 * inserts or updates depending on whether the entity has an iID, and writes a log entry on
 * success. The read methods store their SQL in the public sSQL field, so that field holds the text
 * of the last query they issued. String values placed inside quoted literals go through SqlText
 * first.
 */
using School_Entity;
using System;
using System.Data;
using System.Linq;
using System.Web;

namespace School_BLL.clsWeb
{
    //此类为程序自动生成
    public class WebProduct : SkyTools
    {
        //属性集
        public string sTableName = "S_SkyWebProduct";   //表名
        public string sSQL = string.Empty;         //SELECT SQL代码，于 聚合查询、多表联结的查询
        /// <summary>
        /// BasicGetWebProductByID：按ID取得WebProduct
        /// </summary>
        public S_SkyWebProduct BasicGetWebProductByID(string sID)
        {
            // TOP 1 keeps at most one row. When no row matches, the caller gets a freshly
            // constructed entity rather than null.
            sSQL = "SELECT TOP 1 *  FROM " + sTableName + " WHERE iID = '" + SqlText(sID) + "'";
            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyWebProduct ent = new S_SkyWebProduct();
            if (dt.Rows.Count > 0) { ent = (S_SkyWebProduct)(SkyReflectionUpdate(dt.Rows[0], ent)); }
            return ent;
        }
        /// <summary>
        /// BasicGetWebProductAll：取WebProduct全部数据
        /// </summary>
        public DataTable BasicGetWebProductAll()
        {
            sSQL = "SELECT * FROM " + sTableName;
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        /// <summary>
        /// BasicUpdateWebProductByID：按ID更新的WebProduct表记录
        /// </summary>  
        public string BasicUpdateWebProductByID(S_SkyWebProduct sGet, string sUserID)
        {
            string sRet = string.Empty;
            bool iRet = false;
            string sDataUpDate = "";
            // An empty or null iID means a new record; any other value updates the row with that
            // iID. The result is a fixed Chinese message string rather than the bool, so callers
            // must compare text.
            if (sGet.iID == "" || sGet.iID == null)
            {
                //添加
                sDataUpDate = @" insert into " + sTableName + @" select top 1 '' iID,0 bstate, * from " + sTableName + @" order by iid desc ";
                iRet = SkyDataUpDate(sDataUpDate, sGet, true);
                if (iRet)
                {
                    sRet = "添加记录成功";
                    // The add log passes no record ID, since the new row's ID is not known here.
                    // The update log below passes sGet.iID.
                    SkyWriteLog(SkyWriteLog_FuncID.每种项目服务的仓数器表, SkyWriteLog_OprType.添加, "WebProduct:BasicUpdateWebProductByID", "", sUserID);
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
                    SkyWriteLog(SkyWriteLog_FuncID.每种项目服务的仓数器表, SkyWriteLog_OprType.修改, "WebProduct:BasicUpdateWebProductByID", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sRet = "修改记录失败";
                }
            }
            return sRet;
        }
        /// <summary>
        /// BasicGetWebProductBySort：按类别取得WebProduct
        /// </summary>
        public DataTable BasicGetWebProductBySort(string sProductSort, int iNumber)
        {
            // Only the empty string skips the category filter. Null takes the else branch, where
            // SqlText returns null and concatenation turns it into '', so only rows with an empty
            // sProductSort match. iNumber goes straight into TOP; for example, 5 gives "SELECT TOP
            // 5 ...".
            if (sProductSort == "")
            {
                this.sSQL = "SELECT TOP " + iNumber.ToString() + " *  FROM " + sTableName + " WHERE sIsLog = 1 order by iOrderLists Desc ";
            }
            else
            {
                this.sSQL = "SELECT TOP " + iNumber.ToString() + " *  FROM " + sTableName + " WHERE sIsLog = 1 and sProductSort = '" + SqlText(sProductSort) + "'  order by iOrderLists Desc ";
            }
            DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal; for example,
        /// O'Neil becomes O''Neil. Null stays null.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
