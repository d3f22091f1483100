/*
 * Serves elective-course enrolment records and runs a student's elective sign-up. GetList builds
 * filter clauses into sSearch and passes them with pPage to res.PaginationPage, and the entity
 * methods forward to the same DbTools instance the constructor creates. StudentElective runs a
 * seat-and-enrolment count and checks the sign-up window when the call is not system-made. It then
 * writes exactly one SkyElectiveLog per call and returns the message it logged.
 */
using School_Entity;
using School_Tools;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;

namespace School_BLL.ver3.clsBjOther
{
    /// <summary>
    ///选修课-选修记录
    /// </summary>
    public class SkyElectiveStudentService : IService<SkyElectiveStudent>
    {
         /// <summary>
         /// Created once per service instance; every query and log insert of this object goes
         /// through it.
         /// </summary>
         public DbTools res;
        public string sSQL;
        public string sSearch;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyElectiveStudentService()
        {
            res = new DbTools();
            this.sSQL = "";
            this.sSearch = "";
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyElectiveStudent objType, ref PaginationPage pPage)
        {
            int iResult = 0;
            //条件分页SQL获得
            this.sSQL = "select {0} from " + objType.GetType().Name + " where 1=1 ";
            this.sSQL = @"";
            this.sSearch = "";

            if (objType.sSkyTID != "")
            {
                // This is an exact match on sSkyTID, whereas sSkyNote and sSkyDepartCourseID below
                // are contains matches.
                this.sSearch += @" and sSkyTID = '" + SqlText(objType.sSkyTID) + "' ";
            }
            if (objType.sSkyNote != "")
            {
                sSearch += @" and sSkyNote like '%" + SqlText(objType.sSkyNote) + "%'";
            }
            if (objType.sUserID != "")
            {
                sSearch += @" and sUserID = '" + SqlText(objType.sUserID) + "' ";
            }
            if (objType.sCreateBy != "")
            {
                sSearch += @" and sCreateBy = '" + SqlText(objType.sCreateBy) + "' ";
            }

            if (!string.IsNullOrEmpty(objType.sSkyDepartCourseID))
            {
                sSearch += @" and sSkyDepartCourseID like '%" + SqlText(objType.sSkyDepartCourseID) + "%'";
            }

            if (objType.iIsDel != "")
            {
                sSearch += @" and iIsDel = '" + SqlText(objType.iIsDel) + "' ";
            }

            // The order clause is appended last so that it follows every filter clause.
            sSearch += @" order by sSkyDepartCourseID ";

            this.sSQL = this.sSQL + sSearch;

            pPage.sSQL = sSQL;

            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyElectiveStudent GetEntityByEntity(SkyElectiveStudent entity)
        {
            return (SkyElectiveStudent)res.GetEntityByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyElectiveStudent GetEntityByEntitySQL(SkyElectiveStudent entity)
        {
            return (SkyElectiveStudent)res.GetEntityByEntity(entity);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyElectiveStudent entity)
        {
            return res.AddByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyElectiveStudent entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// 学生选修
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string StudentElective(string sSkyTID, string sCourseName,string SkyDepartCourseID, string sUserID, int OprID,int IsSystem,S_SkyConfigXML configXML)
        {
            string sResult = "";

            string msg = "";
            // Counts this user's non-deleted rows for the course, but the outer WHERE is true only
            // while the course's non-deleted rows number fewer than SkyDepartCourse.CourseNum. For
            // example, CourseNum 30 with 30 active rows makes the count 0, whatever the user
            // holds.
            sSQL = @" select count(*) from SkyElectiveStudent  where SkyElectiveStudent.iIsDel='0' and SkyElectiveStudent.sSkyDepartCourseID = '{0}' and sUserID='{1}' and 
                                            (select count(*) from SkyElectiveStudent as s2 where s2.sSkyDepartCourseID ='{0}' AND s2.iIsDel='0' ) < ( select CourseNum from SkyDepartCourse where SkyDepartCourseID ='{0}')";

            // {0} takes the escaped course id and {1} the escaped user id; doubling the quotes
            // keeps each value inside its literal.
            sSQL = string.Format(sSQL, SqlText(SkyDepartCourseID), SqlText(sUserID),OprID.ToString());

            sResult = (string)res.ExecuteSQLScalar(sSQL);

            // The log is filled before any branch so that both exit paths below store the same
            // identifying fields.
            SkyElectiveLog log = new SkyElectiveLog();
            // OprID is stored as the method and IsSystem as the type, both as their decimal text.
            log.sElectiveMethod = OprID.ToString();
            log.sElectiveType = IsSystem.ToString();
            log.sUserID = sUserID;
            log.sSkyDepartCourseID = SkyDepartCourseID;
            log.sSkyTID = sSkyTID;
            log.sCourseName = sCourseName;

            // The message opens with the course name in angle brackets; OprID 0 picks the
            // not-exists text and any other value the already-chosen text.
            if(OprID==0)
            {
                msg = "<" + sCourseName + ">课程号,不存在";
                
            }else
            {
                msg = "<" + sCourseName + ">课程号,已经被你选择";
            }

            // Only a call with IsSystem 0 is held to the configured sign-up window; any other
            // value skips the check.
            if (IsSystem == 0)
            {
                // Convert.ToDateTime parses with the current culture and throws on text it cannot
                // read.
                DateTime dtBegin = Convert.ToDateTime(configXML.sElectiveBeginDate);
                DateTime dtEnd = Convert.ToDateTime(configXML.sElectiveEndDate);

                // Both ends are inclusive, and DateTime.Now is read separately for each
                // comparison.
                if ((dtBegin <= DateTime.Now) && (dtEnd >= DateTime.Now))
                {

                }
                else
                {
                    msg += "|不在选修时间!";

                    log.sElectiveInfo = msg;

                    // An out-of-window attempt is still logged before returning, and the count
                    // result is not used.
                    res.AddByEntity(log);

                    return msg;
                }
            }


            // The count is matched as text: "0" adds the full note, "1" the waiting note and "2"
            // the already-chosen note, while any other value adds nothing.
            if (sResult == "0")
            {
                msg += "(已经被选满)";
            }else if(sResult=="1")
            {
                msg += "(等待提交...)";
            }else if(sResult=="2")
            {
                msg += "(你的课已经选择,可以删除后再选择)";
            }

            log.sElectiveInfo = msg;

            // Every attempt that reaches this point is logged with the final message, which is
            // also the return value.
            res.AddByEntity(log);

            return msg;
        }

        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
