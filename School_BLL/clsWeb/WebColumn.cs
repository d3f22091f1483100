/*
 * Manages rows of the table named by sTableName, which defaults to web_Column. The rows form a
 * tree in which Pid names the parent row and Pid 0 marks the top level. Query methods build SQL
 * into sSQL and return DataTables, or map one row onto S_SkyWebColumn. The save method inserts or
 * updates depending on whether iID is empty and logs success. BasicGetMenuEdit calls BasicGetMenu,
 * which calls BasicGetMenuPower; that last method turns query rows into an HTML fragment whose
 * inline script fills an IWTree and calls showtree(0).
 */
using School_Entity;
using School_Tools;
using System;
using System.Data;
using System.Web;


///=========================================

namespace School_BLL.clsWeb
{
    /// <summary>
    /// 网站内容管理类
    /// </summary>
    public class WebColumn : SkyTools
    {
        /// <summary>
        /// Concatenated unquoted into every statement, so it must hold a plain table name.
        /// </summary>
        public string sTableName;//网站栏目表名称
        public string sSQL;
        /// <summary>
        /// 【查询】根据「ID」查询「网站栏目表_web_Column」 
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public S_SkyWebColumn BasicGetWebColumnByID(string sID)
        {
            sSQL = "SELECT * FROM " + sTableName + "  WHERE iID='" + SkySqlText(sID) + "'";
            DataTable dt1 = SkyDataCreateDT(sSQL);
            S_SkyWebColumn tR = new S_SkyWebColumn();
            if (dt1.Rows.Count <= 0) { }
            else
            {
                // Only the first matching row is mapped. With no match, a blank S_SkyWebColumn is
                // returned rather than null.
                tR = (S_SkyWebColumn)SkyReflectionUpdate(dt1.Rows[0], tR);
            }
            return tR;
        }


        /// <summary>
        /// 【查询】查询全部栏目
        /// </summary>
        /// <returns></returns>
        public DataTable BasicGetWebColumnAll()
        {
            sSQL = @"SELECT * FROM " + sTableName;
            DataTable dt1 = SkyDataCreateDT(sSQL);
            return dt1;
        }

        /// <summary>
        /// 【查询】查询选定栏目的下一级栏目
        /// </summary>
        /// <param name="sColumn">选定栏目</param>
        /// <returns></returns>
        public DataTable BasicGetWebColumnByPID(string sColumn)
        {
            // With an empty sColumn the top-level columns (Pid=0) are listed.
            if (sColumn == "")
            {
                // Top-level rows are returned without the order_1 sort that the else branch
                // applies.
                sSQL = "SELECT * FROM " + sTableName + "  WHERE Pid=0";
            }
            else
            {
                // A null sColumn is not equal to "", so it lands here and, through SkySqlText,
                // queries Pid = '' rather than the top level.
                sSQL = "SELECT * FROM " + @sTableName +
                "  WHERE Pid = '" + SkySqlText(sColumn) +
                "' order by order_1 ";
            }
            DataTable dt1 = SkyDataCreateDT(sSQL);
            return dt1;
        }
        /// <summary>
        /// 【编辑】编辑网站栏目表记录根据ID 
        /// </summary>
        /// <param name="sGet"></param>
        /// <param name="sUserID"></param>
        /// <returns></returns>
        public string BasicUpdateWebColumnByID(S_SkyWebColumn sGet, string sUserID)
        {
            string tR = string.Empty;
            bool bResult = false;
            string sql;

            // A null or empty iID means a new record, which is inserted. Otherwise the row with
            // that iID is updated.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sql = @"INSERT INTO " + sTableName + " SELECT * FROM  dbo.F_UpdateModeByObj('iID','" + sTableName + "') ";
                bResult = SkyDataUpDate(sql, sGet, true);
                if (bResult)
                {
                    tR = "ok";
                    SkyWriteLog(SkyWriteLog_FuncID.Web_column, SkyWriteLog_OprType.Add, "新增网站栏目记录", "", sUserID);
                }
                else
                {
                    tR = "添加失败!";
                }
            }
            else
            {
                sql = @"UPDATE " + @sTableName + "  SET  dbo.F_UpdateModeByObj('iID','" + sTableName + "')  WHERE iID='" + SkySqlText(sGet.iID) + "'";
                // Unlike the insert branch, no third argument is passed to SkyDataUpDate here.
                bResult = SkyDataUpDate(sql, sGet);
                if (bResult)
                {
                    //更新成功!
                    tR = "ok";
                    SkyWriteLog(SkyWriteLog_FuncID.Web_column, SkyWriteLog_OprType.Update, "更新网站栏目表记录", "", sGet.iID, "", sUserID);
                }
                else
                {
                    tR = "更新失败!";
                }
            }
            return tR;
        }


