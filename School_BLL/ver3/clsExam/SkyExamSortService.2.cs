/*
 * Serves SkyExamSort entities, forwarding fetch, add and update calls to res. GetEntityByEntitySQL
 * makes the same call as GetEntityByEntity. GetExamSortTreeJS reads every Exm_Sort row with the
 * highest ID first. It returns JavaScript text that declares a settings object setting1, with
 * simple data enabled and zTreeOnClick as its click handler, and an array zNodes1 holding one node
 * per row. The page that runs this text must define zTreeOnClick. GetList fills the caller's
 * DataTable with the same query and returns 0.
 */
using School_DAL;
using School_Entity;
using System.Data;
using System.Web;

namespace School_BLL.ver3.clsExam
{
    public class SkyExamSortService : SkyBasicV3, IService<SkyExamSort>
    {
        public SkyExamSort GetEntityByEntity(SkyExamSort entity)
        {
            return (SkyExamSort)res.GetEntityByEntity(entity);
        }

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
        /// 【Jquery Tree】获取课件库层目录　构建树型目录
        /// </summary>
        /// <returns></returns>
        public string GetExamSortTreeJS()
        {
            string fResult = "";
            sSQL = @"SELECT  * FROM  Exm_Sort order by ID desc";
            DataTable dt1 = new DataTable();
            res.ExecuteSQL(sSQL, ref dt1);
            string nr = @"
";
            fResult += @"var setting1 = {
	data: {
		simpleData: {
			enable: true
		}
	},";
            fResult += @"	callback: {";
            fResult += nr;
            fResult += @"		onClick: zTreeOnClick";
            fResult += @"	}";
            fResult += @"};" + nr; ;
            fResult += @"var zNodes1 =" + nr + "[" + nr;
            // Doubled braces produce literal { and } through string.Format. The nine placeholders
            // follow the order of objVal: id, pId, title, Name, name, ClassName, type, url and
            // target.
            string levItem = @"{{id:{0},pId:{1},title:'{2}',Name:'{3}',name:'{4}',ClassName:'{5}',type:'{6}',url:'{7}',target:'{8}'}},";

            string r1 = "";
            for (int i = 0; i < dt1.Rows.Count; i++)
            {
                DataRow dRow = dt1.Rows[i];
                string fSQL1 = "";
                string sClass = "";
                string sName = "";
                // The Name column feeds title, Name and name. Only the Name property is blanked
                // when the value is "0". For example, a Name of "0" gives title:'0' and Name:''.
                sName = HttpUtility.JavaScriptStringEncode(res.UsToolsIsDBNull(dRow["Name"]));
                sClass = "level1";
                fSQL1 = res.UsToolsIsDBNull(dRow["Name"]);
                if (fSQL1 == "0")
                {
                    fSQL1 = "";
                }
                fSQL1 = HttpUtility.JavaScriptStringEncode(fSQL1);
                string name1 = sName;
                string t2 = levItem;
                object[] objVal =
                {
                   res.UsToolsIsDBNull(dRow["ID"]),
                   res.UsToolsIsDBNull(dRow["PID"]),
                   sName,
                   fSQL1,
                   name1,
                   sClass,
                   "",
                   "",
                   "_blank"
               };
                r1 = string.Format(t2, objVal);
                // Every node ends with a comma, including the last one before the closing "];".
                fResult += r1 + nr;

            }
            fResult += "];" + nr;
            fResult += "//*************************************************************  " + nr;

            return fResult;
        }

        //GetList
        public int GetList(ref DataTable dt)
        {
            sSQL = @"SELECT  * FROM  Exm_Sort order by ID desc";
            // Fills the DataTable passed by the caller. The return value is 0 whatever the query
            // yields.
            res.ExecuteSQL(sSQL, ref dt);
            return 0;
        }
    }
}
