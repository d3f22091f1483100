/*
 * Serves class attendance settings: paged lists built as SQL text, single-entity reads and writes,
 * and the students attached to a course. Each query is assembled in the inherited sSQL and sSearch
 * fields and handed to the inherited res object, which runs it; entity calls forward to res
 * unchanged. The list methods share one shape: a ROW_NUMBER select on a 'where 1=1' base, optional
 * clauses added only for filled filter fields, a fixed order by, then res.PaginationPage with the
 * caller's pPage passed by ref. Because sSQL and sSearch are instance fields, two queries built at
 * once on one instance would overwrite each other's text.
 */
using School_Entity;
using System;
using System.Data;
using System.Data.SqlClient;

namespace School_BLL.ver3.clsBjOther
{
    /// <summary>
    /// 班级上课设置 IService service spaces
    /// Ė<summary>
/// Class SkyCourseAttendanceService.
/// Ė</summary>
    /// Ė<seealso cref="School_BLL.ver3.clsBjOther.SkyBasicV3" />
    /// Ė<seealso cref="School_BLL.ver3.clsBjOther.SkyCourseAttendanceService" />
    /// </summary>
    public class SkyCourseAttendanceService: SkyBasicV3, IService<School_Entity.SkyCourseAttendance>
    {
        /// <summary>
        /// Ė<param name="objType">Type of the object.</param>
/// Ė<param name="pPage">The p page.</param>
        /// Ė<returns>System.Int32.</returns>
        public int GetList(SkyCourseAttendance objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iReturn = 0;
            // sSearch is an inherited field; it is reset at the start of each list call.
            sSQL = "Select  Row_Number() OVER (ORDER BY " + objType.GetType().Name + ".iID ASC) AS iRow,  " + objType.GetType().Name + ".*,SkyTName,SkyDName,SkyPName,SkyCName ";
            sSQL += " From " + objType.GetType().Name + " left join Sky_Teacher on Sky_Teacher.sTID=SkyCourseAttendance.sTID";
            sSQL += " left join Sky_Department on Sky_Department.sDID=SkyCourseAttendance.sDID";
            sSQL += " left join Sky_Profession on Sky_Profession.sPID=SkyCourseAttendance.sPID";
            sSQL += " left join Sky_Course on Sky_Course.sCID=SkyCourseAttendance.sCID";
            sSQL += " where 1=1 ";
            if (!string.IsNullOrEmpty(objType.sSATtile))
            {
                // The title filter is a substring match, so 'math' becomes like '%math%'; the type
                // and course filters below are exact matches.
                sSearch += " and sSATtile like '%" + SafeSql(objType.sSATtile) + "%' ";
            }

            if (!string.IsNullOrEmpty(objType.sSAType))
            {
                sSearch += " and sSAType ='" + SafeSql(objType.sSAType) + "' ";
            }

            if (!string.IsNullOrEmpty(objType.sSkyDepartCourseID))
            {
                sSearch += " and sSkyDepartCourseID = '" + SafeSql(objType.sSkyDepartCourseID) + "' "; 
            }

            sSearch += " order by iID desc"; //排序
            sSQL = sSQL + sSearch;
            // res.PaginationPage receives the whole query and pPage by ref; its int result is
            // returned as is.
            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }

        /// <summary>
        /// 获取单个实体ByEntities the specified entity.
        /// Ė<param name="entity">实体类.</param>
        /// Ė<returns>实体类.</returns>
        /// </summary>
        public SkyCourseAttendance GetEntityByEntity(SkyCourseAttendance entity)
        {
            // The explicit cast throws InvalidCastException if res returns an object of another
            // type; a null result passes through as null.
            return (SkyCourseAttendance)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// 增加ByEntities the specified entity.
        /// Ė<param name="entity">实体类.</param>
        /// Ė<returns>成功:1,失败:0.</returns>
        /// </summary>
        public int AddByEntity(SkyCourseAttendance entity)
        {
            return res.AddByEntity(entity);
        }

        /// <summary>
        /// 修改ByEntities the specified entity.
        /// Ė<param name="entity">实体类.</param>
        /// Ė<returns>成功:1,失败:0.</returns>
        /// </summary>
        public int UpdateByEntity(SkyCourseAttendance entity)
        {
            return res.UpdateByEntity(entity);
        }

        public int GetCourseList(S_SkyClassCourse objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iReturn = 0;

            sSQL = "Select  Row_Number() OVER (ORDER BY " + objType.GetType().Name +
                   ".iID ASC) AS iRow,  " + objType.GetType().Name + ".*";
            sSQL += " From " + objType.GetType().Name + " where 1=1 ";

            // These four checks test only for "", so a null field still adds a clause, which
            // compares with '' because SafeSql hands null back and concatenation reads it as
            // empty. sUserID below uses IsNullOrEmpty and is skipped when null.
            if (objType.sSkyTID != "")
            {
                sSearch += " and sSkyTID ='" + SafeSql(objType.sSkyTID) + "' ";
            }

            if (objType.sSkyDID != "")
            {
                sSearch += " and sSkyDID ='" + SafeSql(objType.sSkyDID) + "' ";
            }

            if (objType.sSkyPID != "")
            {
                sSearch += " and sSkyPID ='" + SafeSql(objType.sSkyPID) + "' ";
            }

            if (objType.sSkyCID != "")
            {
                sSearch += " and sSkyCID ='" + SafeSql(objType.sSkyCID) + "' ";
            }

            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                sSearch += " and sUserID ='" + SafeSql(objType.sUserID) + "' ";
            }

            // Rows are ordered by sSkyBLBianHao ascending, then sSkyCName descending; every filter
            // must be added to sSearch before this order by.
            sSearch += " order by sSkyBLBianHao asc,sSkyCName  desc";
            sSQL = sSQL + sSearch;
            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }

