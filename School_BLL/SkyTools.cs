/*
 * Holds helpers shared by the business-layer classes that derive from it. These cover text
 * formatting, input checks that end the HTTP response on bad input, and wrappers that forward SQL
 * to a new SkyData per call. Paging and row-count helpers sit on those wrappers, alongside
 * reflection that copies a DataRow into an object's fields, logging through WebOprLog and writing
 * to the response. Nothing is kept between calls except the text fields set by SkyInitialize.
 * Members that use HttpContext.Current only work inside a live web request.
 */
using System;
using School_Entity;
using School_DAL;
using System.Data;
using System.Reflection;
using System.Web;
using School_BLL.clsPublic;
using System.Text;

namespace School_BLL
{
    public class SkyTools
    {
         
        /// <summary>
        /// These text fields stay null until SkyInitialize is called; no constructor sets them.
        /// </summary>
        public string sN;
        public string sT;
        public string sshowURL;
        public string sDefaultSplit;
        public string sKpiInputName;
        public string sKpiInputSplit;

        //初始化公用文本
        public void SkyInitialize()
        {
            sN = "\r\n";
            sT = "\t";
            sshowURL = "";
            sDefaultSplit = ",";
            sKpiInputName = "KpiInput";
            sKpiInputSplit = "_";
        }
        #region SkyTool_GetNowDate
        //获得今天的时间字符串（日期格式）
        public string SkyTool_GetNowString()
        { return SkyTool_GetNowString(0); }
        /// <summary>
        /// iType 0 gives date and time with colons turned into dashes, so the time reads HH-mm-ss;
        /// 1 gives the date only; any other value keeps the colons.
        /// </summary>
        public string SkyTool_GetNowString(int iType)
        {
            string a = string.Empty;
            switch (iType)
            {
                case 0:
                    a = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace("/", "-").Replace(":", "-");
                    break;
                case 1:
                    a = DateTime.Now.ToString("yyyy-MM-dd");
                    break;
                default:
                    a = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    break;
            }

            return a;
        }
#endregion

        #region SkyTool_GetGuid
        public string SkyTool_GetGuid()
        { return Guid.NewGuid().ToString().ToUpper(); }
        #endregion

        #region SkyTool_DBNull
        public string SkyTool_DBNull(object obj) 
        {
            if (Convert.IsDBNull(obj))
            { return ""; }
            else
            { return obj.ToString(); }
        }
        #endregion

        #region SkyTool_Math_IsInt
        /// <summary>
        /// Returns the input unchanged when int.Parse accepts it; otherwise, including null, empty
        /// or out-of-range text, it writes nothing and ends the HTTP response, so the page stops
        /// instead of using the value.
        /// </summary>
        public string SkyTool_Math_IsInt(string para)
        {
            try
            { int.Parse(para); return para; }
            catch
            { HttpContext.Current.Response.Write(""); HttpContext.Current.Response.End(); return ""; }
        }
        #endregion

        #region SkyTool_Math_IsFloat
        public string SkyTool_Math_IsFloat(string para)
        {

            // Trims, drops double tabs and CRLF pairs, then removes every dot before the integer
            // check, so "12.5" is tested as "125" and passes, and the cleaned text with its dot is
            // what is returned.
            para = para.Trim().Replace("\t\t", "").Replace("\r\n", "");//半角
            string tmp = para;
            para = para.Replace(".", "");//半角
            try
            { int.Parse(para); return tmp; }
            catch
            { HttpContext.Current.Response.Write(""); HttpContext.Current.Response.End(); return tmp; }

        }
        #endregion

        #region SkyTool_Math_SigleN2
        public string SkyTool_Math_SigleN2(object obj)
        {
            try
            {
                // Parses via the value's text and keeps two decimals, e.g. 3.456 gives "3.46";
                // null, non-numeric text or any parse failure gives "0.00".
                float a = Convert.ToSingle(obj.ToString());
                return a.ToString("f2");
            }
            catch (Exception ex)
            { return "0.00"; }
        }
        #endregion

        #region SkyTool_String_ReplaceBadChar
        public string SkyTool_String_ReplaceBadChar(object obj)
        {
            return obj.ToString().Replace(char.ConvertFromUtf32(0x2009), " ").Replace(char.ConvertFromUtf32(0x202F), " ").Replace(Char.ConvertFromUtf32(0x9), "");
        }
        #endregion

