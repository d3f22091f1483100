/*
 * Pages, reads, adds and updates teacher salary rows whose column list comes from a configured
 * template table rather than being fixed in code. getTableStructure joins the named table to
 * Config_ImportTbFiled, and getTableSQL turns the returned sFiledName values into a SELECT list.
 * Both GetList overloads and getDataTable start from that SELECT before adding filters or an iID
 * condition. The inherited sSQL and sSearch strings carry the query between steps, and
 * getTableStructure overwrites sSQL each time it runs.
 */
using School_DAL;
using School_Entity;
using School_Tools;
using System;
using System.Data;

namespace School_BLL.ver3.clsSalary
{
    /// <summary>
    /// 教职工教师工资表服务
    /// </summary>
    public class SkySalaryTeacherService : SkyBasicV3, IService<SkySalaryTeacher>
    {
        /// <summary>
        /// The query text is assigned several times. Only the last assignment is kept and extended:
        /// the SELECT from getTableSQL, which is given objType.iID as the table name.
        /// </summary>
        public int GetList(SkySalaryTeacher objType, ref PaginationPage pPage)
        {
            int o = 0;
            sSQL = @"
SELECT {Service1}.* FROM {Service2} AS {Service1} ".Replace("{Service1}", DbTools.Tbfirst).Replace("{Service2}", this.GetType().Name);
            sSQL = @" 
WHERE 1 = 1 ";






            sSQL = @"
SELECT FORMAT({Service1}.dTime, 'yyyy 年') AS sYear, 
     FORMAT({Service1}.dTime, 'yyyy') AS sYearVal, 
	FORMAT({Service1}.dTime, 'MM 月') AS sMonth,
	FORMAT({Service1}.dTime, 'MM') AS sMonthVal
	-- ,{Service1}.*     
    FROM dbo.Salary_Teacher AS {Service1} 

WHERE 1 = 1";

            sSQL = getTableSQL(objType.iID, true) + " WHERE 1 = 1 ";
            sSearch = "";
            // Year and month are matched by formatting dTime as text, so s年 must be four digits
            // and s月 two; month "03" matches and "3" does not. Null and empty fields are skipped.
            if (!string.IsNullOrEmpty(objType.s年))
            {
                sSearch += @" AND FORMAT({Service1}.dTime, 'yyyy') = @s年 ";
            }
            if (!string.IsNullOrEmpty(objType.s月))
            {
                sSearch += @" AND FORMAT({Service1}.dTime, 'MM') = @s月 ";
            }
            if (!string.IsNullOrEmpty(objType.s用户编号))
            {
                sSearch += @" AND {Service1}.s用户编号 = @s用户编号 ";
            }
            if (!string.IsNullOrEmpty(objType.s姓名))
            {
                sSearch += @" AND {Service1}.s姓名 = @s姓名 ";
            }
            // Rows are sorted by dTime, oldest first.
            sSearch += @" ORDER BY dTime ";
            sSQL += sSearch.Replace("{Service1}", DbTools.Tbfirst);

            o = res.PaginationPage(sSQL, ref pPage);
            return o;
        }



        public SkySalaryTeacher GetEntityByEntity(SkySalaryTeacher entity)
        {
            return (SkySalaryTeacher)res.GetEntityByEntity(entity);
        }

