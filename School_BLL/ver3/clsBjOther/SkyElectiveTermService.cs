/*
 * Serves elective-course term records. GetList builds a department-scoped, filtered paged query,
 * the entity methods pass records to DbTools, and StudentElectiveTerm reviews one course by
 * loading its term row, logging affected students and saving the new state. Caller values are
 * embedded in the SQL text after SqlText escaping, and each query-building method overwrites the
 * shared sSQL field.
 */
using System;
using System.Linq;
using School_DAL;
using School_Entity;
using System.Data;
using School_Tools;

namespace School_BLL.ver3.clsBjOther
{
    public class SkyElectiveTermService : IService<SkyElectiveTerm>
    {
        /// <summary>
        /// Data access object created by the constructor; every query and write in this class goes
        /// through it.
        /// </summary>
        public DbTools res;
        public string sSQL;
        public string sSearch;
        /// <summary>
        /// Joins each term row to two S_SkyDepart entries whose sSkyPreviousOraganization is '0'.
        /// Entry d matches the first two characters of orgNum, and entry p matches characters 3–6
        /// of both codes (SQL SUBSTRING is 1-based), so orgNum 'AB1234' is keyed by 'AB' and
        /// '1234'. Rows are limited to sElectiveType '0' and to orgNum values equal to a
        /// two-character prefix of a department tied to the user.
        /// </summary>
        public int GetList(SkyElectiveTerm objType, ref PaginationPage pPage)
        {
            int iState = 0;
            sSQL = @"select t.*, "
                + @"d.sOraganizationName as DepartName, "
                + @"p.sOraganizationName as PartName "
                + @"from dbo."+objType.GetType().Name+" t "
                + @"left join "
                + @"(select sOraganizationNum,sOraganizationName,sSkyPreviousOraganization from dbo.S_SkyDepart where sSkyPreviousOraganization='0') d "
                + @"on t.orgNum = substring(d.sOraganizationNum,1,2) "
                + @"left join "
                + @"(select sOraganizationNum,sOraganizationName,sSkyPreviousOraganization from dbo.S_SkyDepart where sSkyPreviousOraganization='0') p "
                + @"on substring(t.orgNum,3,4) = substring(p.sOraganizationNum,3,4) "
                + @"where t.orgNum in (select substring(sOraganizationNum,1,2) from dbo.S_SkyDepart where sUserID='{0}') and t.sElectiveType ='0' ";

            // Format runs before the filters are appended, so braces inside filter values are
            // never read as format items.
            sSQL = string.Format(sSQL, SqlText(objType.sUserID));
            sSearch = "";

            if (!string.IsNullOrEmpty(objType.sCourseName))
            {
                sSearch += @" and t.sCourseName='" + SqlText(objType.sCourseName) + @"'";
            }
            if (!string.IsNullOrEmpty(objType.iCourseSmallNum))
            {
                sSearch += @" and t.iCourseSmallNum='" + SqlText(objType.iCourseSmallNum) + @"'";
            }
            if (!string.IsNullOrEmpty(objType.iCourseBiglNum))
            {
                sSearch += @" and t.iCourseBiglNum='" + SqlText(objType.iCourseBiglNum) + @"'";
            }
            if (!string.IsNullOrEmpty(objType.iID)) {
                sSearch += @" and t.iID='" + SqlText(objType.iID) + @"' ";
            }
            sSearch += @" order by t.iMaxLimitNum desc";

            sSQL += sSearch;
            pPage.sSQL = sSQL;
            // The page object carries the final SQL, and PaginationPage's result code is returned
            // unchanged.
            iState = res.PaginationPage(sSQL, ref pPage);

            return iState;
        }

        //取得单个实体
        public SkyElectiveTerm GetEntityByEntity(SkyElectiveTerm entity)
        {
            return (SkyElectiveTerm)res.GetEntityByEntity(entity);
        }

