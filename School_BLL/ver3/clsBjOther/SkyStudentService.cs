/*
 * Builds a paged student search. Each non-empty field of the SkyStudent probe adds a filter
 * clause, and the joined clause text is stored on the page object and handed to the inherited
 * res.PaginationPage, whose result comes back to the caller. Text fields are contains matches, iID
 * is an exact match, and SqlText doubles the quotes in every value before it is spliced in. Single
 * lookups, inserts and updates pass straight through to res.
 */
using System;
using System.Linq;
using School_Entity;
using System.Data;
using System.Runtime.CompilerServices;

namespace School_BLL.ver3.clsBjOther
{
    /// <summary>
    /// Student
    /// </summary>
    public class SkyStudentService : SkyBasicV3, IService<SkyStudent>
    {
        /// <summary>
        /// 获取列表
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyStudent objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iResult = 0;
            //条件分页SQL获得
            this.sSQL = "select {0} from " + objType.GetType().Name + " where 1=1 ";
            this.sSQL = @"";

            // Each check skips null and empty fields, so an all-blank probe yields only the
            // sUserPwd clause appended further down.
            if (!string.IsNullOrEmpty(objType.sUserID))
            {
                // Wrapping the value in % makes this a contains match; for example, sUserID "12"
                // matches "A123".
                sSearch += @" and sUserID like '%" + SqlText(objType.sUserID) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sUserName))
            {
                sSearch += @" and sUserName like '%" + SqlText(objType.sUserName) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyDID))
            {
                sSearch += @" and sSkyDID like '%" + SqlText(objType.sSkyDID) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyPID))
            {
                sSearch += @" and sSkyPID like '%" + SqlText(objType.sSkyPID) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSkyCID))
            {
                sSearch += @" and sSkyCID like '%" + SqlText(objType.sSkyCID) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSUClassPosition))
            {
                sSearch += @" and sSUClassPosition like '%" + SqlText(objType.sSUClassPosition) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSUClassGroup))
            {
                sSearch += @" and sSUClassGroup like '%" + SqlText(objType.sSUClassGroup) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSInd))
            {
                sSearch += @" and sSInd like '%" + SqlText(objType.sSInd) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSCompany))
            {
                sSearch += @" and sSCompany like '%" + SqlText(objType.sSCompany) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSSex))
            {
                sSearch += @" and sSSex like '%" + SqlText(objType.sSSex) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sSState))
            {
                sSearch += @" and sSState like '%" + SqlText(objType.sSState) + "%'";
            }
            if (!string.IsNullOrEmpty(objType.sUState2013))
            {
                sSearch += @" and sUState2013 like '%" + SqlText(objType.sUState2013) + "%'";
            }
            // Both branches append identical clauses, so the DbType value does not change the SQL
            // produced here.
            if (School_Tools.DbTools.DbType == "MsSQL")
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    sSearch += @" and dCreateDate like '%" + SqlText(objType.dCreateDate) + "%'";
                }
                if (!string.IsNullOrEmpty(objType.iID))
                {
                    // iID is compared for equality, but still as a quoted literal rather than a
                    // bare number.
                    sSearch += @" and iID = '" + SqlText(objType.iID) + "' ";
                }
            }
            else
            {
                if (!string.IsNullOrEmpty(objType.dCreateDate))
                {
                    sSearch += @" and dCreateDate like '%" + SqlText(objType.dCreateDate) + "%'";
                }
                if (!string.IsNullOrEmpty(objType.iID))
                {
                    sSearch += @" and iID = '" + SqlText(objType.iID) + "' ";
                }
            }

            // This clause is appended unconditionally, even when every other field is blank, and
            // excludes rows whose sUserPwd equals the probe's sUserPwd.
            sSearch += @" and sUserPwd  <> '" + SqlText(objType.sUserPwd) + "'";
            this.sSQL = this.sSQL + sSearch;

            // The final text is kept on pPage as well as passed in, so the caller can read back
            // the exact SQL that was used.
            pPage.sSQL = sSQL;

            iResult = res.PaginationPage(sSQL, ref pPage);
            return iResult;
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyStudent GetEntityByEntity(SkyStudent entity)
        {
            return (SkyStudent)(res.GetEntityByEntity(entity));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyStudent GetEntityByEntitySQL(SkyStudent entity)
        {
            return (SkyStudent)res.GetEntityByEntity(entity);
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyStudent entity)
        {
            return res.AddByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyStudent entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// Doubles each single quote so the value stays inside its quoted literal; for example,
        /// O'Neil becomes O''Neil, and null is returned as null.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
