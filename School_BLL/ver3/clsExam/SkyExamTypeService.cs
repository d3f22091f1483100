/*
 * Pages exam types from the table named after the entity's runtime type. Each non-empty name or
 * info field adds a quote-escaped LIKE filter, and the newest rows come first.
 */
using System;
using System.Linq;
using School_Entity;
using System.Data.SqlClient;
using School_DAL;

namespace School_BLL.ver3.clsExam
{
    public class SkyExamTypeService : SkyBasicV3, IService<SkyExamType>
    {
        public int GetList(SkyExamType objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iRet = 0;
            // The table name is objType's class name, so the entity class name has to match the
            // table.
            sSQL = "select * from " + objType.GetType().Name + " where 1=1";
            if (objType.sTName != "")
            {
                sSearch = sSearch + " and sTName like '%" + ("" + objType.sTName).Replace("'", "''") + "%'";
            }
            if (objType.sTInfo != "")
            {
                sSearch = sSearch + " and sTInfo like '%" + ("" + objType.sTInfo).Replace("'", "''") + "%'";
            }
            sSearch = sSearch + " Order by creationTime Desc";
            sSQL = sSQL + sSearch;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
    }
}
