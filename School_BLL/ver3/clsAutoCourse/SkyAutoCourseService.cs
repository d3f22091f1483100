/*
 * Reads and reschedules rows of the SkyAutoCourse table. It offers paged listing, get, add and
 * update passed to res, lookups by term together with a class, teacher or room,
 * course-number-ordered lists for a class or teacher on one day, and swapping of class dates
 * between two days. Each query is built as text, mostly in the inherited sSQL field, with string
 * inputs passed through SqlText, and then run through res. The bState flag works differently per
 * query: it either adds an order by class date or prefixes set dateformat ymd, which makes SQL
 * Server read date strings as year-month-day.
 */
using System;
using System.Data;
using System.Web.SessionState;
using System.Web;
using School_DAL;
using School_Entity;
using School_Tools;


namespace School_BLL.ver3.clsAutoCourse
{
    public class SkyAutoCourseService : SkyBasicV3, IService<SkyAutoCourse>
    {
        /// <summary>
        /// Numbers every row of the table named by objType's runtime type by iID into the column
        /// rownunber, then passes the text and pPage to res.PaginationPage and returns its result.
        /// sSearch stays empty, so no filter is applied. The row_number order names
        /// SkyAutoCourse.iID, so the query only resolves when that runtime type name is
        /// SkyAutoCourse.
        /// </summary>
        public int GetList(SkyAutoCourse objType, ref PaginationPage pPage)
        {
            sSearch = "";
            int iReturn = 0;
            sSQL = "select * from (select row_number() over (order by SkyAutoCourse.iID) as rownunber,";
            sSQL += objType.GetType().Name + ".* from " + objType.GetType().Name + ") as A ";
            sSearch += "";
            sSQL += sSearch;
            iReturn = res.PaginationPage(sSQL, ref pPage);
            return iReturn;
        }
        /// <summary>
        /// Passes the entity straight to res and casts the result back to SkyAutoCourse.
        /// </summary>
        public SkyAutoCourse GetEntityByEntity(SkyAutoCourse entity)
        {
			return (SkyAutoCourse) res.GetEntityByEntity(entity);
        }
        public int AddByEntity(SkyAutoCourse entity)
        {
			return res.AddByEntity(entity);

        }
        public int UpdateByEntity(SkyAutoCourse entity)
        {
            return res.UpdateByEntity(entity);
        }

        /// <summary>
        /// Lists the term's rows with iSkyTSID '1'. Here bState only adds an order by
        /// iSkyClassDate.
        /// </summary>
        public DataTable GetAllAutoCourse(string sTermID, bool bState)
        {
            DataTable dt = new DataTable();
            sSQL = "select * from SkyAutoCourse where iTermID = '{0}' and iSkyTSID = '1' ";
            if (bState)
            {
                sSQL += " Order By iSkyClassDate ";
            }
            sSQL = string.Format(sSQL, SqlText(sTermID));
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// Returns one class's rows on one day in course-number order. A first lookup for that
        /// class and date sets ErrorMassage through res.UsToolsIsDBNull. All inputs are escaped
        /// once at the top, so every later query text reuses the escaped values.
        /// </summary>
        public DataTable GetCourseNo(string sTermID, string sSkyCID, string sDateString, bool bState)
        {
            sTermID = SqlText(sTermID);
            sSkyCID = SqlText(sSkyCID);
            sDateString = SqlText(sDateString);
            String ErrorMassage = "";
            sSQL = "select * from SkyAutoCourse where iTermID = '{0}' and iSkyCID = '{1}' and iSkyClassDate = '{2}' and iSkyTSID = '1' ";
            if (bState)
            {
                sSQL += " Order By iSkyClassDate ";
            }
            sSQL = string.Format(sSQL, sTermID, sSkyCID, sDateString);
            Object ts = new object();
            res.ExecuteSQL(sSQL, ref ts);
            ErrorMassage = res.UsToolsIsDBNull(ts);

            //先比對課號排序 
            sSQL = @"select * from (
                select (case isnull(iSkyCNumberA, -1) when -1 then 100000 else iSkyCNumberA end) as cNumber,
	                (case isnull(iSkyCNumberB, -1) when -1 then 100000 else iSkyCNumberB end) as cNumber2,
                (case isnull(iSkyCNumberC, -1) when -1 then 100000 else iSkyCNumberC end) as cNumber3,
                x.* from (
                SELECT right(iSkyCNumber, 1) AS cct, * FROM [SkyAutoCourse] WHERE (iTermID = '{0}') AND (iSkyClassDate = '{1}') AND (iSkyTSID = '1') AND iSkyCNumber like '%{2}-%'
                ) as x) as a
                order by case cct when 'A' then cNumber when 'B' then cNumber2 when 'C' then cNumber3 else cNumber+cNumber2+cNumber3 End
                ";

            // The query above maps a missing iSkyCNumberA, B or C to 100000 so that it sorts last.
            // The last character of iSkyCNumber picks which number orders the row, and any other
            // suffix uses the sum of all three. For example, suffix B with iSkyCNumberB = 3 sorts
            // at 3, while suffix X with only A = 2 sorts at 2 + 100000 + 100000 = 200002. SqlText
            // only doubles quotes, so % or _ in the class ID still act as LIKE wildcards.
            if (bState)
            {
                sSQL = @"set dateformat ymd; select * from (
                select (case isnull(iSkyCNumberA, -1) when -1 then 100000 else iSkyCNumberA end) as cNumber,
	                (case isnull(iSkyCNumberB, -1) when -1 then 100000 else iSkyCNumberB end) as cNumber2,
                (case isnull(iSkyCNumberC, -1) when -1 then 100000 else iSkyCNumberC end) as cNumber3,
                x.* from (
                SELECT right(iSkyCNumber, 1) AS cct, * FROM [SkyAutoCourse] WHERE (iTermID = '{0}') AND (iSkyClassDate = '{1}') AND (iSkyTSID = '1') AND iSkyCNumber like '%{2}-%'
                ) as x) as a
                order by case cct when 'A' then cNumber when 'B' then cNumber2 when 'C' then cNumber3 else cNumber+cNumber2+cNumber3 End

";
            }
            // In these texts {1} is the date and {2} the class ID, the reverse of the first
            // lookup's Format.
            sSQL = sSQL.Replace("{0}", "" + sTermID + "").Replace("{1}", "" + sDateString + "").Replace("{2}", "" + sSkyCID + "");

