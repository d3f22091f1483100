/*
 * Serves exam points stored in Z_SkyExamPoint through the res helper inherited from SkyBasicV3. It
 * offers paged listing, entity fetch, add and update for IService<SkyExamPoint>, a full list into
 * a DataTable, and a script text that defines a tree of all points. The query methods keep their
 * SQL in the inherited sSQL field, and the paged list also resets and uses sSearch.
 */
using System;
using School_DAL;
using School_Entity;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data;

namespace School_BLL.ver3.clsExam
{
    public class SkyExamPointService : SkyBasicV3, IService<SkyExamPoint>
    {
        #region IService<SkyExamPoint> 成员
        public int GetList(SkyExamPoint objType, ref PaginationPage pPage)
        {
            sSearch = "";

            int iRowCount = 0;

            // The table name is the runtime type name of objType, so a derived entity type would
            // query a table of its own name. Rows with iUsed 99 are hidden, and the order is by
            // iSort.
            sSQL = " SELECT * FROM [" + objType.GetType().Name + "]   WHERE iUsed <> 99 ";
            sSearch += " ORDER BY iSort ASC";
            sSQL += sSearch;

            // res.PaginationPage receives the full query and pPage by reference, and its return
            // value is passed back as the row count.
            iRowCount = res.PaginationPage(sSQL, ref pPage);

            return iRowCount;
        }

        public SkyExamPoint GetEntityByEntity(SkyExamPoint entity)
        {
            return (SkyExamPoint)res.GetEntityByEntity(entity);
        }
        /// <summary>
        /// Makes the same res.GetEntityByEntity call as GetEntityByEntity.
        /// </summary>
        public SkyExamPoint GetEntityByEntitySQL(SkyExamPoint entity)
        {
            return (SkyExamPoint)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyExamPoint entity)
        {

            return res.AddByEntity(entity);

        }
        public int UpdateByEntity(SkyExamPoint entity)
        {
            return res.UpdateByEntity(entity);
        }
        #endregion



        /// <summary>
        /// 取得树状结构的js字符串
        /// </summary>
        /// <returns></returns>
        public String GetExamPointTreeJS()
        {
            String  sRe="";

            // All rows are read here, including those with iUsed 99, unlike both GetList methods.
            sSQL ="SELECT * FROM  dbo.[Z_SkyExamPoint] ORDER BY iSort ASC ";
            DataTable dtRe = new DataTable();
            res.ExecuteSQL(sSQL, ref dtRe);
            String sChange = "\r\n";
            // tree0 is the fixed root node. Each point row then adds one tree entry, and the text
            // ends by pushing -1 onto tree and setting the template and root.
            sRe = "var tree0 = ["+sChange;
            sRe +="0,"+sChange;
            sRe +="0,"+sChange;
            sRe += "'学生系统系统设置'," + sChange;
            sRe += "''," + sChange;
            sRe += "1," + sChange;
            sRe += "1," + sChange;
            sRe += "1," + sChange;
            sRe += "';images/s.gif'," + sChange;
            sRe += "';images/s.gif'," + sChange;
            sRe += "'11'," + sChange;
            sRe += "''," + sChange;
            sRe += "'_self'";

            sRe +=" ];"+sChange;

            String sjscontent = "";
            String  s1 = "";
            String  s2 = "";
            String  s3 = "";
            String  s4 = "";

            for (int i = 0; i < dtRe.Rows.Count; i++)
            {

                DataRow dr1 = dtRe.Rows[i];

                 s1 = res.UsToolsIsDBNull(dr1["sID"]);

                 s2 = res.UsToolsIsDBNull(dr1["sPointName"]);
                 s3 = res.UsToolsIsDBNull(dr1["sParentID"]);
                 s4 = s2;
                // A name whose text is exactly null is shown as empty.
                if (s4 == "null")
                {
                    s4 = "";
                }
                // The name is shown as HTML inside a quoted script string.
                s4 = System.Web.HttpUtility.JavaScriptStringEncode(System.Web.HttpUtility.HtmlEncode(s4));

                String sr = "tree[tree.length] = [{0}, 73736, 1, 1, 1,';images/s.gif',';images/s.gif','<font color=\"#AA5A0C\">{1}','{2}', {3}, {4}, '1','0', '_self'];";
                sjscontent = String.Format(sr, res.UsToolsIsDBNull(dr1["sID"]), s4, "", "", "");

                sRe = sRe + sjscontent + sChange;

            }
            sRe = sRe + "" + sChange;

            sRe = sRe + "tree.push(-1);" + sChange;
            sRe = sRe + "treeTemplate = [ 'basea', 0, '90%', 'right', 'center', 'top',1,1,'F,04,000,0,F,E6E6F9,F,4F4F4F,F,EAEAEA,S,1,file_closed.gif,file_closed1.gif,folder_open.gif,folder_open1.gif' ];" + sChange;
            sRe = sRe + "treeRoot = new Array( 'username' , 'basea.htm' , '' , 'left' , 'top' );";

            return sRe;
        }


        /// <summary>
        /// 取得考试点所有信息
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        public int GetList( ref DataTable dt)
        {
            // Unlike the paged GetList, this orders by iID and returns 0 whatever the number of
            // rows; the rows come back through dt.
            sSQL = " SELECT * FROM [Z_SkyExamPoint]  WHERE iUsed <> 99 ";
            sSQL += " ORDER BY iID ASC";

            res.ExecuteSQL(sSQL,ref  dt);
            return 0;
        }

    }
}
