/*
 * Pages, reads and saves exam papers through the inherited res helper. The list and single-row
 * queries add sPTName, which is the exam type name looked up per row by sTID equal to sPType.
 */
using System;
using System.Linq;
using School_Entity;
using System.Data.SqlClient;
using School_DAL;

namespace School_BLL.ver3.clsExam
{
    public class SkyExamPaperService : SkyBasicV3, IService<SkyExamPaper>
    {
        public int GetList(SkyExamPaper objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            // SQL Server allows ORDER BY inside a derived table only together with TOP, and TOP
            // ... PERCENT satisfies that without a fixed row count.
            sSQL = "select top 99.99999999999999999 PERCENT *,(select sTName from Sky_ExamType where sTID =sPType) as sPTName from Sky_ExamPaper where 1=1";
            if (objType.sPName != "")
            {
                sSearch = sSearch + " and sPName like '%" + ("" + objType.sPName).Replace("'", "''") + "%'";
            }
            if (objType.sPInfo != "")
            {
                sSearch = sSearch + " and sPInfo like '%" + ("" + objType.sPInfo).Replace("'", "''") + "%'";
            }
            // Type and category filters use exact equality, while name and info filters match
            // substrings.
            if (objType.sPType != "")
            {
                sSearch = sSearch + " and sPType = '" + ("" + objType.sPType).Replace("'", "''") + "'";
            }
            if (objType.sPCType != "")
            {
                sSearch = sSearch + " and sPCType = '" + ("" + objType.sPCType).Replace("'", "''") + "'";
            }
            sSearch = sSearch + " Order by creationTime Desc";
            sSQL = sSQL + sSearch;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }

        public SkyExamPaper GetEntityByEntity(SkyExamPaper entity)
        {
            return (SkyExamPaper)res.GetEntityByEntity(entity);
        }

        public SkyExamPaper GetEntityByEntitySQL(SkyExamPaper entity)
        {
            // sEPID is escaped and quoted, and the custom query is passed to res so the result
            // carries sPTName.
            sSQL = "select *,(select sTName from Sky_ExamType where sTID = sPType) as sPTName from Sky_ExamPaper where sEPID ='" + ("" + entity.sEPID).Replace("'", "''") + "'";
            return (SkyExamPaper)res.GetEntityByEntity(entity, sSQL);
        }

        public int AddByEntity(SkyExamPaper entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyExamPaper entity)
        {
            return res.UpdateByEntity(entity);
        }
    }
}
