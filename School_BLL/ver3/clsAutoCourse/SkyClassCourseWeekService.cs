/*
 * Builds paged SQL lists of class-course week rows and of students, and reads the week limit of
 * one course. The week list selects the week columns from the table named after the entity's
 * runtime type and left-joins SkyClassCourse for each row's status, class and course. The student
 * overload joins each student to SkyClassCourseWeek and SkyCourse. Each query is built in the
 * inherited sSQL and sSearch fields and passed to res.PaginationPage, which fills the page passed
 * by ref. Those fields are overwritten by every call, so after a call they hold only that call's
 * text.
 */
using System;
using System.Linq;

using School_Tools;
using School_Entity;

namespace School_BLL.ver3.clsAutoCourse
{
    public class SkyClassCourseWeekService : SkyBasicV3,IService<School_Entity.SkyClassCourseWeek>
    {
        /// <summary>
        /// Doubles each single quote so the value stays inside a quoted SQL literal: O'Neil becomes
        /// O''Neil. A null value stays null, and string concatenation then adds it as empty text.
        /// </summary>
        private static String SqlText(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Returns whatever PaginationPage returns, and PaginationPage fills pPage with the
        /// requested page.
        /// </summary>
        public int GetList(SkyClassCourseWeek objType, ref PaginationPage pPage)
        {
            int Res = 0;

            // The seven sWeekNLimitBy columns are selected as empty strings, so listed rows carry
            // those names but not their stored values. The table name is objType's runtime type
            // name.
            sSQL = " select a.sSkyDepartCourseID,a.sRoomName,a.sRoomID,a.sMasterTeahcer,a.sMasterUserID,a.sAddTeacher,a.sAddUserID,  "
                + "  a.sWeek1, a.sWeek1cID, a.sWeek2, a.sWeek2cID, a.sWeek3, a.sWeek3cID, a.sWeek4, a.sWeek4cID, a.sWeek5, a.sWeek5cID, a.sWeek6, a.sWeek6cID, "
                + " 				a.sWeek7, a.sWeek7cID,a.sWeek1cfinish,a.sWeek2cfinish,a.sWeek3cfinish,a.sWeek4cfinish,a.sWeek5cfinish,a.sWeek6cfinish,a.sWeek7cfinish,a.sAllCount,a.sCFinish, "
                + " 		 b.iStatus,b.sClassID,b.sCourseID ,'' as sWeek1LimitBy,'' as sWeek2LimitBy,'' as sWeek3LimitBy,'' as sWeek4LimitBy,'' as sWeek5LimitBy, " 
                + "'' as sWeek6LimitBy,'' as sWeek7LimitBy from " + objType.GetType().Name + " a";
            // The join names the DB_RenveTia database explicitly. Because it is a left join, week
            // rows with no matching course are kept, and their iStatus, sClassID and sCourseID are
            // null.
            sSQL = sSQL + " left join DB_RenveTia.dbo.SkyClassCourse b on a.sSkyDepartCourseID=b.sSkyDepartCourseID ";
            // Only rows with iEnabled '1' are listed. Every filter below starts with "and", so it
            // extends this WHERE.
            sSQL = sSQL + " where a.iEnabled='1' ";
            sSearch = "";

            //开始搜索
            if (((SkyClassCourseWeek)objType).sSkyDepartCourseID != "")
            {
                // The course ID must match exactly, while the room and teacher filters below are
                // substring matches.
                sSearch = sSearch + " and a.sSkyDepartCourseID ='" + SqlText(((SkyClassCourseWeek)objType).sSkyDepartCourseID) + "'";
            }
            if (((SkyClassCourseWeek)objType).sRoomName != "")
            {
                sSearch = sSearch + " and a.sRoomName like  '%" + SqlText(((SkyClassCourseWeek)objType).sRoomName) + "%'";
            }
            if (((SkyClassCourseWeek)objType).sMasterTeahcer != "")
            {
                sSearch = sSearch + " and a.sMasterTeahcer like  '%" + SqlText(((SkyClassCourseWeek)objType).sMasterTeahcer) + "%'";
            }
            if (((SkyClassCourseWeek)objType).sAddTeacher != "")
            {
                sSearch = sSearch + " and a.sAddTeacher like  '%" + SqlText(((SkyClassCourseWeek)objType).sAddTeacher) + "%'";
            }
            // In SQL Server, nulls sort first in ascending order, so rows without a joined course
            // come before status 0.
            sSearch = sSearch + " ORDER BY b.iStatus ASC ";
            sSQL += sSearch;
            Res = res.PaginationPage(sSQL, ref pPage);
            
            return Res;
        }

        public School_Entity.SkyClassCourseWeek GetEntityByEntity(SkyClassCourseWeek entity)
        {
            return (School_Entity.SkyClassCourseWeek)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyClassCourseWeek entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyClassCourseWeek entity)
        {
            return res.UpdateByEntity(entity);
        }


        /// <summary>
        /// Returns the stored sWeek1LimitBy of the single enabled row for the course. It returns
        /// "0" when there is no such row or more than one, so callers cannot tell those cases from
        /// a stored "0".
        /// </summary>
        public String GetWeekIDBySkyDepartCourseID(String SkyDepartCourseID)
        {
            String sWeekLimitBy = "0";

            // The ID is cleaned by UsToolsBadChar, not SqlText, before it goes into the quoted
            // literal.
            SkyDepartCourseID = res.UsToolsBadChar(SkyDepartCourseID); 

            System.Data.DataTable dt = new System.Data.DataTable();

            sSQL = "select * from SkyClassCourseWeek where sSkyDepartCourseID= '" + SkyDepartCourseID + "' and iEnabled='1' ";
            res.ExecuteSQL(sSQL, ref dt);
            if (dt.Rows.Count == 1)
            {
                // UsToolsIsDBNull turns the column value into a string, even when it is null.
                sWeekLimitBy = res.UsToolsIsDBNull(dt.Rows[0]["sWeek1LimitBy"]);


            }
            if (dt.Rows.Count > 1)
            {
                sWeekLimitBy = "0";
            }
            return sWeekLimitBy;
        }

        public int GetList(School_Entity.S_SkyStudent objType, ref School_Entity.PaginationPage pPage)
        {
            sSearch = "";
            int Res = 0;

            // a.sSkyCID='3' is part of the join condition, not the WHERE, so students with any
            // other sSkyCID are still listed, with null week and course columns.
            sSQL = "select *,b.sClassID,c.sCourseName from " + objType.GetType().Name + " a left join SkyClassCourseWeek b on (a.sSkyDID=b.sSkyDepartCourseID and a.sSkyCID='3') left join SkyCourse c on (b.sCourseID=c.sSkyCID and c.iEnabled='1' ) ";
            // Only enabled students with iStatus below 2 are kept, for example statuses 0 and 1.
            sSQL = sSQL + " where a.iEnabled='1' and a.iStatus<2 ";

            //开始搜索
            if (((School_Entity.S_SkyStudent)objType).sSkyDID != "")
            {
                // sSkyDID, sSkyPID, sSkyCID and sUserID must match exactly, while sSAdd1 to sSAdd4
                // are substring matches.
                sSearch = sSearch + " and a.sSkyDID ='" + SqlText(((School_Entity.S_SkyStudent)objType).sSkyDID) + "'";
            }
            if (((School_Entity.S_SkyStudent)objType).sSkyPID != "")
            {
                sSearch = sSearch + " and a.sSkyPID ='" + SqlText(((School_Entity.S_SkyStudent)objType).sSkyPID) + "'";
            }
            if (((School_Entity.S_SkyStudent)objType).sSkyCID != "")
            {
                sSearch = sSearch + " and a.sSkyCID ='" + SqlText(((School_Entity.S_SkyStudent)objType).sSkyCID) + "'";
            }
            if (((School_Entity.S_SkyStudent)objType).sSAdd4 != "")
            {
                sSearch = sSearch + " and a.sSAdd4 like '%" + SqlText(((School_Entity.S_SkyStudent)objType).sSAdd4) + "%'";
            }
            if (((School_Entity.S_SkyStudent)objType).sUserID != "")
            {
                sSearch = sSearch + " and a.sUserID ='" + SqlText(((School_Entity.S_SkyStudent)objType).sUserID) + "'";
            }
            if (((School_Entity.S_SkyStudent)objType).sSAdd1 != "")
            {
                sSearch = sSearch + " and a.sSAdd1 like '%" + SqlText(((School_Entity.S_SkyStudent)objType).sSAdd1) + "%'";
            }
            if (((School_Entity.S_SkyStudent)objType).sSAdd2 != "")
            {
                sSearch = sSearch + " and a.sSAdd2 like '%" + SqlText(((School_Entity.S_SkyStudent)objType).sSAdd2) + "%'";
            }
            if (((School_Entity.S_SkyStudent)objType).sSAdd3 != "")
            {
                sSearch = sSearch + " and (a.sSAdd3 like '%" + SqlText(((School_Entity.S_SkyStudent)objType).sSAdd3) + "%'" + " or a.sSAdd3 like '%" + SqlText(((School_Entity.S_SkyStudent)objType).sSAdd3) +"%')";
            }

            if (((School_Entity.S_SkyStudent)objType).sSAdd5 != "")
            {
                //如果是加课的名单是待缴费的,这些人要显示出来
                if (((School_Entity.S_SkyStudent)objType).sSAdd5 == "1")
                {
                    // For example, sSAdd5 "1" lists rows whose sSAdd5 is '1' or '0', while sSAdd5
                    // "2" lists only rows with '2'.
                    sSearch = sSearch + " and (a.sSAdd5 ='1' or a.sSAdd5 ='0')";
                }
                else
                {
                    sSearch = sSearch + " and a.sSAdd5 = '" + SqlText(((School_Entity.S_SkyStudent)objType).sSAdd5) + "'";
                }
            }
            sSearch = sSearch + " ORDER BY a.sSkyPID ASC";
            sSQL += sSearch;
            Res = res.PaginationPage(sSQL, ref pPage);

            return Res;
        }
    }
}
