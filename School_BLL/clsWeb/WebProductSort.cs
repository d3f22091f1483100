/*
 * Manages product-category rows in School.S_SkyWebProductSort, which are grouped by the iPID
 * column, using the SkyTools data helpers. The constructor runs SkyInitialize and sets the table
 * name, and every method rewrites the public sSQL field with the statement it sends. Readers
 * return one row mapped to an S_SkyWebProductSort entity, the whole table, or the rows under one
 * iPID. The save method inserts or updates depending on whether iID is empty, and it logs under
 * the ProductSort function ID only when the write succeeds.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using School_Entity;

namespace School_BLL.clsWeb
{
    /// <summary>
    /// 首页产品分类操作
    /// </summary>
    public class WebProductSort : SkyTools
    {
        #region 全局变量
        public string sTableName;
        public string sSQL;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public WebProductSort()
        {
            SkyInitialize();
            sTableName = "School.S_SkyWebProductSort";
            sSQL = string.Empty;
        }
        #endregion

        #region 根据ID获取业务信息
        /// <summary>
        /// 根据ID获取业务信息
        /// </summary>
        /// <param name="sID"></param>
        /// <returns>产品分类信息</returns>
        public School_Entity.S_SkyWebProductSort BasicGetWebProductSortByID(string sID)
        {     
            // The query is built and run before the entity is declared; a null sID is searched as
            // an empty ID, and quotes are doubled to keep it one literal.
            sSQL = "SELECT * FROM " + sTableName + " Where iID = '" + (sID ?? "").Replace("'", "''") + "'";
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            School_Entity.S_SkyWebProductSort entity = default(School_Entity.S_SkyWebProductSort);
            // Only the first row is mapped; no match leaves the entity type's default value.
            if (dt.Rows.Count > 0) entity = (School_Entity.S_SkyWebProductSort)SkyReflectionUpdate(dt.Rows[0], entity);
            return entity;
        }
        #endregion

        #region 获取信息集合
        /// <summary>
        /// 获取信息集合
        /// </summary>
        /// <returns>信息集合</returns>
        public System.Data.DataTable BasicGetWebProductSortAll()
        {
            // Returns every row, unfiltered and with no ORDER BY.
            sSQL = "SELECT *  FROM " + sTableName;
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        #endregion

        #region 获取PID信息集合
        /// <summary>
        /// 获取信息集合
        /// </summary>
        /// <returns>信息集合</returns>
        public System.Data.DataTable BasicGetWebProductSortByPID(string sProductSort)
        {
            // An empty string selects rows with iPID '0'; null fails this test and, through ?? in
            // the else branch, queries iPID = '' instead. Examples: "" gives iPID='0', "12" gives
            // iPID='12', null gives iPID=''.
            if (sProductSort == "")
            {
                sSQL = "SELECT *  FROM " + sTableName + " where iPID='0' ";
            }
            else
            {
                sSQL = "SELECT *  FROM " + sTableName + " where iPID='" + (sProductSort ?? "").Replace("'", "''") + "'";
            }
            System.Data.DataTable dt = SkyDataCreateDT(sSQL);
            return dt;
        }
        #endregion


        #region 根据ID更改信息
        /// <summary>
        /// 根据ID更改信息
        /// </summary>
        /// <param name="sGet">信息项</param>
        /// <returns>运行信息</returns>
        public string BasicUpdateWebProductSortByID(School_Entity.S_SkyWebProductSort sGet, string sUserID)
        {
            string sMsg = "";
            bool bFlage = false;
            if (sGet.iID == "" || sGet.iID == null)
            {
                // iPID comes from the entity, so a new category must carry iPID 0 to appear in the
                // empty-string lookup above.
                string cmd = "INSERT INTO " + sTableName + "([sType],[sName],[iSort],[iPID],[sUserMessage],[sSystemMassege])" + " SELECT @sType,@sName,@iSort,@iPID,@sUserMessage,@sSystemMassege";
                bFlage = SkyDataUpDate(cmd, sGet, true);
                if (bFlage)
                {
                    sMsg = "操作成功";
                    SkyWriteLog(SkyWriteLog_FuncID.ProductSort, SkyWriteLog_OprType.Unknow, "首页产品分类", "", sUserID);
                }
                else
                {
                    sMsg = "操作失败";
                }
            }
            else {
                // Any non-empty iID leads here, overwriting all six columns of that row.
                string cmd = "UPDATE " + sTableName + " SET [sType]=@sType,[sName]=@sName,[iSort]=@iSort,[iPID]=@iPID,[sUserMessage]=@sUserMessage,[sSystemMassege]=@sSystemMassege WHERE iID ='" + sGet.iID.Replace("'", "''") + "'";
                bFlage = SkyDataUpDate(cmd, sGet, false);
                if (bFlage)
                {
                    sMsg = "操作成功";
                    // Successful updates log the category's iID together with the acting sUserID.
                    SkyWriteLog(SkyWriteLog_FuncID.ProductSort, SkyWriteLog_OprType.Update, "首页产品分类", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sMsg = "操作失败";
                }
            }
            return sMsg;
        }
        #endregion
    }
}