            DataTable dt = new DataTable();
            // Only an empty ErrorMassage switches to the plain query, which matches iSkyCID
            // exactly and orders by iSkyCNumber.
            if (ErrorMassage == "")
            {
                //課號沒著落
                sSQL = @"select * from SkyAutoCourse where iTermID = '{0}' and  iSkyClassDate = '{1}' and iSkyTSID = '1'   and iSkyCID = '{2}'  order by iSkyCNumber  ";
                if (bState)
                {
                    sSQL = @"set dateformat ymd; select * from SkyAutoCourse where iTermID = '{0}' and  iSkyClassDate = '{1}' and iSkyTSID = '1'  and iSkyCID = '{2}'  order by iSkyCNumber  ";
                }
                sSQL = sSQL.Replace("{0}", "" + sTermID + "").Replace("{1}", "" + sDateString + "").Replace("{2}", "" + sSkyCID + "");
            }

            // Whichever text sSQL holds last is run, and dt is returned even when it has no rows.
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// Swaps one class's dates between a source day and a destination day. dt1 and dt2 hold
        /// that class's rows on each day, and only the first row of each is moved. With rows on
        /// both days the two rows trade dates. With rows on one day only, that row moves to the
        /// other day. With no rows, nothing is updated and "error" is returned. Otherwise the
        /// result is the empty string.
        /// </summary>
        public string GetCourseChangeDateString(string sTermID, string sSkyCID, string sSrcDateString, string sDesString, bool bState)
        {
            String Return = ""; 
            // Inputs are escaped here, so callers pass raw values; escaping twice would turn a'b
            // into a''''b.
            sTermID = SqlText(sTermID);
            sSkyCID = SqlText(sSkyCID);
            sSrcDateString = SqlText(sSrcDateString);
            sDesString = SqlText(sDesString);
            sSQL = "select * from SkyAutoCourse where iTermID = '{0}' and  iSkyCID = '{1}' and iSkyClassDate = '4id4id4id4id'  and iSkyTSID = '1'  ";
            if (bState)
            {
                sSQL = "set dateformat ymd; select * from SkyAutoCourse where iTermID = '{0}' and  iSkyCID = '{1}' and iSkyClassDate = '4id4id4id4id'  and iSkyTSID = '1'  ";
            }
            string tss = "";
            tss = string.Format(sSQL, sTermID, sSkyCID, sSrcDateString);
            res.ExecuteSQL(tss);
            tss = string.Format(sSQL, sTermID, sSkyCID, sDesString);
            res.ExecuteSQL(tss);


            DataTable dt1 = new DataTable();
            DataTable dt2 = new DataTable();
            String ssqllll;
             //先比對課號排序 
            ssqllll = @"select * from (
                select (case isnull(iSkyCNumberA, -1) when -1 then 100000 else iSkyCNumberA end) as cNumber,
	                (case isnull(iSkyCNumberB, -1) when -1 then 100000 else iSkyCNumberB end) as cNumber2,
                (case isnull(iSkyCNumberC, -1) when -1 then 100000 else iSkyCNumberC end) as cNumber3,
                x.* from (
                SELECT right(iSkyCNumber, 1) AS cct, * FROM [SkyAutoCourse] WHERE (iTermID = '{0}') AND (iSkyClassDate = '{2}') AND (iSkyTSID = '1') AND iSkyCID = '{1}') as x) as a
                order by case cct when 'A' then cNumber when 'B' then cNumber2 when 'C' then cNumber3 else cNumber+cNumber2+cNumber3 End
                ";
            // Without bState, rows come in the same course-number order as GetCourseNo, so the
            // first row has the lowest sort key. With bState the query has no order by, so the
            // server decides which row comes first.
            if (bState)
            {
                ssqllll = "set dateformat ymd; select * from SkyAutoCourse where iTermID = '{0}' and  iSkyCID = '{1}' and iSkyClassDate = '{2}'  and iSkyTSID = '1' ";
            }

