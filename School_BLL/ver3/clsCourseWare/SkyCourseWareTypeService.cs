/*
 * Handles course-ware type records: paged and filtered listing, get/add/update by entity, and
 * JavaScript tree data for the page. SQL text goes into the inherited sSQL and sSearch fields and
 * is run through the inherited res object, which also performs the entity operations directly. The
 * two JS methods query active types joined to their pictures. Each row becomes a node appended
 * under fixed header nodes, and the result is returned as a "var treeNodes = [...]" script string.
 */
using School_DAL;
using School_Entity;
using School_Tools;
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.SessionState;

namespace School_BLL.ver3.clsCourseWare
{
    /// <summary>
    /// 【课件类型】
    /// </summary>
    public class SkyCourseWareTypeService : SkyBasicV3, IService<SkyCourseWareType>
    {
        /// <summary>
        /// Builds SQL on the runtime type's name and keeps only bState = 1 rows. It adds a LIKE
        /// filter for each of sCWTID, sCWTName and sParentID that is not "". A null property also
        /// passes the != "" test and yields like '%%'. For example, sCWTName "Tom's" adds and
        /// a.sCWTName like '%Tom''s%'. pPage is passed by ref so res.PaginationPage can fill in the
        /// paging results.
        /// </summary>
        public int GetList(SkyCourseWareType objType, ref PaginationPage pPage)
        {
            // sSearch is an inherited field, so it is reset here to drop clauses left from an
            // earlier call.
            sSearch = "";
            int iRet = 0;
            sSQL = "select * from " + (objType.GetType()).Name + " a where 1=1  ";

            sSQL += @" and a.bState = 1 ";
            if (objType.sCWTID != "")
            {
                sSearch += @" and a.sCWTID like '%" + SqlText(objType.sCWTID) + @"%'";
            }
            if (objType.sCWTName != "")
            {
                sSearch += @" and a.sCWTName like '%" + SqlText(objType.sCWTName) + @"%'";
            }
            if (objType.sParentID != "")
            {
                sSearch += @" and a.sParentID like '%" + SqlText(objType.sParentID) + @"%'";
            }
            // The ORDER BY has to follow every filter clause, so it is appended last.
            sSearch += @" order by a.dAddTime desc ";

            sSQL += sSearch;
            iRet = this.res.PaginationPage(sSQL, ref pPage);
            return iRet;
        }
        public SkyCourseWareType GetEntityByEntity(SkyCourseWareType entity)
        {
            return (SkyCourseWareType)this.res.GetEntityByEntity(entity);
        }
        public int AddByEntity(SkyCourseWareType entity)
        {
            return this.res.AddByEntity(entity);
        }
        public int UpdateByEntity(SkyCourseWareType entity)
        {
            return this.res.UpdateByEntity(entity);
        }

        /// <summary>
        /// Always returns 0, whatever ExecuteSQL does, so results reach the caller only through dt.
        /// There is no bState filter here, so inactive types are included.
        /// </summary>
        public int GetList(ref DataTable dt)
        {
            sSQL = @" select *  from " + "SkyCourseWareType";
            this.res.ExecuteSQL(sSQL, ref dt);
            return 0;
        }

