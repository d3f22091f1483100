/*
 * Builds and runs queries for SkyCourseDateLimit records through a DbTools instance created in the
 * constructor. GetList builds a paged select of enabled rows plus optional exact-match filters,
 * while the lookups and writes pass straight to DbTools. The public sSQL and sSearch fields are
 * rewritten by every GetList call.
 */
using System;
using System.Linq;

using School_Tools;
using School_Entity;

namespace School_BLL.ver3.clsAutoCourse
{
    public class SkyCourseDateLimitService : IService<School_Entity.SkyCourseDateLimit>
    {
        public School_Tools.DbTools res;
        public String sSQL;
        public String sSearch;

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; null is returned as null.
        /// </summary>
        private static String SqlText(String value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        public int GetList(SkyCourseDateLimit objType, ref PaginationPage pPage)
        {
            int Res = 0;

            // The table name is the runtime type name of objType, so the entity class name must
            // match the table name.
            sSQL = " select * from " + objType.GetType().Name + " ";
            sSQL = sSQL + " where iEnabled='1' ";
            sSearch = "";

            //开始搜索
            if (((SkyCourseDateLimit)objType).sLTitle != "")
            {
                // Each non-empty field adds one exact-match condition; an empty string leaves that
                // column unfiltered.
                sSearch = sSearch + " and sLTitle ='" + SqlText(((SkyCourseDateLimit)objType).sLTitle) + "'";
            }
            if (((SkyCourseDateLimit)objType).sLInfo != "")
            {
                sSearch = sSearch + " and sLInfo ='" + SqlText(((SkyCourseDateLimit)objType).sLInfo) + "'";
            }
            if (((SkyCourseDateLimit)objType).sSkyTID != "")
            {
                sSearch = sSearch + " and sSkyTID ='" + SqlText(((SkyCourseDateLimit)objType).sSkyTID) + "'";
            }

            // ORDER BY is appended after every condition, so any new filter has to be added above
            // this line.
            sSearch = sSearch + " ORDER BY iID ASC ";
            sSQL += sSearch;
            Res = res.PaginationPage(sSQL, ref pPage);

            return Res;
        }

        public School_Entity.SkyCourseDateLimit GetEntityByEntity(SkyCourseDateLimit entity)
        {
            return (School_Entity.SkyCourseDateLimit)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// Calls the same DbTools method as GetEntityByEntity and builds no SQL of its own.
        /// </summary>
        public School_Entity.SkyCourseDateLimit GetEntityByEntitySQL(SkyCourseDateLimit entity)
        {
            return (School_Entity.SkyCourseDateLimit)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyCourseDateLimit entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyCourseDateLimit entity)
        {
            return res.UpdateByEntity(entity);
        }




        public SkyCourseDateLimitService()
        {
            res = new DbTools();
            sSQL = "";
            sSearch = "";

        }
    }
}
