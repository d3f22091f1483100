/*
 * Reads every exam category row from Sky_ExamSort through the inherited res helper. It either
 * returns the rows or writes them out as JavaScript text: a setting object plus one tree node per
 * row, with id taken from ID and pId from superID. The editable tree wires up click, change,
 * delete and add callbacks, while the read-only tree marks a node as checked when its id is in a
 * comma-separated list. A count method sums the exam paper plans matched to one id.
 */
using System;
using System.Linq;
using System.Data;
using System.Web;

using School_Entity;

namespace School_BLL.ver3.clsExam
{
    public class SkyExamSortService : SkyBasicV3, IService<SkyExamSort>
    {
        public SkyExamSort GetEntityByEntity(SkyExamSort entity)
        {
            return (SkyExamSort)res.GetEntityByEntity(entity);
        }

        /// <summary>
        /// This calls the same res.GetEntityByEntity as GetEntityByEntity and supplies no custom
        /// query.
        /// </summary>
        public SkyExamSort GetEntityByEntitySQL(SkyExamSort entity)
        {
            return (SkyExamSort)res.GetEntityByEntity(entity);
        }

        public int AddByEntity(SkyExamSort entity)
        {
            return res.AddByEntity(entity);
        }

        public int UpdateByEntity(SkyExamSort entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// Each query row becomes one node literal followed by a comma and CRLF, so the output holds
        /// one line per category inside the zNodes array.
        /// </summary>
        public string GetExamSortTreeJS()
        {
            string s = "";
            sSQL = "SELECT * FROM Sky_ExamSort ";
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);
            //开始写js树

            string a1 = "\r\n";
            s = "var setting='', zNodes=[]";
            s = s + a1;
            s = s + "var setting = {isEdit:true, isAdd:true, isDel:true, callback:{click:onClick, change1:onChange, delete:onClickDelete, add:onClickAdd} };" + a1;
            s = s + "zNodes = [" + a1;
            // The placeholders index into the Format arguments: {0} is ID, {1} is superID, {2} is
            // the encoded name, {3} is the wNo text put in "open", and {8} is the constant 0 put
            // in "isParent". Doubled braces print literal braces.
            string strFormat = "{{ \"id\":{0}, \"pId\":{1}, \"name\":\"{2}\",\"open\":{3}, \"isParent\":{8}, click:\"testclick{0}\" }}";
            string ss = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                string dbUserName = "";
                string sOpen = "";
                string ssName = "";
                // JavaScriptStringEncode escapes quotes and backslashes, so a name such as a"b
                // stays inside the double-quoted name string.
                ssName = HttpUtility.JavaScriptStringEncode(res.UsToolsIsDBNull(dr["sName"]));
                sOpen = "false";
                dbUserName =  "" + res.UsToolsIsDBNull(dr["wNo"]);
                if (dbUserName == "")
                {
                    dbUserName = "";
                }
                string strTemp0 = ssName;
                //写数据   其他写在此处或外部都可
                ss = string.Format(strFormat, res.UsToolsIsDBNull(dr["ID"]), res.UsToolsIsDBNull(dr["superID"]) , ssName, dbUserName, strTemp0, sOpen, "", "",0);
                s = string.Concat(s, ss, ",", a1);
            }
            s = s + "];" + a1;
            s = s + "" + a1;

            return s;
        }

        public int GetList(ref DataTable dt)
        {
            sSQL = "SELECT * FROM Sky_ExamSort ";
            res.ExecuteSQL(sSQL, ref dt);
            return 0;
        }

        public string GetExamSortTreeJSSelect(string sList)
        {
            string s = "";
            // The trailing comma lets every id in the list, including the last one, be found as
            // "id," in the loop below.
            sList = sList + ",";
            sSQL = "SELECT * FROM Sky_ExamSort ";
            DataTable dt = new DataTable();
            res.ExecuteSQL(sSQL, ref dt);


            //开始写js树
            string a1 = "\r\n";
            s = "var zNodes = [";
            s = s + a1;
            s = s + "var setting = {isEdit:false, isAdd:false, isDel:false, callback:{click:onClickA1} };" + a1;
            s = s + "var zTreeObj;" + a1;
            string strFormat = "{{ \"id\":{0}, \"pId\":{1}, \"name\":\"{2}\",\"open\":{3}, \"isParent\":{8}, click:\"testclick{0}\", checked:{9} }}";
            string ss = "";
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow dr = dt.Rows[i];
                string dbUserName = "";
                string sOpen = "";
                string ssName = "";
                ssName = HttpUtility.JavaScriptStringEncode(res.UsToolsIsDBNull(dr["sName"]));
                sOpen = "";
                dbUserName = "" + res.UsToolsIsDBNull(dr["wNo"]);
                dbUserName = "";
                if (dbUserName == "")
                {
                    dbUserName = "";
                }
                string strTemp0 = ssName;
                string strChecked = "false";
                // Example: sList "3,12" becomes "3,12,". Row id 12 finds ",12," and is checked,
                // while row id 2 finds nothing and stays false.
                if (("," + sList).IndexOf("," + res.UsToolsIsDBNull(dr["id"]) + ",") >= 0)
                {
                    strChecked = "true";
                }
                // {9} receives strChecked as a bare true or false literal, and {3} gets the blank
                // dbUserName.
                ss = string.Format(strFormat, res.UsToolsIsDBNull(dr["ID"]), res.UsToolsIsDBNull(dr["superID"]), ssName, dbUserName, strTemp0, sOpen, "", "", 0, strChecked);
                s = string.Concat(s, ss, a1);
            }
            s = s + "];" + a1;
            s = s + "" + a1;

            return s;
        }

        /// <summary>
        /// Adds three counts from Sky_ExamPaperPlan for plans of type sType whose department, class
        /// or student column equals sID. UNION ALL keeps all three counts before SUM adds them, and
        /// the total comes back as text from oCount.
        /// </summary>
        public string GetExamSortCount(string sID, string sType)
        {
            object oCount = new object();
            sSQL = "SELECT COUNT(0) FROM dbo.Sky_ExamPaperPlan WHERE 1=1" + sID + "";
            sSQL = "SELECT SUM(T.sTotal) FROM (" +
                "SELECT COUNT(0) AS sTotal FROM dbo.Sky_ExamPaperPlan WHERE sEPPType='{3}' AND sDepartmentID = '{0}'" +
                " UNION ALL" +
                " SELECT COUNT(0) AS sTotal FROM dbo.Sky_ExamPaperPlan WHERE sEPPType='{4}' AND sClassID = '{1}'" +
                " UNION ALL" +
                " SELECT COUNT(0) AS sTotal FROM dbo.Sky_ExamPaperPlan WHERE sEPPType='{5}' AND sStudentID = '{2}'" +
                ") AS T";
            // Single quotes are doubled, so a'b becomes a''b inside the quoted SQL literal.
            string sSafeID = ("" + sID).Replace("'", "''");
            string sSafeType = ("" + sType).Replace("'", "''");
            // sID fills slots 0 to 2 and sType fills slots 3 to 5, so one id is tested against the
            // department, class and student columns alike.
            sSQL = string.Format(sSQL, sSafeID, sSafeID, sSafeID, sSafeType, sSafeType, sSafeType);
            res.ExecuteSQL(sSQL, ref oCount);
            return oCount.ToString();
        }
    }
}
