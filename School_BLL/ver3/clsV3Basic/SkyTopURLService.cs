/*
 * Lists, reads, adds and updates top-link records through the inherited res data layer, and
 * renders the links as a navigation bar. GetList builds a fixed column list from the table named
 * after the entity's runtime type, keeps only rows whose sUserID is an empty string, and appends
 * LIKE filters and the ordering to sSearch. It then stores the SQL on pPage before handing it to
 * res.PaginationPage. getTopURLHTML instead reads S_SkyTopURL directly through res.ExecuteSQL and
 * formats each row into one column block inside a navbar wrapper.
 */
using System;
using System.Data;

namespace School_BLL.ver3.clsV3Basic
{
    public class SkyTopURLService : SkyBasicV3, IService<School_Entity.SkyTopURL>
    {
        /// <summary>
        /// Doubles each single quote so a filter value stays inside its literal, e.g. O'Neil
        /// becomes O''Neil; null comes back as null.
        /// </summary>
        private static string SqlEscape(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }

        #region "IService<SkyTopURL>"
        public int GetList(School_Entity.SkyTopURL objType, ref School_Entity.PaginationPage pPage)
        {
            int iRet = 0;
            sSQL = "SELECT [sTUID],[sKTID],[sTUName],[sTUImageURL],[sTUAddr],[sPID],[sDID] "
                + "From [" + objType.GetType().Name + "] ";
            // In SQL a NULL sUserID is not equal to '', so rows with a null user are left out as
            // well as rows owned by a user.
            sSQL += "WHERE [sUserID]='' ";
            sSearch = "";
            // Only an empty string skips the filter; a null name passes the test, and the null
            // from SqlEscape concatenates as nothing, giving LIKE '%%', which matches every
            // non-null sTUName.
            if (objType.sTUName != "")
                sSearch += "AND sTUName like '%" + SqlEscape(objType.sTUName) + "%' ";

            if (objType.sTUAddr != "")
                sSearch += "AND sTUAddr like '%" + SqlEscape(objType.sTUAddr) + "%' ";


            // The ordering is added after every filter so that it ends the statement.
            sSearch += " ORDER BY cnt";
            sSQL += sSearch;
            pPage.sSQL = sSQL;
            iRet = res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public School_Entity.SkyTopURL GetEntityByEntity(School_Entity.SkyTopURL entity)
        {
            // The as cast yields null instead of throwing when res returns another type;
            // GetEntityByEntitySQL makes the same call.
            return res.GetEntityByEntity(entity) as School_Entity.SkyTopURL;
        }
        public School_Entity.SkyTopURL GetEntityByEntitySQL(School_Entity.SkyTopURL entity)
        {
            return res.GetEntityByEntity(entity) as School_Entity.SkyTopURL;
        }
        public int AddByEntity(School_Entity.SkyTopURL entity)
        {
            return res.AddByEntity(entity);
        }
        public int UpdateByEntity(School_Entity.SkyTopURL entity)
        {
            return res.UpdateByEntity(entity);
        }
        public string getTopURLHTML()
        {
            string sHTML = "";
            string strSTRPageMenu =
                "<div id='testmenu'> "
                    + "<div class='navbar navbar-default' role='navigation' id='navbar'>{0}</div>"
                + "</div> ";

            string strHTML = "";
            string strPHTML = "";
            // Placeholder {0} takes the row ID as text in front of the column, {1} the link target
            // and {2} the image source.
            string strTR = "{0}"
                                + "<div class='col-md-2'>"
                                    + "<div class='menu-item'>"
                                        + "<a class='navbar-brand' href='{1}' target='_blank'>"
                                             + "<img src='{2}' />"
                                        + "</a>"
                                    + "</div>"
                                + "</div>";


            sSQL = "SELECT [sTUID],[sTUName],[sTUImageURL],[sTUAddr] FROM [S_SkyTopURL] "
                    + "ORDER BY cnt;";
            DataTable dt = new DataTable();
            // res fills dt through the ref parameter.
            res.ExecuteSQL(sSQL, ref dt);

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The address and image URL are HTML-encoded before they go into the href and src
                // attributes.
                strHTML = string.Format(strTR,
                    res.UsToolsIsDBNull(dt.Rows[i]["sTUID"]),
                    System.Web.HttpUtility.HtmlEncode(res.UsToolsIsDBNull(dt.Rows[i]["sTUAddr"])),
                    System.Web.HttpUtility.HtmlEncode(res.UsToolsIsDBNull(dt.Rows[i]["sTUImageURL"])),
                    res.UsToolsIsDBNull(dt.Rows[i]["sTUName"]));
                strPHTML += strHTML;
            }
            // With no rows strPHTML stays empty, so the result is the navbar wrapper with nothing
            // inside it.
            strSTRPageMenu = string.Format(strSTRPageMenu, strPHTML);
            sHTML = strSTRPageMenu;
            return sHTML;
        }
        #endregion
    }

}