        public string GeCourseWareTypeJS()
        {
            string sJS = string.Empty;
            // The left join keeps types with no picture. A type with several matching picture rows
            // repeats once per row, and each joined row becomes one tree node.
            sSQL = @" select *  from SkyCourseWareType  a
                    left join SkyPictures b on a.iID = b.iTitleID    where a.bstate = 1        
                    order by a.iID ";
            DataTable dt = new DataTable();
            this.res.ExecuteSQL(sSQL, ref dt);
            string sEnter = SkyConst.sLineFeed;
            sJS = "var treeNodes = [" + sEnter;
            // These header nodes are fixed. Row nodes are appended as children of 'my documents',
            // after the 'photos' node.
            sJS += "	{ text: 'parent 1', state: 'closed', children: [" + sEnter;
            sJS += "		{ text: 'my documents', state: 'open', children: [" + sEnter + "			{ text: 'photos', state: 'closed', iconCls: 'icon-save' }," + sEnter;
            // Doubled braces are literal braces in String.Format. The arguments map as follows:
            // {0} is iID; {1}, {2} and {4} are the encoded name; {3} is the checkbox text; {5} is
            // sOpen; {6} and {7} are empty; {8} is a space.
            string ss = @"			{{ 'id': '{0}', text: '{1}', state: '{2}', checked: '{3}' , attributes: {{'p1': '{4}' ,'p2': '{5}'	,'p3': '{6}'	,'p4': '{7}' }}   {8} }}";
            string sTreeNode = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                string sCheckBox = string.Empty;
                string sOpen = string.Empty;
                string sName = string.Empty;
                // JavaScriptStringEncode escapes quotes and backslashes, so the name stays inside
                // its single-quoted literal.
                sName = System.Web.HttpUtility.JavaScriptStringEncode(this.res.UsToolsIsDBNull(row["sCWTName"]));
                sOpen = " state:'" + "closed" + "' ";
                // An empty bDefService text leaves exactly "checked", which is then cleared. Any
                // other value, such as "True", produces "checkedTrue".
                sCheckBox = "checked" + this.res.UsToolsIsDBNull(row["bDefService"]);
                if (sCheckBox == "checked")
                {
                    sCheckBox = "";
                }
                sTreeNode = String.Format(ss, this.res.UsToolsIsDBNull(row["iID"]), sName, sName, sCheckBox, sName, sOpen, "", "", " ");
                sJS += sTreeNode + sEnter;
            }
            // Closes the children of 'my documents', then the children of 'parent 1', then the
            // outer array.
            sJS += "		]}" + sEnter + "	]}" + sEnter;
            sJS += "];" + sEnter;
            return sJS;
        }

        /// <summary>
        /// Produces the same script as GeCourseWareTypeJS; only the spacing of the node template
        /// differs.
        /// </summary>
        public string GeCourseWareTypeDownLoadJS()
        {
            string sJS = string.Empty;
            sSQL = @" select *  from SkyCourseWareType  a 
                    left join SkyPictures b on a.iID = b.iTitleID    where a.bstate = 1        
                    order by a.iID ";
            DataTable dt = new DataTable();
            this.res.ExecuteSQL(sSQL, ref dt);
            
            string sEnter = SkyConst.sLineFeed;
            sJS = "var treeNodes = [" + sEnter;
            sJS += "	{ text: 'parent 1', state: 'closed', children: [" + sEnter;
            sJS += "		{ text: 'my documents', state: 'open', children: [" + sEnter + "			{ text: 'photos', state: 'closed', iconCls: 'icon-save' }," + sEnter;
            string ss = @"			{{  'id': '{0}', text: '{1}', state: '{2}', checked: '{3}' , attributes: {{'p1': '{4}' ,'p2': '{5}'	,'p3': '{6}'	,'p4': '{7}'}} {8} }}";
            string sTreeNode = string.Empty;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow row = dt.Rows[i];
                string sCheckBox = string.Empty;
                string sOpen = string.Empty;
                string sName = string.Empty;
                sName = System.Web.HttpUtility.JavaScriptStringEncode(this.res.UsToolsIsDBNull(row["sCWTName"]));
                sOpen = " state:'" + "closed" + "' ";
                sCheckBox = "checked" + this.res.UsToolsIsDBNull(row["bDefService"]);
                if (sCheckBox == "checked")
                {
                    sCheckBox = "";
                }
                sTreeNode = String.Format(ss, this.res.UsToolsIsDBNull(row["iID"]), sName, sName, sCheckBox, sName, sOpen, "", "", " ");
                sJS += sTreeNode + sEnter;
            }
            sJS += "		]}" + sEnter + "	]}" + sEnter;
            sJS += "];" + sEnter;
            return sJS;
        }

        private static string SqlText(string sValue)
        {
            return sValue == null ? null : sValue.Replace("'", "''");
        }
    }
}