            DataTable dt = new DataTable();
            res.ExecuteSQL(tss, ref dt);
            tss = string.Format(ssqllll, sTermID, sSkyCID, sSrcDateString);
            tss = tss.Replace("{2}", "" + sSrcDateString + "").Replace("{0}", "" + sTermID + "").Replace("{1}", "" + sSkyCID + "");
            res.ExecuteSQL(tss, ref dt1);
            tss = string.Format(ssqllll, sTermID, sSkyCID, sDesString);
            tss = tss.Replace("{2}", "" + sDesString + "").Replace("{0}", "" + sTermID + "").Replace("{1}", "" + sSkyCID + "");
            res.ExecuteSQL(tss, ref dt2);
            string tsss = "";
            // With bState each update is prefixed with set dateformat ymd so that its date literal
            // is read as year-month-day.
            if (bState)
            {
                tsss = "Set dateformat ymd; ";
            }
            // Both row IDs are taken from dt1 and dt2 before any update runs, so the second update
            // cannot pick up the row the first one just moved. dEdit receives the DateTimeForDB
            // text for the current time unquoted.
            if (dt1.Rows.Count > 0 && dt2.Rows.Count > 0)
            {
                tss = tsss + "update SkyAutoCourse set iSkyClassDate = '" + sDesString + "', dEdit = " + DateTimeForDB(System.DateTime.Now) + " where iID = '" + dt1.Rows[0]["iID"] + "'";
                res.ExecuteSQL(tss);
                tss = tsss + "update SkyAutoCourse set iSkyClassDate = '" + sSrcDateString + "', dEdit = " + DateTimeForDB(System.DateTime.Now) + " where iID = '" + dt2.Rows[0]["iID"] + "'";
                res.ExecuteSQL(tss);
            }
            else if (dt1.Rows.Count > 0)
            {
                tss = tsss + "update SkyAutoCourse set iSkyClassDate = '" + sDesString + "', dEdit = " + DateTimeForDB(System.DateTime.Now) + " where iID = '" + dt1.Rows[0]["iID"] + "'";
                res.ExecuteSQL(tss);
            }
            else if (dt2.Rows.Count > 0)
            {
                tss = tsss + "update SkyAutoCourse set iSkyClassDate = '" + sSrcDateString + "', dEdit = " + DateTimeForDB(System.DateTime.Now) + " where iID = '" + dt2.Rows[0]["iID"] + "'";
                res.ExecuteSQL(tss);
            }
            else
            {
                Return = "error";
            }

