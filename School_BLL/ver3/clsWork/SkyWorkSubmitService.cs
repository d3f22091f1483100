/*
 * Queries and saves SkyWorkSubmit records and lists SkyWork records through the inherited res
 * object and the inherited sSQL and sSearch fields. Each list method starts a "where 1=1" query,
 * appends one "and" clause per filled filter field, orders by newest dCreateDate and hands the
 * text to res.PaginationPage, which takes pPage by reference. Single-entity reads and writes
 * delegate to res, except GetEntityByEntitySQL, which builds its own query. Each call resets sSQL
 * and sSearch, so concurrent calls on one instance would share them.
 */
using School_Entity;
using System;
using System.Data;
using DBFactory;
using MSSQLDAL;

namespace School_BLL.ver3.clsWork
{
    #region SkyWorkSubmit  作业提交单表
    public class SkyWorkSubmitService : SkyBasicV3, IService<SkyWorkSubmit>
    {
        /// <summary>
        /// Doubles single quotes; null stays null and concatenates as empty text.
        /// </summary>
        private static string SafeSqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        /// <summary>
        /// Non-integer IDs become NULL, so "iWSID=NULL" matches no row.
        /// </summary>
        private static string SafeSqlNumber(string sValue)
        {
            long lValue;
            return long.TryParse(sValue, out lValue) ? lValue.ToString() : "NULL";
        }

        public int GetList(SkyWorkSubmit objType, ref PaginationPage pPage)
        {
            sSearch = "";

            int reValue = 0;
            // The always-true 1=1 lets every filter begin with "and" whether or not earlier ones
            // were added.
            sSQL = "select * from SkyWorkSubmit where 1=1 ";

            // Filters are skipped only for an empty string; a null field still adds a clause with
            // empty text, e.g. a null iWID gives the pattern '%%', which matches any non-null
            // iWID.
            if (objType.iWID != "")
            {
                sSearch += " and iWID like '%" + SafeSqlText(objType.iWID) + "%'";
            }
            if (objType.sWTName != "")
            {
                sSearch += " and sWTName like '%" + SafeSqlText(objType.sWTName) + "%'";
            }

            if (objType.sUserID != "")
            {
                sSearch += " and sUserID='" + SafeSqlText(objType.sUserID) + "' ";
            }
            if (objType.sWState != "")
            {
                sSearch += " and sWState='" + SafeSqlText(objType.sWState) + "' ";
            }
            if (objType.sWType != "")
            {
                sSearch += " and sWType='" + SafeSqlText(objType.sWType) + "' ";
            }
            // Keeps submissions from users who share at least one task_id with sCreateBy in
            // USER_TAKS, counting only rows with state=1 and task_state=1; sCreateBy's own
            // submissions match too when it has such a row.
            if (!string.IsNullOrEmpty(objType.sCreateBy))
            {
                sSearch += "and sUserID in (SELECT userID from USER_TAKS where state=1 and task_state=1 and task_id in" +
                "(SELECT task_id from USER_TAKS where state=1 and task_state=1 and userID='" + SafeSqlText(objType.sCreateBy) + "')) ";
            }

            // ORDER BY has to come after every where clause, so it is appended last.
            sSearch += " ORDER BY SkyWorkSubmit.dCreateDate  DESC";



            this.sSQL += sSearch;
            reValue = res.PaginationPage(this.sSQL, ref pPage);
            return reValue;
        }

        public SkyWorkSubmit GetEntityByEntity( SkyWorkSubmit entity )
        {
            return (SkyWorkSubmit)res.GetEntityByEntity( entity );
        }

        public SkyWorkSubmit GetEntityByEntitySQL( SkyWorkSubmit entity )
        {
            // The table is the entity's runtime type name plus _Base, e.g. SkyWorkSubmit_Base;
            // with no match the passed entity is returned unchanged.
            sSQL = "select * from " + entity.GetType().Name + "_Base" + " where iWSID=" + SafeSqlNumber( entity.iWSID );
            DataTable dt = new DataTable();
            res.ExecuteSQL( sSQL, ref dt );
            if ( dt.Rows.Count > 0 )
            {
                entity = (SkyWorkSubmit)res.DataRowToEntity( dt.Rows[ 0 ], entity );
            }
            return entity;
        }

        public int AddByEntity( SkyWorkSubmit entity )
        {
            return res.AddByEntity( entity );
        }

        public int UpdateByEntity( SkyWorkSubmit entity )
        {
            return res.UpdateByEntity( entity );
        }

        public int GetList(SkyWork objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int reValue = 0;
            sSQL = "select * from SkyWork where 1=1 ";

            if (objType.sWName != "")
            {
                sSearch += " and sWName like '%" + SafeSqlText(objType.sWName) + "%'";
            }
            // Unlike GetListSum and GetListFlex, a null sSkyCID adds no clause here; otherwise the
            // three SkyWork list methods build the same SQL.
            if (!string.IsNullOrEmpty(objType.sSkyCID))
            {
                sSearch += " and sSkyCID='" + SafeSqlText(objType.sSkyCID) + "' ";
            }
            if (objType.sWType != "")
            {
                sSearch += " and sWType='" + SafeSqlText(objType.sWType) + "' ";
            }

            sSearch += " ORDER BY SkyWork.dCreateDate  DESC";

            this.sSQL += sSearch;
            reValue = res.PaginationPage(this.sSQL, ref pPage);
            return reValue;
        }

        public int GetListSum(SkyWork objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int reValue = 0;
            sSQL = "select * from SkyWork where 1=1 ";

            if (objType.sWName != "")
            {
                sSearch += " and sWName like '%" + SafeSqlText(objType.sWName) + "%'";
            }
            // A null sSkyCID passes this check and adds sSkyCID=''.
            if (objType.sSkyCID != "")
            {
                sSearch += " and sSkyCID='" + SafeSqlText(objType.sSkyCID) + "' ";
            }
            if (objType.sWType != "")
            {
                sSearch += " and sWType='" + SafeSqlText(objType.sWType) + "' ";
            }

            sSearch += " ORDER BY SkyWork.dCreateDate  DESC";

            this.sSQL += sSearch;
            reValue = res.PaginationPage(this.sSQL, ref pPage);
            return reValue;
        }

        /// <summary>
        /// Builds exactly the same query as GetListSum.
        /// </summary>
        public int GetListFlex(SkyWork objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int reValue = 0;
            sSQL = "select * from SkyWork where 1=1 ";

            if (objType.sWName != "")
            {
                sSearch += " and sWName like '%" + SafeSqlText(objType.sWName) + "%'";
            }
            if (objType.sSkyCID != "")
            {
                sSearch += " and sSkyCID='" + SafeSqlText(objType.sSkyCID) + "' ";
            }
            if (objType.sWType != "")
            {
                sSearch += " and sWType='" + SafeSqlText(objType.sWType) + "' ";
            }

            sSearch += " ORDER BY SkyWork.dCreateDate  DESC";

            this.sSQL += sSearch;
            reValue = res.PaginationPage(this.sSQL, ref pPage);
            return reValue;
        }
    }
    #endregion

    

}
