/*
 * Pages, reads, adds and updates salary import log records, and prepares spreadsheet data for
 * import by lining it up with a template table's field list. GetList builds a filtered query in
 * the inherited sSQL and sSearch strings and hands it to res.PaginationPage, while the entity
 * methods pass straight through to res. getCheckDataExcel first loads the template through
 * getTableStructure, then reads the sheet through getExcelData, and copies only the columns the
 * template names into a new table.
 */
using School_DAL;
using School_Entity;
using School_Tools;
using System;
using System.Data;

namespace School_BLL.ver3.clsSalary
{
    /// <summary>
    /// 工资导入跟踪服务
    /// </summary>
    public class SkySalaryImgLogService : SkyBasicV3, IService<SkySalaryImgLog>
    {
        /// <summary>
        /// A filter is added only for a field that is not the empty string. Because the checks
        /// compare with "" rather than testing for null, a null field still adds its condition with
        /// its named parameter.
        /// </summary>
        public int GetList(SkySalaryImgLog objType, ref PaginationPage pPage)
        {
            int o = 0;
            sSQL = @"
SELECT {Service1}. *, sysLog.sUserName AS sCreateUserName FROM {Service2} AS {Service1}
LEFT JOIN sys_User AS sysLog ON {Service1}.sCreateUserID = sysLog.iID ".Replace("{Service1}", DbTools.Tbfirst).Replace("{Service2}", this.GetType().Name);
            sSQL += @" 
WHERE 1 = 1 ";
            sSearch = "";
            if (objType.sImpInfo != "")
            {
                sSearch += @" AND " + DbTools.Tbfirst + @".sImpInfo = @sImpInfo ";
            }
            if (objType.sSTableName != "")
                if (objType.sSTableName != "")
                {
                    sSearch += @" AND " + DbTools.Tbfirst + @".sSTableName = @sSTableName ";
                }
            if (objType.sOprType != "")
            {
                sSearch += @" AND " + DbTools.Tbfirst + @".sOprType = @sOprType ";
            }
            // Newest log entries come first.
            sSearch += @" ORDER BY dCreateTime DESC ";
            sSQL += sSearch;
            // The finished SQL is also kept on the page object, so the caller can reuse the same
            // query text.
            pPage.sSQL = sSQL;
            o = res.PaginationPage(sSQL, ref pPage);
            return o;
        }



        public SkySalaryImgLog GetEntityByEntity(SkySalaryImgLog entity)
        {
            return (SkySalaryImgLog)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// Passes no SQL of its own, so it gives the same result as GetEntityByEntity.
        /// </summary>
        public SkySalaryImgLog GetEntityByEntitySQL(SkySalaryImgLog entity)
        {
            return (SkySalaryImgLog)res.GetEntityByEntity(entity);
        }
        public int AddByEntity(SkySalaryImgLog entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkySalaryImgLog entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// 获取 模板表结构
        /// </summary>
        /// <param name="sTName">表名</param>
        /// <returns></returns>
        public DataTable getTableStructure(string sTName)
        {
            DataTable dt = new DataTable();
            // The table name is bracket-quoted before it is pasted into the SQL text.
            sTName = QuoteTableName(sTName);
            // Both joins are LEFT joins, so every row of the named table is returned even when no
            // field configuration or code entry matches; the joined columns are then DBNull.
            sSQL = @"
SELECT tbf.*, cod.iID AS 'iIDCode_Details'
    FROM "   + sTName + @"  AS tbf 
    LEFT JOIN Config_ImportTbFiled AS filed ON tbf.iId = filed.iIDTableConfig
    LEFT JOIN Code_Details AS cod ON filed.sFiledName = cod.sValue AND cod.iIDMsterCode = 1214
    WHERE 1 = 1
    ORDER BY cod.iSortNumber
    ";
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// Splits on dots and wraps each part in brackets, unwrapping an already bracketed part
        /// first and doubling any inner closing bracket. For example, "dbo.Salary_Teacher" becomes
        /// "[dbo].[Salary_Teacher]", "[a]]b]" stays "[a]]b]", and null or "" gives "[]".
        /// </summary>
        private static string QuoteTableName(string sTName)
        {
            string[] parts = (sTName ?? "").Split('.');
            for (int i = 0; i < parts.Length; i++)
            {
                string part = parts[i].Trim();
                if (part.Length >= 2 && part.StartsWith("[") && part.EndsWith("]"))
                {
                    part = part.Substring(1, part.Length - 2).Replace("]]", "]");
                }
                parts[i] = "[" + part.Replace("]", "]]") + "]";
            }
            return string.Join(".", parts);
        }

        /// <summary>
        /// 根据表结构，读取Excel数据
        /// </summary>
        /// <param name="sExcelPath"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int getExcelData(string sExcelPath, ref DataTable dt)
        {
            SkyTools skyTools = new SkyTools();
            // Always reads the sheet named Sheet1; other sheets in the workbook are not read.
            string sTableName = ".[Sheet1$]";
            dt = skyTools.DataSkyDataCreateExcelDT(sTableName, sExcelPath);
            // Returns 0 when the sheet has at least one data row and 1 when it has none, and
            // getCheckDataExcel passes this on as its own result.
            if (dt.Rows.Count > 0)
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// 获取Excel导入数据列，并检查数据列与模板数据列
        /// </summary>
        /// <param name="sTName"></param>
        /// <param name="sExcelPath"></param>
        /// <param name="dt"></param>
        /// <param name="dtFiled"></param>
        /// <returns></returns>
        public int getCheckDataExcel(string sTName, string sExcelPath, ref DataTable dt, ref DataTable dtFiled)
        {

            // dtFiled is filled whatever the spreadsheet holds, so callers get the template fields
            // even when the result is 1.
            dtFiled = getTableStructure(sTName);
            DataTable dtRead = new DataTable();
            DataTable dtResult = new DataTable();
            int i = getExcelData(sExcelPath, ref dtRead);
            if (i == 0)
            {
                string sValue = "";
                // Adds one string column per template field, named by sFiledName. A repeated field
                // name makes Columns.Add throw, and that exception is not caught here.
                for (int col = 0; col < dtFiled.Rows.Count; col++)
                {
                    sValue = res.UsToolsIsDBNull(dtFiled.Rows[col]["sFiledName"]);
                    DataColumn dcColumn = new DataColumn(sValue, typeof(string));
                    dtResult.Columns.Add(dcColumn);
                }
                for (int row = 0; row < dtRead.Rows.Count; row++)
                {
                    DataRow dr = dtRead.Rows[row];
                    DataRow drNew = dtResult.NewRow();
                    // Copies values by column name. A spreadsheet column the template does not
                    // name throws on assignment and is skipped, and a template column missing from
                    // the sheet stays DBNull. For example, template fields s姓名 and s工资 with sheet
                    // columns s姓名 and Extra keep s姓名, leave s工资 empty and drop Extra.
                    for (int col = 0; col < dtRead.Columns.Count; col++)
                    {
                        sValue = dtRead.Columns[col].ColumnName;
                        try
                        {
                            drNew[sValue] = dr[sValue];
                        }
                        catch (Exception)
                        {
                        }
                    }
                    dtResult.Rows.Add(drNew);
                }
            }
            // When the sheet is empty, dt is a table with no columns and no rows.
            dt = dtResult;
            return i;

        }
    }
}
