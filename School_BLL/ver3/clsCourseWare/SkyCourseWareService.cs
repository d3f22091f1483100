/*
 * Builds filtered, paged course-ware queries, and passes single-entity get, add and update calls
 * straight to the res member inherited from SkyBasicV3. GetList appends one AND clause to sSearch
 * for each filled-in filter and copies the result into sSQL. It then lets res.PaginationPage fill
 * pPage by reference and return the count.
 */
#region

using System.Runtime.CompilerServices;
using School_Entity;
using School_BLL.clsPublic;

#endregion

namespace School_BLL.ver3.clsCourseWare
{
    /// <summary>
    ///     教学课件逻辑
    /// </summary>
    public class SkyCourseWareService : SkyBasicV3, IService<SkyCourseWare>
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetList(SkyCourseWare objType, ref PaginationPage pPage)
        {
            sSearch = "";
            var iCount = 0;
            sSQL = "";
            // These four checks test only for "", so a null field still adds a clause. EscapeSql
            // returns null, which concatenates as empty text, giving for example LIKE '%%'.
            if (objType.sCWID != "")
            {
                sSearch += " AND sCWID LIKE '%" + EscapeSql(objType.sCWID) + "%'";
            }

            if (objType.sCWName != "")
            {
                sSearch += " AND sCWName LIKE '%" + EscapeSql(objType.sCWName) + "%'";
            }

            if (objType.sCWTID != "")
            {
                sSearch += " AND sCWTID ='" + EscapeSql(objType.sCWTID) + "'";
            }

            if (objType.sCWState != "")
            {
                sSearch += " AND sCWState ='" + EscapeSql(objType.sCWState) + "'";
            }
            if (!string.IsNullOrEmpty(objType.sCreateBy))
                sSearch += "  AND sCreateBy='" + EscapeSql(objType.sCreateBy) + "'";

            sSearch += "";

            sSQL += sSearch;
            iCount = res.PaginationPage(sSQL, ref pPage);
            return iCount;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SkyCourseWare GetEntityByEntity(SkyCourseWare entity)
        {
            return (SkyCourseWare) res.GetEntityByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int AddByEntity(SkyCourseWare entity)
        {
            return res.AddByEntity(entity);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int UpdateByEntity(SkyCourseWare entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// Doubles single quotes, so a value like a'b is embedded as a''b inside the quoted
        /// literal.
        /// </summary>
        private static string EscapeSql(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
