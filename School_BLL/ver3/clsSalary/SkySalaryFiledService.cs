/*
 * Maintains salary field definitions in tblSalaryFiled and keeps a varchar(50) column of the same
 * name in the table each definition names. Adding, renaming and deleting first change the
 * definition row through res, then run ALTER TABLE on the target table. Text values are quoted
 * with SqlText and table or column names are bracketed with SqlName. SortGet reads the definitions
 * back and renders them as HTML table rows for a sortable list.
 */
using System;
using System.Data;
using System.Net;

using School_DAL;
using School_Entity;


namespace School_BLL.ver3.clsSalary
{
    public class SkySalaryFiledService : School_BLL.ver3.clsBasic.SkyBasicV3, IService<SkySalaryFiled>
    {
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Doubles each closing bracket so a name stays inside one [ ] identifier, for example a]b
        /// becomes [a]]b].
        /// </summary>
        private static string SqlName(string sValue)
        {
            return sValue == null ? null : sValue.Replace("]", "]]");
        }

        /// <summary>
        /// 获得列表
        /// </summary>
        public int GetList(SkySalaryFiled objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iReturn = 0;
            sSQL = @"SELECT ID,'" + objType.GetType().Name + @"' sTableName,sSFiledName,sTitle,sIsSystem,sFieldType,iDataLenth,sIsNull,sCodeTableName,ISNULL(iSort,0) iSort FROM [dbo].[tblSalaryFiled]";
            sSQL = @"SELECT ID,sSTableName,sSFiledName,sTitle,sIsSystem,sFieldType,iDataLenth,sIsNull,sCodeTableName,ISNULL(iSort,0) iSort FROM [dbo].[tblSalaryFiled]";
            // Field and table names are matched as substrings with LIKE, while sIsSystem must
            // match exactly. Each filter is skipped when its value is empty.
            if (objType.sSFiledName != "")
            {
                sSearch += " AND sSFiledName LIKE '%" + SqlText(objType.sSFiledName) + "%'";
            }

            if (objType.sIsSystem != "")
            {
                sSearch += " AND sIsSystem='" + SqlText(objType.sIsSystem) + "'";
            }

            if (objType.sSTableName != "")
            {
                sSearch += " AND sSTableName LIKE '%" + SqlText(objType.sSTableName) + "%'";
            }

            // ORDER BY has to be the last clause, so it is appended after all the filters.
            sSearch += " ORDER BY iSort ";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }
        /// <summary>
        /// 根据属性得到类实例
        /// </summary>
        /// <param name="entity">属性</param>		
        public SkySalaryFiled GetEntityByEntity(SkySalaryFiled entity)
        {
            // Delegates the lookup to res and casts the result to SkySalaryFiled. A null result
            // stays null.
            return (SkySalaryFiled)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// 根据属性得到类实例
        /// </summary>
        /// <param name="entity">属性</param>		
        public SkySalaryFiled GetEntityByEntitySQL(SkySalaryFiled entity)
        {
            return (SkySalaryFiled)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// 增加
        /// </summary>
        /// <param name="entity">属性</param>		
        public int AddByEntity(SkySalaryFiled entity)
        {
            int iReturn = 0;
            string sCheck = "";
            sSQL = @"SELECT ID FROM syscolumns where id=object_id(N'dbo." + SqlText(entity.sSTableName) + @"') AND OBJECTPROPERTY(id, N'IsUserTable') = 1 AND name='" + SqlText(entity.sSFiledName) + @"'";
            sCheck = res.ExecuteSQLScalar01(sSQL);
            // An empty scalar result means the check found nothing, so the definition row is
            // inserted. Any other result returns 1 and changes nothing.
            if (sCheck == "")
            {
                iReturn = res.AddByEntity(entity);
                sSQL = @"ALTER TABLE [" + SqlName(entity.sSTableName) + @"] ADD [" + SqlName(entity.sSFiledName) + @"] [varchar](50) NULL";
                // The column is added only when res.AddByEntity returns 0, so a failed insert
                // leaves the table unchanged.
                if (iReturn == 0)
                {
                    res.ExecuteSQL(sSQL);
                }
            }
            else
            {
                iReturn = 1;
            }
            return iReturn;
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">属性</param>		
        public int UpdateByEntity(SkySalaryFiled entity)
        {
            // Updates only the definition row and never touches the target table's columns.
            return res.UpdateByEntity(entity);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="entity">属性</param>		
        public int UpdateByEntity(SkySalaryFiled entity, string sOFiledName)
        {
            int iReturn = 0;
            string sCheck = "";
            // Same existence check as AddByEntity, with an extra condition that excludes the row
            // with the entity's own iID.
            sSQL = @"SELECT ID FROM sysobjects where id=object_id(N'dbo." + SqlText(entity.sSTableName) + @"') AND OBJECTPROPERTY(id, N'IsUserTable') = 1 AND name='" + SqlText(entity.sSFiledName) + @"' AND ID!='" + SqlText(entity.iID) + @"'";
            sCheck = res.ExecuteSQLScalar(sSQL);
            if (sCheck == "")
            {
                iReturn = res.UpdateByEntity(entity);
                //建立成功视图字段则改变（需要改数据库字段则改变）
                if (sOFiledName != entity.sSFiledName)
                {
                    if (iReturn == 0)
                    {
                        // The column is renamed, so its data stays.
                        sSQL = @"EXEC sp_rename N'" + SqlText(SqlName(entity.sSTableName) + "." + SqlName(sOFiledName)) + @"', N'" + SqlText(SqlName(entity.sSFiledName)) + @"', N'COLUMN'";
                        res.ExecuteSQL(sSQL);
                    }
                }
            }
            else
            {
                iReturn = 1;
            }
            return iReturn;
        }
        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="entity">属性</param>		
        public int DeleteByEntity(SkySalaryFiled entity)
        {
            int iReturn = 0;
            // Removes the definition row, then drops the column of the same name. The results of
            // both statements are ignored, and the method always returns 0.
            sSQL = @"DELETE FROM [dbo].[tblSalaryFiled] WHERE ID='" + SqlText(entity.iID) + "'";
            res.ExecuteSQL(sSQL);
            sSQL = @"ALTER TABLE [" + SqlName(entity.sSTableName) + "] DROP COLUMN [" + SqlName(entity.sSFiledName) + @"]";
            res.ExecuteSQL(sSQL);
            return iReturn;

        }
        //获得表字段
        /// <summary>
        /// 字段排序
        /// </summary>
        public string SortGet(string sTableName)
        {
            string sReturn = "";
            // Reads every field name and title defined for the given table. The result is
            // unordered because the query has no ORDER BY.
            sSQL = "SELECT sSFiledName colname,sTitle coltitle FROM tblSalaryFiled where  sSTableName='" + SqlText(sTableName) + "'";

            DataTable dTable = new DataTable();
            res.ExecuteSQL(sSQL, ref dTable);
            // Row template: {0} fills both the tr_ id and the first cell, which carries the
            // sortHandle class, and {1} fills the title cell.
            String lineInfo = "<tr id=\"tr_{0}\" isOriginally=\"true\" style=\"overflow:hidden;font-size:13px;\"><td class=\"sortHandle\" style=\"font-size:12px;color:Red;width:110px;border:1px solid #EEEEEE;\">{0}</td><td style=\"font-size:12px;color:Red;border:1px solid #EEEEEE;width:110px;\">{1}</td></tr>";
            string col_Name = "";
            string col_alias = "";

            string FormatStringByInfo2 = "";




            for (int i = 0; i < dTable.Rows.Count; i++)
            {
                // Both values are HTML-encoded before formatting, so a name such as a<b becomes
                // a&lt;b in the id and the cell. An empty table returns an empty string.
                col_Name = WebUtility.HtmlEncode(dTable.Rows[i]["colname"].ToString());
                col_alias = WebUtility.HtmlEncode(dTable.Rows[i]["coltitle"].ToString());

                FormatStringByInfo2 = string.Format(lineInfo, col_Name, col_alias);
                sReturn = sReturn + FormatStringByInfo2 + "\r\n";
            }
            return sReturn;
        }
    }
}