        #region SkyTool_String_GetLeftStr
        public string SkyTool_String_GetLeftStr(string content, int length)
        {
            //替换特殊html标签

            content = content.Trim();
            content = content.Replace("<BR>", "");
            content = content.Replace("<br/>", "");

            Encoding chEncoding = Encoding.GetEncoding("GB2312");

            StringBuilder sb = new StringBuilder();
            int iLength = 0;
            foreach (char c in content)
            {
                //  记算字符串的字节数
                //  双字节字符的计1；单字节字符计0.5。
                int ichLength = chEncoding.GetByteCount(new char[] { c });
                // The budget is counted in GB2312 bytes: two per Chinese character, one per ASCII
                // character. The loop stops at the first character that would overflow, so a later
                // narrower one is never added. E.g. length 5 on "ab中文" keeps a, b and 中 (4 bytes)
                // and drops 文, which would make 6.
                if (iLength + ichLength > length)
                {
                    break;
                }

                sb.Append(c);
                iLength += ichLength;
            }
            return sb.ToString();
        }
        #endregion

        #region SkyTool_String_GetLength
        public string SkyTool_String_GetLength(string s, int ilength)
        {
            // Counts characters, not bytes, and appends ".." after the cut, so the result can be
            // two characters longer than ilength: "abcdef" with 3 gives "abc..".
            if (s.Length > ilength)
            {
                s = s.Substring(0, ilength) +"..";
            }
            return s;
        }
        public string SkyTool_String_GetLength(object sInfo, object ilength)
        { 
         // Convert turns null into 0 and "" respectively, so a null length cuts any non-empty text
         // down to "..".
         int tmpiLength = Convert.ToInt32(ilength);
         string s = Convert.ToString(sInfo); 

         if (s.Length > tmpiLength)
            {
                s = s.Substring(0, tmpiLength) + "..";
            }
            return s;
        }

        #endregion

        /// <summary>
        /// This and the data wrappers below each build a new SkyData and pass their arguments
        /// through, returning its result as is.
        /// </summary>
        public bool SkyDataUpDate(string sSQL, object sRate, bool isAdd)
        {
            SkyData SkyT = new SkyData();
            return SkyT.SkyDataUpDate(sSQL, sRate, isAdd);
        }
          
        public DataSet SkyDataCreateDs(string SkySQL, string TName)
        {
            SkyData SkyT = new SkyData();
            return SkyT.DataskyDataCreateDs(SkySQL, TName);
        }

        public DataSet DataskyDataCreateDs(string SkySql, string skyTName, int Cpage, int CPagesize)
        {
            SkyData SkyT = new SkyData();
            return SkyT.DataskyDataCreateDs(SkySql, skyTName, Cpage, CPagesize);
        }
        public DataSet DataskyDataCreateDs(string SkySql, int Cpage, int CPagesize)
        {
            SkyData SkyT = new SkyData();
            return SkyT.DataskyDataCreateDs(SkySql, Cpage, CPagesize);
        }
          
        //values 依次绑定到语句中的 @p0、@p1……
        public DataTable SkyDataCreateDT(string SkySQL, params object[] values)
        {
            SkyData SkyT = new SkyData();
            return SkyT.DataskyDataCreateDT(SkySQL, values);
        }
           
        public int SkyDataSQLOpr(string SkySQL, params object[] values)
        {
            SkyData SkyT = new SkyData();
            return SkyT.DataskyDataSqlOpr(SkySQL, values);
        }
          
        public string SkyDataSQLExecuteScalar(string SkySQL, params object[] values)
        {
            SkyData SkyT = new SkyData();
            return SkyT.DataskyDataSQLExecuteScalar(SkySQL, values);
        }

        #region Data_SkyDataCreateExcelDT
        public DataTable DataSkyDataCreateExcelDT(string sql, string Upath)
        {
            SkyData SkyT = new SkyData();
            return SkyT.DataSkyDataCreateExcelDT(sql, Upath);
        }

        public void DataSkyDataCreateExcelDT(string sql, string Upath, ref DataTable dt)
        {
            SkyData SkyT = new SkyData();
            SkyT.DataSkyDataCreateExcelDT(sql, Upath, ref dt);
        }
        #endregion

