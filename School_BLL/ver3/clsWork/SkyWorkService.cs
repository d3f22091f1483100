/*
 * Builds paged SQL queries for work and class-course records, and passes single-entity lookups,
 * inserts and updates through to the inherited res object. Each list method rebuilds the shared
 * sSQL and sSearch fields, copies the statement into the page object, then returns the result of
 * res.PaginationPage. Every filter value goes through SqlEscape before being quoted.
 */
using System;


namespace School_BLL.ver3.clsWork
{
    public class SkyWorkService : SkyBasicV3, IService<School_Entity.SkyWork>
    {
        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, e.g. O'Neil
        /// becomes O''Neil; null stays null.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        #region "IService<SkyWork>"
        public int GetList(School_Entity.SkyWork objType, ref School_Entity.PaginationPage pPage)
        {
            int iRet = 0;
            // The table name is the runtime class name of objType, not a fixed string.
            sSQL = "SELECT [sWID],[sWName],[sSkyDepartCourseID],[S_DepartName],[S_Phone],[cnt] "
                + "From [" + objType.GetType().Name + "] ";
            // Only rows with an empty sUserID are listed, whereas the course lists require a
            // non-empty one.
            sSQL += "WHERE [sUserID]='' ";
            sSearch = "";

            // An empty string skips the filter; conditions extend the fixed WHERE clause, so each
            // starts with AND.
            if (objType.sWName != "")
                sSearch += "AND sWName='" + SqlEscape(objType.sWName) + "' ";

            if (objType.sSkyDepartCourseID != "")
                sSearch += "AND sSkyDepartCourseID='" + SqlEscape(objType.sSkyDepartCourseID) + "' ";

            // ORDER BY is appended last so it follows every optional condition.
            sSearch += " ORDER BY cnt";
            sSQL += sSearch;
            // Stored before paging so the caller can read back the exact statement used.
            pPage.sSQL = sSQL;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public School_Entity.SkyWork GetEntityByEntity(School_Entity.SkyWork entity)
        {
            return res.GetEntityByEntity(entity) as School_Entity.SkyWork;
        }
        public School_Entity.SkyWork GetEntityByEntitySQL(School_Entity.SkyWork entity)
        {
            // Same lookup as GetEntityByEntity; the as cast gives null if res returns another
            // type.
            return res.GetEntityByEntity(entity) as School_Entity.SkyWork;
        }
        public int AddByEntity(School_Entity.SkyWork entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(School_Entity.SkyWork entity)
        {
            return res.UpdateByEntity(entity);
        }
        public int GetCourseList(School_Entity.S_SkyClassCourse objType, ref School_Entity.PaginationPage pPage)
        {
            int iRet = 0;
            sSQL = "SELECT [sSCID],[sSkyYear],[sSkyTerm],[sSkyClass],[sSkyTeacher],[sSkyDepartCourse],[sSkyCourseTime],[cnt] "
                + "From [" + objType.GetType().Name + "] ";
            sSQL += "WHERE [sUserID]<>'' ";
            sSearch = "";

            if (objType.sSkyTID != "")
                sSearch += "AND sSkyTID='" + SqlEscape(objType.sSkyTID) + "' ";

            if (objType.sSkyDID != "")
                sSearch += "AND sSkyDID='" + SqlEscape(objType.sSkyDID) + "' ";

            if (objType.sSkyPID != "")
                sSearch += "AND sSkyPID='" + SqlEscape(objType.sSkyPID) + "' ";

            if (objType.sSkyCID != "")
                sSearch += "AND sSkyCID='" + SqlEscape(objType.sSkyCID) + "' ";

            // Checked with IsNullOrEmpty, so a null sUserID also skips this condition.
            if (!string.IsNullOrEmpty(objType.sUserID))
                sSearch += "AND sUserID='" + SqlEscape(objType.sUserID) + "' ";

            sSearch += " ORDER BY cnt";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public int GetCourseListSum(School_Entity.S_SkyClassCourse objType, ref School_Entity.PaginationPage pPage)
        {
            int iRet = 0;
            // Same query as GetCourseList but with no sUserID condition.
            sSQL = "SELECT [sSCID],[sSkyYear],[sSkyTerm],[sSkyClass],[sSkyTeacher],[sSkyDepartCourse],[sSkyCourseTime],[cnt] "
                + "From [" + objType.GetType().Name + "] ";
            sSQL += "WHERE [sUserID]<>'' ";
            sSearch = "";

            if (objType.sSkyTID != "")
                sSearch += "AND sSkyTID='" + SqlEscape(objType.sSkyTID) + "' ";

            if (objType.sSkyDID != "")
                sSearch += "AND sSkyDID='" + SqlEscape(objType.sSkyDID) + "' ";

            if (objType.sSkyPID != "")
                sSearch += "AND sSkyPID='" + SqlEscape(objType.sSkyPID) + "' ";

            if (objType.sSkyCID != "")
                sSearch += "AND sSkyCID='" + SqlEscape(objType.sSkyCID) + "' ";

            sSearch += " ORDER BY cnt";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        #endregion
    }
}
