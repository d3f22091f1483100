/*
 * Pages, reads, adds and updates dictionary entries, and renders entries of one type as HTML
 * option elements. GetList and GetListGroup build their query text in the inherited sSQL and
 * sSearch fields. They keep only rows whose sUserID is empty and add optional type and name
 * filters, with quotes doubled by SqlEscape. They then store the query on pPage and hand it to
 * res.PaginationPage. The entity methods pass straight through to res, while SortGet runs its own
 * query through res.ExecuteSQL.
 */
using System;
using System.Data;


namespace School_BLL.ver3.clsV3Basic
{
    public class SkyDictionaryService : SkyBasicV3, IService<School_Entity.SkyDictionary>
    {
        /// <summary>
        /// Doubling each single quote keeps the value inside its quoted SQL literal, and null comes
        /// back as null.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        #region "IService<SkyDictionary>"
        public int GetListGroup(School_Entity.SkyDictionary objType, ref School_Entity.PaginationPage pPage)
        {
            int iRet = 0;
            // The FROM table name is the entity's class name.
            sSQL = "SELECT [sDID],[sDType],[sDTypeName],[cnt],'' AS S_CNT,'' AS S_INT,'' AS S_ROW,'' AS S_RowID,[sUpdateDate],[sUpdateTime],[sIP] "
                + "From [" + objType.GetType().Name + "] ";
            sSQL += "WHERE [sUserID]='' ";
            // The subquery keeps, for each sDType, only the row with the smallest sDID. For
            // example, rows 3 and 5 of one type leave only row 3.
            sSQL += "AND sDID in (select min(sDID) from S_SkyDictionary group by sDType) ";
            sSearch = "";
            if (!string.IsNullOrEmpty(objType.sDType))
                sSearch += "AND sDType='" + SqlEscape(objType.sDType) + "' ";

            if (!string.IsNullOrEmpty(objType.sDTypeName))
                sSearch += "AND sDTypeName like '%" + SqlEscape(objType.sDTypeName) + "%' ";


            // ORDER BY goes last because sSearch is appended after the WHERE conditions as one
            // piece.
            sSearch += " ORDER BY cnt";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public int GetList(School_Entity.SkyDictionary objType, ref School_Entity.PaginationPage pPage)
        {
            int iRet = 0;
            sSQL = "SELECT [sDID],[sDType],[sDTypeName],[cnt],'' AS S_CNT,'' AS S_INT,'' AS S_ROW,'' AS S_RowID,[sUpdateDate],[sUpdateTime],[sIP] "
                + "From [" + objType.GetType().Name + "] ";
            sSQL += "WHERE [sUserID]='' ";
            sSearch = "";
            if(!string.IsNullOrEmpty(objType.sDType))
                sSearch += "AND sDType='" + SqlEscape(objType.sDType) + "' ";
            
            if (!string.IsNullOrEmpty(objType.sDTypeName))
                sSearch += "AND sDTypeName like '%" + SqlEscape(objType.sDTypeName) + "%' ";


            sSearch += " ORDER BY cnt";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public School_Entity.SkyDictionary GetEntityByEntity(School_Entity.SkyDictionary entity)
        {
            return res.GetEntityByEntity(entity) as School_Entity.SkyDictionary;
        }
        /// <summary>
        /// Passes no SQL of its own, so it gives the same result as GetEntityByEntity.
        /// </summary>
        public School_Entity.SkyDictionary GetEntityByEntitySQL(School_Entity.SkyDictionary entity)
        {
            return res.GetEntityByEntity(entity) as School_Entity.SkyDictionary;
        }
        public int AddByEntity(School_Entity.SkyDictionary entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(School_Entity.SkyDictionary entity)
        {
            return res.UpdateByEntity(entity);
        }
        #endregion

        public string SortGet(string sDType)
        {
            string str = "";
            // Unlike the list methods, this query does not filter on sUserID.
            sSQL = "SELECT * FROM S_SkyDictionary WHERE sDType = '" + SqlEscape(sDType) + "'";
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            // sDType goes into data-id, and sDTypeName is both the value and the visible text.
            // Both are HTML-encoded.
            string strTemp = "<option data-id=\"{0}\" value=\"{1}\">{1}</option>";
            string strInHTML = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                strInHTML = string.Format(strTemp,
                    System.Web.HttpUtility.HtmlEncode(dt.Rows[i]["sDType"].ToString()),
                    System.Web.HttpUtility.HtmlEncode(dt.Rows[i]["sDTypeName"].ToString()));
                // Each option ends with a newline, and no rows gives an empty string.
                str = str + strInHTML + "\n";
            }
            return str;
        }
    }
}