        /// <summary>
        /// 获得分页后的SQL
        /// </summary>
        /// <param name="sSQL">要查询分页的SQL</param>
        /// <param name="iCurrent">当前页码</param>
        /// <param name="iPagesize">每页大小</param>
        /// <returns></returns>
        public DataSet SkyDataSetPage(string sSQL, int iCurrent, int iPagesize)
        {
            // Turns the 1-based page number into a row offset, so Cpage receives an offset: page 3
            // with size 20 passes 40, page 1 passes 0.
            return DataskyDataCreateDs(sSQL, (iCurrent - 1) * iPagesize, iPagesize);
        }
        /// <summary>
        /// 获得分页后的数据表格
        /// </summary>
        /// <param name="sSQL">要查询分页的SQL</param>
        /// <param name="iCurrent">当前页码</param>
        /// <param name="iPagesize">每页大小</param>
        /// <returns></returns>
        public DataTable SkyDataTablePage(string sSQL, int iCurrent, int iPagesize)
        {
            return SkyDataSetPage(sSQL, iCurrent, iPagesize).Tables[0];
        }
        /// <summary>
        /// 获得SQL的记录数
        /// </summary>
        /// <param name="sSQL">要查询总数的SQL</param>
        /// <returns></returns>
        public string SkyGetSQLCount(string sSQL)
        {
            // Lowercasing lets the <order by> marker match in any case; the text from the marker
            // on is dropped because SQL Server rejects ORDER BY in a derived table without TOP. A
            // marker at position 0 is not treated as found.
            sSQL = sSQL.ToLower();

            if (sSQL.IndexOf("<order by>") > 0)
            {
                //需要排序
                sSQL = sSQL.Substring(0, sSQL.IndexOf("<order by>"));
            }
            // Example: "select * from t <order by> id" becomes " select count(1) from( select *
            // from t  ) as tbtemp ", and the count comes back as a string.
            string newSQL = " select count(1) from( " + sSQL + " ) as tbtemp ";
            return SkyDataSQLExecuteScalar(newSQL);
        }

         
        public object SkyReflectionUpdate(DataRow dr ,object sStruct)    
        {         
            FieldInfo[] memberInfos =sStruct.GetType().GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance); 
            string sName = null; 
            string sValue= null; 
            string sLocalName = null; 

            foreach (FieldInfo fInfo in memberInfos)
            { 
                sName = fInfo.Name; 
                //公有字段与列同名，私有字段 _iID 对应列 iID
                sLocalName = sName.StartsWith("_") ? sName.Substring(1, sName.Length - 1) : sName; 

                try
                { 
                    // Every value is written as a string, with DBNull as "". A missing column or a
                    // non-string field throws, and the empty catch skips that field silently.
                    sValue = SkyTool_DBNull(dr[sLocalName]); 

                    fInfo.SetValue(sStruct, sValue); 
                } 
                catch (Exception ex)
                { } 
            } 
            // The object is changed in place and returned; for a boxed value type only the box
            // changes, so callers must use the returned value, as the subclasses do.
            return sStruct; 
        } 


        #region writelog
        /// <summary>
        /// 写入操作日志
        /// </summary>
        /// <param name="FunC"></param>
        /// <param name="OprType"></param>
        /// <param name="sTitle"></param>
        /// <param name="sInfo"></param>
        /// <param name="sKeyID"></param>
        /// <param name="sSQL"></param>
        /// <param name="sUserID"></param>
        public void SkyWriteLog(SkyWriteLog_FuncID FunC, SkyWriteLog_OprType OprType,
            string sTitle, string sInfo, string sKeyID,string sSQL, string sUserID)
        {
            WebOprLog skyt = new WebOprLog();
            skyt.SkyWriteLog(FunC, OprType, sTitle, sInfo, sKeyID, sSQL, sUserID);
        }
        //不写入sql
        public void SkyWriteLog(SkyWriteLog_FuncID FunC, SkyWriteLog_OprType OprType,
            string sTitle, string sInfo,string sUserID)
        {
            SkyWriteLog(FunC, OprType, sTitle, sInfo, "", "", sUserID);
        }
        #endregion

        #region SkyMessage
        public void SkyToolMessage(string sInfo)
        {
            HttpContext.Current.Response.Write(sInfo);
        }
        /// <summary>
        /// Both texts are JavaScript-string encoded so quotes cannot end the single-quoted
        /// literals; the page alerts and then navigates to sUrl.
        /// </summary>
        public void SkyToolMessage(string sInfo, string sUrl)
        {
            HttpContext.Current.Response.Write("<script lanquage='javascript'>alert('" + HttpUtility.JavaScriptStringEncode(sInfo) + "');location.href='" + HttpUtility.JavaScriptStringEncode(sUrl) + "'</script>");
        }
        #endregion 
    }
}