        public SkyElectiveTerm GetEntityByEntitySQL(SkyElectiveTerm entity)
        {
            // Finds the term row for a course, skipping rows whose sCState is '3'.
            sSQL = "SELECT * FROM dbo.SkyElectiveTerm where sSkyDepartCourseID = '" + SqlText(entity.sSkyDepartCourseID) + "' and sCState != '3' ";

            return (SkyElectiveTerm)res.GetEntityByEntity(entity, sSQL);
        }

        //增加实体
        public int AddByEntity(SkyElectiveTerm entity)
        {
            return res.AddByEntity(entity);
        }

        //更新实体
        public int UpdateByEntity(SkyElectiveTerm entity)
        {
            return res.UpdateByEntity(entity);
        }

        //类别审核，废除班级
        public string StudentElectiveTerm(string sCourseName,string SkyDepartCourseID,int OprID)
        {
            // OprID 2 sets the course state to '2', logs each student selection in sState '0',
            // then sets sState '1' on every selection of that course. Any other OprID is stored as
            // the state and logs students in sState '3' without changing their selections. The
            // term row is updated last in both cases.
            string sMessage = "";
            SkyElectiveTerm elective = new SkyElectiveTerm();
            elective.sSkyDepartCourseID = SkyDepartCourseID;
            elective = GetEntityByEntitySQL(elective);

            // One log instance is reused for every student; only sUserID, sSkyTID and
            // sElectiveInfo change before each insert.
            var log = new SkyElectiveLog();
            if (OprID == 2) {
                elective.sCState = OprID.ToString();
                log.sElectiveMethod = "1";
                log.sElectiveType = "0";
                log.sSkyDepartCourseID = SkyDepartCourseID;
                log.sCourseName = sCourseName;
                sSQL = @"SELECT * from dbo.SkyStudentElective where sSkyDepartCourseID = '" + SqlText(SkyDepartCourseID) + @"' and sState='0' ";
                DataTable dt = new DataTable();
                res.ExecuteSQL(sSQL, ref dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    log.sUserID = res.UsToolsIsDBNull(dt.Rows[i]["sUserID"]);
                    log.sSkyTID = res.UsToolsIsDBNull(dt.Rows[i]["sSkyTID"]);
                    log.sElectiveInfo = "【"+ sCourseName +"】因为某些原因已经停办";
                    res.AddByEntity(log);
                }
                //删除学生选课
                sSQL = @"update SkyStudentElective set sState = '1' where sSkyDepartCourseID = '" + SqlText(SkyDepartCourseID) + @"' ";
                // Runs after the select, so the students are still found with sState '0' when
                // their logs are written.
                res.ExecuteSQL(sSQL);

                sMessage = "审核结果：停办" + sCourseName + "选修课";
                
            }
            else {
                elective.sCState = OprID.ToString();
                sMessage = "审核结果：通过" + sCourseName + "类别";
                
                log.sElectiveMethod = "1";
                log.sElectiveType = "0";
                log.sSkyDepartCourseID = SkyDepartCourseID;
                log.sCourseName = sCourseName;
                sSQL = @"SELECT * from dbo.SkyStudentElective where sSkyDepartCourseID = '" + SqlText(SkyDepartCourseID) + @"' and sState='3' ";
                DataTable dt = new DataTable();
                res.ExecuteSQL(sSQL, ref dt);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    log.sUserID = res.UsToolsIsDBNull(dt.Rows[i]["sUserID"]);
                    log.sSkyTID = res.UsToolsIsDBNull(dt.Rows[i]["sSkyTID"]);
                    log.sElectiveInfo = "【" + sCourseName + "】因为空名额不足一半,该选修课删除";
                    res.AddByEntity(log);
                }
            }

            res.UpdateByEntity(elective);

            return sMessage;
        }

        public SkyElectiveTermService()
        {
            res = new DbTools();
            sSQL = "";
            sSearch = "";
        }

        /// <summary>
        /// Doubles each single quote so a value stays inside its quoted SQL literal, e.g. a'b
        /// becomes a''b; null is returned as null and concatenates as nothing.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