        public SkySalaryTeacher GetEntityByEntitySQL(SkySalaryTeacher entity)
        {
            return (SkySalaryTeacher)res.GetEntityByEntity(entity);
        }
        public int AddByEntity(SkySalaryTeacher entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkySalaryTeacher entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// 获取表结构的列表 
        /// </summary>
        /// <param name="sTName"></param>
        /// <returns></returns>
        public string getTableSQL(string sTName, bool B)
        {
            // Lists every sFiledName the template returns, joined by a comma and a line break. For
            // example, s姓名 and s工资 give "SELECT s姓名,\r\ns工资 FROM [Salary_Teacher] AS " and
            // the DbTools.Tbfirst alias, and the trailing space lets callers append a WHERE clause
            // directly. Field names are inserted as they are, without quoting. The local sSQL hides
            // the inherited member, so the inherited sSQL is left as getTableStructure set it.
            string sSQl =  "";
            DataTable dt = getTableStructure(sTName, B);
            string sSQL = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                sSQL =sSQL + dt.Rows[i]["sFiledName"].ToString() + ",\r\n";
            }
            // Trim removes separator characters from both ends, so the last ",\r\n" goes. With no
            // template rows the list is empty and the text reads "SELECT  FROM ...".
            sSQL = sSQL.Trim(",\r\n".ToCharArray());
            sSQl = @"SELECT " + sSQL  + @" FROM " + QuoteTableName(sTName) + " AS " + DbTools.Tbfirst + " ";
            return sSQl;
        }
        /// <summary>
        /// 获取 模板表结构
        /// </summary>
        /// <param name="sTName">表名</param>
        /// <returns></returns>
        public DataTable getTableStructure(string sTName,bool isList)
        {
            // With isList true, returns every column of the template table plus sCName and
            // sFiledName. With false, returns only iId, sFiledName, sCName and iIDTableConfig from
            // the field configuration. Both forms join on tbf.sRecordState = iIDTableConfig and sort by
            // sFiledName, so getTableSQL lists columns in field-name order.
            DataTable dt = new DataTable();
            sTName = QuoteTableName(sTName);
            if (isList)
            {
                sSQL = @"
SELECT tbf.*, ImpTf.sCName, ImpTf.sFiledName
    FROM " + sTName + @"  AS tbf 
    LEFT JOIN Config_ImportTbFiled AS ImpTf ON tbf.sRecordState= ImpTf.iIDTableConfig
    
    WHERE 1 = 1
    ORDER BY ImpTf.sFiledName
    ";
            }
            else
            {
                sSQL = @"
SELECT ImpTf.iId, ImpTf.sFiledName, ImpTf.sCName, ImpTf.iIDTableConfig
    FROM " + sTName + @"  AS tbf 
    LEFT JOIN Config_ImportTbFiled AS ImpTf ON tbf.sRecordState= ImpTf.iIDTableConfig
    
    WHERE 1 = 1
    ORDER BY ImpTf.sFiledName
    ";
            }

            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// Uses the same bracket-quoting as the import log service: each dot-separated part ends up
        /// in brackets, with inner closing brackets doubled.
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
        /// 获取表数据和列信息
        /// </summary>
        /// <param name="sTName"></param>
        /// <param name="sID"></param>
        /// <param name="dtFiled"></param>
        /// <returns></returns>
        public DataTable getDataTable(string sTName,string sID, ref DataTable dtFiled)
        {
            DataTable dt = new DataTable();
            sSQL = getTableSQL(sTName,false);
            long lID;
            // A non-numeric sID leaves lID at 0, so "abc" gives "WHERE  iID = 0". Only the parsed
            // number enters the SQL text.
            long.TryParse(sID, out lID);
            sSQL = sSQL+ @" WHERE  iID = " + lID;
            res.ExecuteSQL(sSQL, ref dt);
            // The field structure is fetched after the data query with isList false, which gives
            // just the field configuration columns.
            dtFiled = getTableStructure(sTName,false);
            return dt;
        }

        /// <summary>
        /// GetList(objType.iID, ref pPage, ref dtFiled);
        /// </summary>
        /// <param name="objType"></param>
        /// <param name="pPage"></param>
        /// <param name="dtFiled"></param>
        /// <returns></returns>
        public int GetList(SkySalaryTeacher objType, ref PaginationPage pPage, ref DataTable dtFiled)
        {
            // The field list is loaded with isList true before the query is built, and is returned
            // to the caller in dtFiled.
            dtFiled = getTableStructure(objType.iID, true);
            int o = 0;
            sSQL = @"
SELECT {Service1}.* FROM {Service2} AS {Service1} ".Replace("{Service1}", DbTools.Tbfirst).Replace("{Service2}", this.GetType().Name);
            sSQL = @" 
WHERE 1 = 1 ";






            sSQL = @"
SELECT FORMAT({Service1}.dTime, 'yyyy 年') AS sYear, 
     FORMAT({Service1}.dTime, 'yyyy') AS sYearVal, 
	FORMAT({Service1}.dTime, 'MM 月') AS sMonth,
	FORMAT({Service1}.dTime, 'MM') AS sMonthVal
	-- ,{Service1}.*     
    FROM dbo.Salary_Teacher AS {Service1} 

WHERE 1 = 1";

            sSQL = getTableSQL(objType.iID, true) + " WHERE 1 = 1 ";
            sSearch = "";
            // Unlike the two-argument overload, year and month are compared with the stored s年 and
            // s月 columns rather than a formatted dTime. IsNullOrEmpty skips both null and empty
            // fields.
            if (!(string.IsNullOrEmpty(objType.s年)))
            {
                sSearch += @" AND {Service1}.s年 = @s年 ";
            }
            if (!(string.IsNullOrEmpty(objType.s月)))
            {
                sSearch += @" AND {Service1}.s月 = @s月 ";
            }
            if (!(string.IsNullOrEmpty(objType.s用户编号)))
            {
                sSearch += @" AND {Service1}.s用户编号 = @s用户编号 ";
            }
            if (!(string.IsNullOrEmpty(objType.s姓名)))
            {
                sSearch += @" AND {Service1}.s姓名 = @s姓名 ";
            }
            if (!(string.IsNullOrEmpty(objType.s备注)))
            {
                sSearch += @" AND {Service1}.s备注 = @s备注 ";
            }
            // Rows are sorted by s用户编号.
            sSearch += @" ORDER BY s用户编号 ";
            sSQL += sSearch.Replace("{Service1}", DbTools.Tbfirst);


            // The finished SQL is kept on the page object alongside the paging result.
            pPage.sSQL = sSQL;
            o = res.PaginationPage(sSQL, ref pPage);
            return o;
        }


    }
}