            return Return;


        }
        /// <summary>
        /// Finds a course on the source day where the teacher appears in either teacher column. The
        /// value from res.UsToolsIsDBNull is then passed to GetCourseChangeDateString as the class
        /// ID, with the raw term and dates. Top 1 has no order by, so the server decides which
        /// match is used.
        /// </summary>
        public string GetCourseChangeDateStringUser(string sTermID, string sUserID, string sSrcDateString, string sDesString, bool bState)
        {

            string sss = "";

            sSQL = "select top 1 * from SkyAutoCourse where iTermID = '{0}' and   (iSkyUserID = '{1}' or iSkyUserID2 = '{1}') and iSkyClassDate = '{2}' and iSkyTSID = '1' ";
            if (bState)
            {
                sSQL = "set dateformat ymd; select top 1 * from SkyAutoCourse where iTermID = '{0}' and   (iSkyUserID = '{1}' or iSkyUserID2 = '{1}') and iSkyClassDate = '{2}' and iSkyTSID = '1' ";
            }
            sSQL = string.Format(sSQL, SqlText(sTermID), SqlText(sUserID), SqlText(sSrcDateString));
            Object ts = new object();
            res.ExecuteSQL(sSQL, ref ts);
            sss = res.UsToolsIsDBNull(ts);
            return GetCourseChangeDateString(sTermID, sss, sSrcDateString, sDesString, bState);
        }
        /// <summary>
        /// SkyTID is matched against iTermID, and the results are ordered by start time.
        /// </summary>
        public DataTable GetSkyTIDSkyCIDCourse(string SkyTID, string SkyCID)
        {
            DataTable dt = new DataTable();
            sSQL = "SELECT * FROM [SkyAutoCourse] WHERE ([iTermID] = '{0}') AND ([iSkyCID] = '{1}') and iSkyTSID = '1' order by iSkyTStart ";

            sSQL = string.Format(sSQL, SqlText(SkyTID), SqlText(SkyCID));
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }
        /// <summary>
        /// The teacher may appear in either iSkyUserID or iSkyUserID2.
        /// </summary>
        public DataTable GetSkyTIDUserIDCourse(string SkyTID, string UserID)
        {
            DataTable dt = new DataTable();
            sSQL = "SELECT * FROM [SkyAutoCourse] WHERE ([iTermID] = '{0}') AND ([iSkyUserID] = '{1}' or [iSkyUserID2] = '{1}') and iSkyTSID = '1' order by iSkyTStart";

            sSQL = string.Format(sSQL, SqlText(SkyTID), SqlText(UserID));
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }
        /// <summary>
        /// GETDATE() minus the class date gives a day count, so &gt;= 0 and &lt; 10 keep classes
        /// dated from today back to nine days ago. A class dated today yields a fraction such as
        /// 0.4 and is kept, while one from 12 days ago or in the future is dropped. Rows must also
        /// pass the dbo.SkyConDateASClearString comparison against now, and one course name is
        /// excluded.
        /// </summary>
        public DataTable GetSkyTIDRoomIDCourse(string SkyTID, string RoomID)
        {
            DataTable dt = new DataTable();

            sSQL = @"SELECT * FROM [SkyAutoCourse] WHERE iTermID = '{0}' and dbo.SkyConDateASClearString (iSkyTFinish, iSkyClassDate) > dbo.SkyConDateASClearString (GETDATE() ,'1')  and (GETDATE() - convert(datetime, iSkyClassDate)) >= 0
            and (GETDATE() - convert(datetime, iSkyClassDate)) < 10 and (GETDATE() - convert(datetime, iSkyClassDate)) >= -180
			and ([iSkyRoomID] = '{1}') and iSkyTSID = '1' and iSkyCName <> '上傳預錄(英文)-後台' order by iSkyTStart";

            sSQL = string.Format(sSQL, SqlText(SkyTID), SqlText(RoomID));
            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }
        /// <summary>
        /// Returns one class's rows on one day whose course number ends in A through E, with the
        /// highest number first. The suffix picks the matching column, so suffix D sorts by
        /// iSkyCNumberD. Nulls in that column come after all numbers in this descending order.
        /// </summary>
        public DataTable GetCourseNoClass(string sTermID, string sSkyCID, string sDateString, bool bState)
        {
            sTermID = SqlText(sTermID);
            sSkyCID = SqlText(sSkyCID);
            sDateString = SqlText(sDateString);
            String ErrorMassage = "";
            sSQL = "select * from SkyAutoCourse where iTermID = '{0}' and iSkyCID = '{1}' and iSkyClassDate = '{2}' and iSkyTSID = '1' ";
            if (bState)
            {
                sSQL = "set dateformat ymd; select * from SkyAutoCourse where iTermID = '{0}' and iSkyCID = '{1}' and iSkyClassDate = '{2}'  and iSkyTSID = '1' ";
            }
            sSQL = string.Format(sSQL, sTermID, sSkyCID, sDateString);
            Object ts = new object();
            res.ExecuteSQL(sSQL, ref ts);
            ErrorMassage = res.UsToolsIsDBNull(ts);

            //只比對課號
            sSQL = @"select * from SkyAutoCourse where iTermID = '{0}' and  iSkyClassDate = '{1}' 
                    and iSkyTSID = '1'  and iSkyCID = '{2}'
                    and right(iSkyCNumber, 1) in ('A', 'B', 'C', 'D', 'E')
                order by 
	            case Right(iSkyCNumber, 1) when 'A' then iSkyCNumberA when 'B' then iSkyCNumberB when 'C' then iSkyCNumberC when 'D' then iSkyCNumberD when 'E' then iSkyCNumberE end desc
                ";

            if (bState)
            {
                sSQL = @"set dateformat ymd; select * from SkyAutoCourse where iTermID = '{0}' and  iSkyClassDate = '{1}' 
                    and iSkyTSID = '1'  and iSkyCID = '{2}'  
                    and right(iSkyCNumber, 1) in ('A', 'B', 'C', 'D', 'E')
                order by 
	            case Right(iSkyCNumber, 1) when 'A' then iSkyCNumberA when 'B' then iSkyCNumberB when 'C' then iSkyCNumberC when 'D' then iSkyCNumberD when 'E' then iSkyCNumberE end desc
";
            }
            // Here {1} is the date and {2} the class ID, unlike the Format call above.
            sSQL = sSQL.Replace("{0}", "" + sTermID + "").Replace("{1}", "" + sDateString + "").Replace("{2}", "" + sSkyCID + "");

            DataTable dt = new DataTable();

            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }
        /// <summary>
        /// Builds the same list as GetCourseNoClass for a teacher instead of a class. The condition
        /// '{2}' in (iSkyUserID, iSkyUserID2) matches the teacher in either column.
        /// </summary>
        public DataTable GetCourseNoTeacher(string sTermID, string sSkyUserID, string sDateString, bool bState)
        {
            sTermID = SqlText(sTermID);
            sSkyUserID = SqlText(sSkyUserID);
            sDateString = SqlText(sDateString);
            string sSkyIUD = sSkyUserID;
            String ErrorMassage = "";
            sSQL = "select * from SkyAutoCourse where iTermID = '{0}' and (iSkyUserID = '{1}' or iSkyUserID2 = '{1}') and iSkyClassDate = '{2}' and iSkyTSID = '1' ";
            if (bState)
            {
                sSQL = "set dateformat ymd; select * from SkyAutoCourse where iTermID = '{0}' and (iSkyUserID = '{1}' or iSkyUserID2 = '{1}') and iSkyClassDate = '{2}'  and iSkyTSID = '1' ";
            }
            sSQL = string.Format(sSQL, sTermID, sSkyIUD, sDateString);
            Object ts = new object();
            res.ExecuteSQL(sSQL, ref ts);
            ErrorMassage = res.UsToolsIsDBNull(ts);

            //先比對課號排序大小
            sSQL = @"select * from SkyAutoCourse where iTermID = '{0}' and  iSkyClassDate = '{1}' 
                    and iSkyTSID = '1'  and ('{2}' in (iSkyUserID, iSkyUserID2))
                    and right(iSkyCNumber, 1) in ('A', 'B', 'C', 'D', 'E')
                order by 
	            case Right(iSkyCNumber, 1) when 'A' then iSkyCNumberA when 'B' then iSkyCNumberB when 'C' then iSkyCNumberC when 'D' then iSkyCNumberD when 'E' then iSkyCNumberE end desc
                ";

            if (bState)
            {
                sSQL = @"set dateformat ymd; select * from SkyAutoCourse where iTermID = '{0}' and  iSkyClassDate = '{1}' 
                    and iSkyTSID = '1'  and ('{2}' in (iSkyUserID, iSkyUserID2))  
                    and right(iSkyCNumber, 1) in ('A', 'B', 'C', 'D', 'E')
                order by 
	            case Right(iSkyCNumber, 1) when 'A' then iSkyCNumberA when 'B' then iSkyCNumberB when 'C' then iSkyCNumberC when 'D' then iSkyCNumberD when 'E' then iSkyCNumberE end desc
";
            }
            sSQL = sSQL.Replace("{0}", "" + sTermID + "").Replace("{1}", "" + sDateString + "").Replace("{2}", "" + sSkyIUD + "");

            DataTable dt = new DataTable();

            res.ExecuteSQL(sSQL, ref dt);
            return dt;
        }

        /// <summary>
        /// Uses the same quote doubling as WebCertificate: a'b becomes a''b, and null passes
        /// through unchanged.
        /// </summary>
        private static string SqlText(string sValue)
        {
            return sValue == null ? sValue : sValue.Replace("'", "''");
        }
    }
}
