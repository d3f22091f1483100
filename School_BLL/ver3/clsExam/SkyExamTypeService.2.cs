/*
 * Builds a filtered, newest-first query over the table named after objType's runtime type and
 * hands it to res.PaginationPage, which receives pPage by reference and whose return value is
 * passed back. Text filters are wrapped in LIKE '%…%' after EscapeSqlLiteral doubles single
 * quotes.
 */
using School_Entity;
using System;
using System.Runtime.CompilerServices;

namespace School_BLL.ver3.clsExam
{
    public class SkyExamTypeService : SkyBasicV3, IService<SkyExamType>
    {
        // 获得分页列表
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyExamType objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;
            // 组合SQL语句
            this.sSQL = "Select * From " + objType.GetType().Name + " WHERE 1=1 ";
            // 条件查询
            if (objType.sTName != "")
            {
                // A null sTName passes the != "" test, EscapeSqlLiteral returns null, and the null
                // concatenates as empty, giving LIKE '%%'. Any % or _ in the input still acts as a
                // wildcard.
                this.sSearch = this.sSearch + " And sTName LIKE '%" + EscapeSqlLiteral(objType.sTName) + "%' ";
            }
            if (objType.sTInfo != "")
            {
                this.sSearch = this.sSearch + " And sTInfo LIKE '%" + EscapeSqlLiteral(objType.sTInfo) + "%' ";
            }
            this.sSearch += " ORDER BY iID DESC";
            this.sSQL += this.sSearch;
            iResult = this.res.PaginationPage(this.sSQL, ref pPage);
            return iResult;
        }

        private static string EscapeSqlLiteral(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
