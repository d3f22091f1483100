/*
 * Builds paged SQL lists of transfer records and of students in a transfer, and passes
 * single-record get, add and update straight to res. The transfer list reads rows with iPageOP '1'
 * from the table named after the runtime type. It adds sSkyMyTypeName through a lookup in that
 * same table. The student overload lists students with iSOP '5' that have an open operation-log
 * entry. It adds department, class and course names, applies exact-match filters and sorts by
 * course then iClassIN.
 */
using System;
using System.Linq;
using School_DAL;
using School_Entity;
using School_BLL.ver3;
using School_Tools;

namespace School_BLL.ver3.clsBjOther
{
    public class SkyCourseTransferService : SkyBasicV3,IService<SkyCourseTransfer>
    {
        public int GetList(SkyCourseTransfer objType, ref PaginationPage pPage)
        {
            int iState = 0;
            // The subquery reads the same table under alias m, picking the row whose sCategoryName
            // is 'S_SkyMyType' and whose sCategoryCode equals the row's sSkyMyType.
            sSQL = @"Select * "
                  + @",(SELECT sCategoryName FROM dbo."+objType.GetType().Name+" m WHERE m.sCategoryCode = a.sSkyMyType and m.sCategoryName = 'S_SkyMyType') as sSkyMyTypeName "
                  + @" from dbo." + objType.GetType().Name + " a ";

            // No field of objType is applied; only the iPageOP '1' condition filters the rows.
            sSearch = @" where a.iPageOP = '1' ";
            sSQL += sSearch;
            
            iState = res.PaginationPage(sSQL, ref pPage);

            return iState;
        }

        //取得单个实体
        public SkyCourseTransfer GetEntityByEntity(SkyCourseTransfer entity)
        {
            return (SkyCourseTransfer)res.GetEntityByEntity(entity);
        }

        //增加实体
        public int AddByEntity(SkyCourseTransfer entity)
        {
            return res.AddByEntity(entity);
        }

        //更新实体
        public int UpdateByEntity(SkyCourseTransfer entity)
        {
            return res.UpdateByEntity(entity);
        }

        //查询学生--学生异动的时候调用
        public int GetList(S_SkyStudent objType, ref PaginationPage pPage)
        {
            int iState = 0;
            sSQL = @"Select *, "
                + @"(select  sOraganizationName from dbo.S_SkyDepart min where min.sOraganizationNum = a.sSkyDID ) as DepartName,b.sSkyTName as ClassName,"
                + @"(select sCodeName from dbo.S_SkyCurriculum sc where sc.sCodeClass = a.sSkyCID) as CourseName "
                + @"from dbo."+objType.GetType().Name+" a Left Join dbo.S_SkyTeacher b on a.sSkyTID = b.sSkyTWorkID ";

            // EXISTS holds when the student has at least one S_SkyOPLog row with sState '0' whose
            // sSAdd1 equals their sUserID. The MAX value itself is never compared.
            sSQL += @" where a.iSOP = '5' "
                + @" and exists ( "
                + @" select MAX(fi.sSkyOPType + fi.sSkyOPLogID) from dbo.S_SkyOPLog fi where fi.sSAdd1 = a.sUserID and sState = '0'  "
                + @" group by sSAdd1,sSAdd2,sSAdd3,sSAdd4 ) "
                ;
            sSearch = "";

            // Each filter is an exact match on the student row, unlike the substring filters in
            // the other student list.
            if (objType.sSkyDID != "")
            {
                sSearch += @" and a.sSkyDID = '" + SqlText(objType.sSkyDID) + @"' ";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += @" and a.sSkyPID = '" + SqlText(objType.sSkyPID) + @"' ";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += @" and a.sSkyCID = '" + SqlText(objType.sSkyCID) + @"' ";
            }
            if (objType.sSAdd1 != "")
            {
                sSearch += @" and a.sSAdd1 = '" + SqlText(objType.sSAdd1) + @"' ";
            }
            if (objType.sUserID != "")
            {
                sSearch += @" and a.sUserID = '" + SqlText(objType.sUserID) + @"' ";
            }
            if (objType.sSAdd2 != "")
            {
                sSearch += @" and a.sSAdd2 = '" + SqlText(objType.sSAdd2) + @"' ";
            }
            if (objType.sSAdd3 != "")
            {
                sSearch += @" and a.sSAdd3 = '" + SqlText(objType.sSAdd3) + @"' ";
            }
            if (objType.sSAdd4 != "")
            {
                sSearch += @" and a.sSAdd4 = '" + SqlText(objType.sSAdd4) + @"' ";
            }
            // ISNULL sorts a null sSkyCID as course 0, and convert compares course IDs
            // numerically, so "10" sorts after "9". A non-numeric sSkyCID makes SQL Server raise a
            // conversion error.
            sSearch += @" order by convert(int,ISNULL(a.sSkyCID,0)),a.iClassIN ";

            sSQL += sSearch;
            iState = res.PaginationPage(sSQL, ref pPage);

            return iState;
        }

        /// <summary>
        /// Doubles single quotes so a value stays inside its literal; null stays null.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
