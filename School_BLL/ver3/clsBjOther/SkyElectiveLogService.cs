/*
 * Reads and writes elective sign-up log rows through a DbTools instance the constructor creates.
 * GetList turns the non-empty fields of a SkyElectiveLog probe into filter clauses and appends a
 * descending sElectiveID order. It then passes that text with pPage to res.PaginationPage, and the
 * other methods forward directly to res.
 */
using School_Entity;
using School_Tools;
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Web;

namespace School_BLL.ver3.clsBjOther
{
    public class SkyElectiveLogService : IService<SkyElectiveLog>
    {
        public DbTools res;
        public string sSQL;
        public string sSearch;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyElectiveLogService()
        {
            res = new DbTools();
            this.sSQL = "";
            this.sSearch = "";
        }
        /// <summary>
        /// 获取列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyElectiveLog objType, ref PaginationPage pPage)
        {
            int iResult = 0;
            //条件分页SQL获得
            this.sSQL = "select {0} from " + objType.GetType().Name + " where 1=1 ";
            this.sSQL = @"";
            this.sSearch = "";

            if (objType.sUserID != "")
            {
                // User, TID, method and type are exact matches; only sCourseName uses a contains
                // match.
                this.sSearch += @" and sUserID = '" + SqlText(objType.sUserID) + "' ";
            }
            if (objType.sCourseName != "")
            {
                sSearch += @" and sCourseName like '%" + SqlText(objType.sCourseName) + "%'";
            }
            

            if (objType.iIsDel != "")
            {
                sSearch += @" and iIsDel = '" + SqlText(objType.iIsDel) + "' ";
            }

            if (objType.sSkyTID != "")
            {
                sSearch += @" and sSkyTID = '" + SqlText(objType.sSkyTID) + "' ";
            }
            // When StudentElective writes a log, sElectiveMethod and sElectiveType hold OprID and
            // IsSystem as text, so filters take values such as "0" or "1".
            if (objType.sElectiveMethod != "")
            {
                sSearch += @" and sElectiveMethod = '" + SqlText(objType.sElectiveMethod) + "'";
            }
            if (objType.sElectiveType != "")
            {
                sSearch += @" and sElectiveType = '" + SqlText(objType.sElectiveType) + "'";
            }

            // Sorting by sElectiveID descending lists the highest ids first.
            sSearch += @" order by sElectiveID desc ";

            this.sSQL = this.sSQL + sSearch;

            pPage.sSQL = sSQL;

            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyElectiveLog GetEntityByEntity(SkyElectiveLog entity)
        {
            return (SkyElectiveLog)res.GetEntityByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyElectiveLog GetEntityByEntitySQL(SkyElectiveLog entity)
        {
            return (SkyElectiveLog)res.GetEntityByEntity(entity);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyElectiveLog entity)
        {
            return res.AddByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyElectiveLog entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// Doubles single quotes, so it's becomes it''s; null stays null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