        public string BasicGetMenuEdit()
        {
            // Every node link in the generated tree points at this page.
            return BasicGetMenu("../WebColumn.aspx?sType=New");
        }

        /// <summary>
        /// 获取「aPage.js」构建区域左侧的树结构
        /// </summary>
        /// <returns></returns> 
        public string BasicGetMenu(string sTargetGo)
        {
            // Only top-level rows (Pid=0) are selected, in order_1 order, so this menu lists a
            // single level.
            string fSQL = "SELECT * FROM  " + @sTableName.ToString() + " where Pid=0 order by order_1 ";


            return BasicGetMenuPower(sTargetGo, fSQL);
        }
        /// <summary>
        /// sSQLIn is run exactly as given, with no quoting. Its rows must supply the columns iID,
        /// Pid, sName, iNum and iPN, because each one is read below.
        /// </summary>
        public string BasicGetMenuPower(string sTargetGo, string sSQLIn)
        {
            string tableName = @sTableName;//网站栏目表名称

            string fSQL = "";
            fSQL = sSQLIn;
            DataTable dt1 = SkyDataCreateDT(fSQL);
            string rString = string.Empty;
            int i;
            string ttString, sTitle, sParam, sStringN, sOpenMode, sIcon, sTarget, tResult;
            if (dt1.Rows.Count != 0)
            {
                rString = sT + @"<script language=""JavaScript"">" + sN;
                rString = rString + sT + @"   function stytree(pageTitle){" + sN;
                rString = rString + sT + @"     var  " + "tree0".ToString() + @" = new IWTree(); " + "tree0".ToString() + @".iconPath = '../../Resources/images';" + sN;

                ttString = string.Empty;
                for (i = 0; i <= dt1.Rows.Count - 1; i = i + 1)
                {
                    // Each row becomes one tree0.Add call. The first three arguments are iID, Pid
                    // and the JavaScript-encoded sName; iID and Pid are inserted without encoding.
                    ttString = sT + @"   tree0.Add('" + SkyTool_DBNull(dt1.Rows[i]["iID"]) + @"','" + SkyTool_DBNull(dt1.Rows[i]["Pid"]) + @"','";
                    ttString = ttString + HttpUtility.JavaScriptStringEncode(SkyTool_DBNull(dt1.Rows[i]["sName"])) + @"','";
                    sStringN = SkyTool_DBNull(dt1.Rows[i]["iNum"]);
                    if (sStringN.ToString() == "0")
                    {
                        sStringN = "";
                    }
                    sTarget = sTargetGo;
                    // The fourth argument is "&iPN=" plus the encoded iPN value. For example, an
                    // iPN of 5 gives '&iPN=5'.
                    sStringN = @"&iPN=" + HttpUtility.JavaScriptStringEncode(SkyTool_DBNull(dt1.Rows[i]["iPN"]));
                    ttString = ttString + sStringN + @"'";
                    sOpenMode = "1";
                    sIcon = "";
                    sParam = "";
                    sTitle = "";
                    if (sOpenMode.ToString() == "1")
                    {
                        // The text '+pageTitle+' closes the JavaScript string, so when the script
                        // runs, the pageTitle argument of stytree is spliced into each link URL.
                        ttString = ttString + sIcon + @",'" + sTarget + @"?iD=" + sParam + @"&pTitle='+pageTitle+'" + sTitle + @"',null,null,null,null);" + sN;
                    }
                    else
                    {
                        ttString = ttString + sIcon + @",'" + sTarget + @"?iD=" + sParam + @"&pTitle='+pageTitle+'" + sTitle + @"','_blank',null,null,null);" + sN;
                    }
                    rString += ttString;
                }
            }
            // showtree(0) is placed inside stytree, after all the Add calls, so the tree is drawn
            // only once every node is registered.
            rString = rString + sT + @"     showtree(0);" + sN;
            rString = rString + sT + @"   }";

            // The span with id tree0 is where the tree appears in the page. TreeMenu.js is
            // included before the inline script that uses IWTree.
            tResult = sT + @"<div class=""TreeNode""><font style='font-weight:bold;'> 设置子栏目</font><div class=""Node""><span id=tree0></span></div></div>" + sN;
            tResult = tResult + @"<DIV  align=center>" + sN;
            tResult = tResult + @"<SCRIPT charset=utf-8 src='../../Educatee/Resources/js/TreeMenu.js' type=text/javascript></SCRIPT>" + sN;
            tResult = tResult + rString + sN;
            // Calling stytree with document.title makes the current page title the pTitle value in
            // every node link.
            tResult = tResult + @"   stytree(document.title);" + sN;
            tResult = tResult + @"</SCRIPT>" + sN;
            tResult = tResult + @"</DIV>" + sN;
            return tResult;
        }

        public WebColumn()
        {
            sTableName = "web_Column";
            sSQL = string.Empty;
        }

        private static string SkySqlText(string sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }
    }
}