        /// <summary>
        /// 获取课程的学员对象
        /// Ė<param name="sSkyDepartCourseID">按课程的ID .</param>
        /// Ė<returns>DataTable.</returns>
        /// </summary>
        public DataTable getSkyStudent(string sSkyDepartCourseID)
        {
            // The first branch takes the course row when it is not a VIP course (null counts as
            // 0); the second takes it when it is VIP and a matching leave record on sSkyCID and
            // course name has sIsAgreen = 1. Both give the students of the course's class.
            sSQL = @"SELECT * FROM Sky_Student WHERE sSkyCID in ( SELECT sSkyCID FROM  Sky_DeparmentCourse where isnull(iIsVIPSt,0) =0 and  iID ='{0}'
                       union
                       SELECT a.sSkyCID FROM  Sky_DeparmentCourse as a 
                       inner join Sky_StudentLeaveMake as b 
                       on a.sSkyCID = b.sSkyCID and a.sSkyCName = b.sCName 
                       and iIsVIPSt =1 where a.iID ='{0}' and sIsAgreen =1)
                       ";
            // Both {0} placeholders receive the same escaped ID, so the two union branches always
            // test the same course row.
            sSQL = string.Format(sSQL, SafeSql(sSkyDepartCourseID));
            DataTable dt = new DataTable();
            // dt starts empty and is passed by ref for res.ExecuteSQL to fill.
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// Ė<param name="objType">Type of the object.</param>
/// Ė<param name="pPage">The p page.</param>
        /// Ė<returns>System.Int32.</returns>
        public int GetList(S_SkyStudent objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iReturn = 0;

            // This overload lists Sky_Student directly instead of using the type name, with up to
            // eight exact-match filters; each uses the same != "" test as GetCourseList, so null
            // fields behave the same way here.
            sSQL = "Select  Row_Number() OVER (ORDER BY Sky_Student.iID ASC) AS iRow,  Sky_Student.*";
            sSQL += " From Sky_Student  where 1=1 ";
            if (objType.sSkyDID != "")
            {
                sSearch += " and sSkyDID ='" + SafeSql(objType.sSkyDID) + "' ";
            }

            if (objType.sSkyPID != "")
            {
                sSearch += " and sSkyPID ='" + SafeSql(objType.sSkyPID) + "' ";
            }

            if (objType.sSkyCID != "")
            {
                sSearch += " and sSkyCID ='" + SafeSql(objType.sSkyCID) + "' ";
            }

            if (objType.sSAdd1 != "")
            {
                sSearch += " and sSAdd1 ='" + SafeSql(objType.sSAdd1) + "' ";
            }

            if (objType.sUserID != "")
            {
                sSearch += " and sUserID ='" + SafeSql(objType.sUserID) + "' ";
            }

            if (objType.sSAdd2 != "")
            {
                sSearch += " and sSAdd2 ='" + SafeSql(objType.sSAdd2) + "' ";
            }

            if (objType.sSAdd3 != "")
            {
                sSearch += " and sSAdd3 ='" + SafeSql(objType.sSAdd3) + "' ";
            }

            if (objType.sSAdd4 != "")
            {
                sSearch += " and sSAdd4 ='" + SafeSql(objType.sSAdd4) + "' ";
            }

            // Newest first by iID descending, while iRow still counts in ascending iID.
            sSearch += " order by iID desc";
            sSQL = sSQL + sSearch;
            iReturn = res.PaginationPage(sSQL, ref pPage);

            return iReturn;
        }

        private static string SafeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
