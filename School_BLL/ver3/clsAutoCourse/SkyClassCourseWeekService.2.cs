/*
 * Builds paged, filtered queries over course-week rows and over student rows, and looks up one
 * week ID by department course ID. Each GetList resets the inherited sSQL and sSearch fields, adds
 * an AND clause for each filter field that is not the empty string, adds an ORDER BY, and passes
 * the text to res.PaginationPage, which fills pPage by reference. Single quotes in user values are
 * doubled by SqlText before they go into the SQL. Add, update and lookup by entity go straight to
 * res. Because sSQL and sSearch are instance fields that each query overwrites, calls on one
 * instance must not overlap.
 */
using System;
using School_Entity;
using School_Tools;
using School_DAL;
using System.Data;

namespace School_BLL.ver3.clsAutoCourse
{
    public class SkyClassCourseWeekService : SkyBasicV3, IService<SkyClassCourseWeek>
    {
        public int GetList(SkyClassCourseWeek objType, ref PaginationPage pPage)
        {
            int iRes = 0;
            // The base text is empty and the filters begin with AND, so PaginationPage must build
            // the SELECT around them; the ORDER BY comes last.
            sSQL = "";
            sSearch = "";

            // A null field passes this test. SqlText returns the null, which concatenates as empty
            // text, so the clause becomes sSkyDepartCourseID=''.
            if (objType.sSkyDepartCourseID != "")
            {
                // Exact match after quote doubling. For example, A'1 is written as 'A''1'.
                sSearch += "AND sSkyDepartCourseID='" + SqlText(objType.sSkyDepartCourseID) + "' ";
            }
            if (objType.sRoomName != "")
            {
                // Substring match. For example, Lab gives LIKE '%Lab%' and matches any room name
                // containing it.
                sSearch += "AND sRoomName LIKE '%" + SqlText(objType.sRoomName) + "%' ";
            }
            if (objType.sMasterTeahcer != "")
            {
                // The N prefix makes this a Unicode literal, so non-ASCII teacher names compare
                // correctly.
                sSearch += "AND sMasterTeahcer=N'" + SqlText(objType.sMasterTeahcer) + "' ";
            }
            if (objType.sAddTeacher != "")
            {
                sSearch += "AND sAddTeacher=N'" + SqlText(objType.sAddTeacher) + "' ";
            }

            // This condition is always added, so rows whose iScoreI is 0 never appear even with no
            // filters set. The ORDER BY must stay last, after every AND clause, and puts the
            // highest iID first.
            sSearch += "AND iScoreI<>'0' ORDER BY iID DESC ";
            sSQL = sSQL + sSearch;
            // The return value of PaginationPage is passed back unchanged; the rows arrive through
            // pPage.
            iRes = res.PaginationPage(sSQL, ref pPage);

            return iRes;
        }

        /// <summary>
        /// 实体是否存在
        /// </summary>
        /// <param name="entity">查询实体</param>
        /// <returns>返回存在的实体和不存在的实体</returns>
        public SkyClassCourseWeek GetEntityByEntity(SkyClassCourseWeek entity)
        {
            return ((SkyClassCourseWeek)res.GetEntityByEntity(entity));
        }

        /// <summary>
        /// Not in use; any call throws.
        /// </summary>
        public SkyClassCourseWeek GetEntityByEntitySQL(SkyClassCourseWeek entity)
        {
            //没有启用
            throw new NotImplementedException();
        }

        /// <summary>
        /// 增加 SkyClassCourseWeek
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int AddByEntity(SkyClassCourseWeek entity)
        {
            return res.AddByEntity(entity);
        }
        /// <summary>
        /// 修改 SkyClassCourseWeek
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int UpdateByEntity(SkyClassCourseWeek entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// Returns "" when no row matches, the iWeekID text when exactly one row matches, and the
        /// literal "error" when more than one matches. Callers must check for "error" before using
        /// the value as an ID.
        /// </summary>
        public string GetWeekIDBySkyDepartCourseID(string SkyDepartCourseID)
        {
            string sVal = "";
            SkyDepartCourseID = res.UsToolsBadChar(SkyDepartCourseID);
            DataTable dt = new DataTable();
            sSQL = "SELECT * FROM SkyClassCourseWeek WHERE sSkyDepartCourseID='" + SkyDepartCourseID + "'";
            res.ExecuteSQL(sSQL, ref dt);
            if (dt.Rows.Count == 1)
            {
                // The helper's result is stored as the returned string for the single matching
                // row.
                sVal = res.UsToolsIsDBNull(dt.Rows[0]["iWeekID"]);
            }
            if (dt.Rows.Count > 1)
            {
                sVal = "error";
            }
            return sVal;
        }

        /// <summary>
        /// Paged student search. The base text holds only flag conditions that exclude iSkyFlag 1
        /// and 2 on SkyFstp, so the query PaginationPage builds must include a SkyFstp source.
        /// </summary>
        public int GetList(S_SkyStudent objType, ref PaginationPage pPage)
        {
            int iRes = 0;
            sSQL = "AND SkyFstp.iSkyFlag <> '1' AND SkyFstp.iSkyFlag <> '2' ";
            sSearch = "";
            if (objType.sSkyDID != "")
            {
                sSearch += " AND sSkyDID LIKE'%" + SqlText(objType.sSkyDID) + "%'";
            }
            if (objType.sSkyPID != "")
            {
                sSearch += " AND sSkyPID LIKE'%" + SqlText(objType.sSkyPID) + "%'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " AND sSkyCID LIKE'%" + SqlText(objType.sSkyCID) + "%'";
            }
            if (objType.sSAdd4 != "")
            {
                sSearch += " AND sSAdd4 LIKE'%" + SqlText(objType.sSAdd4) + "%'";
            }
            if (objType.sUserID != "")
            {
                // Despite its name, sUserID holds name text. It is matched as a substring of
                // Users.sTName, and the matching sTID values select students.
                sSearch += " AND sSkyStudentID IN "
                       + "(SELECT Users.sTID FROM Users WHERE Users.sTName LIKE '%" + SqlText(objType.sUserID) + "%')";
            }
            if (objType.sSAdd1 != "")
            {
                // sSAdd1 filters on Schooluser.sSex, joined to the student through sLoginName =
                // sSkyStudentID.
                sSearch += " AND sSkyStudentID IN "
                       + "(SELECT SkyStudent.sSkyStudentID FROM SkyStudent,Schooluser WHERE "
                       + " SkyStudent.sSkyStudentID=Schooluser.sLoginName AND Schooluser.sSex LIKE '%" + SqlText(objType.sSAdd1) + "%')";
            }
            if (objType.sSAdd2 != "")
            {
                // sSAdd2 filters on Schooluser.sStrType through the same join.
                sSearch += " AND sSkyStudentID IN "
                       + "(SELECT SkyStudent.sSkyStudentID FROM SkyStudent,Schooluser WHERE "
                       + " SkyStudent.sSkyStudentID=Schooluser.sLoginName AND Schooluser.sStrType LIKE '%" + SqlText(objType.sSAdd2) + "%')";
            }
            if (objType.sSAdd3 != "")
            {
                // sSAdd3 matches either the phone number or the login name, so one box searches
                // both columns.
                sSearch += " AND sSkyStudentID IN "
                       + "(SELECT SkyStudent.sSkyStudentID FROM SkyStudent,Schooluser WHERE "
                       + " SkyStudent.sSkyStudentID=Schooluser.sLoginName AND (Schooluser.sTel LIKE '%" + SqlText(objType.sSAdd3)
                       + "%' OR Schooluser.sLoginName LIKE '%" + SqlText(objType.sSAdd3) + "%'))";
            }
            if (objType.sSAdd5 != "")
            {
                // Only the exact text 初一年级 selects by the three fixed ID prefixes; any other
                // non-empty value is looked up as a department name below.
                if (objType.sSAdd5 == "初一年级")
                {
                    sSearch += " AND sSkyStudentID IN "
                       + "(SELECT SkyStudent.sSkyStudentID FROM SkyStudent WHERE "
                       + " SkyStudent.sSkyStudentID LIKE '1130200%' OR SkyStudent.sSkyStudentID LIKE '1130201%' OR SkyStudent.sSkyStudentID LIKE '1130202%')";

                }
                else 
                {
                    // This uses = against a subquery, so at most one SkyDepart row may have this
                    // name; SQL Server raises an error if the subquery returns several rows. A
                    // name with no match leaves the list empty.
                    sSearch += " AND sSkyStudentID IN "
                       + "(SELECT SkyStudent.sSkyStudentID FROM SkyStudent WHERE sSkyDID= "
                       + "(SELECT SkyDepart.sSkyDID FROM SkyDepart WHERE sSkyDName = '" + SqlText(objType.sSAdd5) + "'))";
                }
                
            }
            // The ORDER BY goes after every optional clause.
            sSearch += " ORDER BY iID DESC ";
            sSQL += sSearch;
            iRes = res.PaginationPage(sSQL, ref pPage);

            return iRes;
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its SQL literal; for example, O'Neil
        /// becomes O''Neil. A null is returned unchanged.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    }
}
