/*
 * Keeps rows of the T_Result score table in step with a class's active students, and writes
 * scores, retest data and survey flags into those rows. Every method builds a SQL string in the
 * shared sSQL field, escaping text with SkySqlQuote and forcing IDs through SkySqlNumber, then
 * runs it through the inherited SkyData helpers, often logging the change with SkyWriteLog. The
 * sync methods compare a class's active students (UserInfo rows with iPartID equal to the class
 * ID, sStatus '正常' and iType 1) against the T_Result rows for one course ID. They insert missing
 * students with default scores and remove rows whose user has left that set. The grid-save methods
 * update one student's row per GridView row, matched through UserInfo.sCode, and
 * BasicUpdateStudentResultsByCourseIDUserID resolves the primary key before handing off to
 * BasicUpdateStudentResultsByID.
 */
using System;
using System.Data;
using System.Globalization;
using System.Web.UI.WebControls;
using School_Entity;

namespace School_BLL.clsResults
{
    public class WebStudentResults : SkyTools
    {
        #region Global Varible
        /// <summary>
        /// sTableName names the score table for the methods that use it; others write T_Result
        /// literally. sSQL is overwritten by each method, so it holds only the most recently built
        /// statement.
        /// </summary>
        public string sTableName; public string sSQL;

        #endregion
        #region Destructor
        ~WebStudentResults()
        {

        }
        #endregion
        #region Constructor
        public WebStudentResults()
        {

            #region Init
            // Queries built from sTableName read and write T_Result. Changing this value does not
            // move the statements that hard-code the table name.
            sTableName = @"T_Result";
            sSQL = string.Empty;
            #endregion
        }
        #endregion

        #region Sql Value
        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal: O'Neil becomes
        /// O''Neil. A null input comes back as null.
        /// </summary>
        private static string SkySqlQuote(string sValue)
        {
            if (sValue == null) { return sValue; }
            return sValue.Replace("'", "''");
        }

        /// <summary>
        /// Lets only an integer into the SQL text. NumberStyles.Integer accepts a sign and
        /// surrounding spaces, so " 7 " gives "7" and "-3" gives "-3". Anything else, such as "4a",
        /// "" or null, gives the literal NULL. A clause like "iID = NULL" then matches no rows
        /// instead of failing.
        /// </summary>
        private static string SkySqlNumber(string sValue)
        {
            long lValue;
            if (long.TryParse(sValue, NumberStyles.Integer, CultureInfo.InvariantCulture, out lValue))
            {
                return lValue.ToString(CultureInfo.InvariantCulture);
            }
            return "NULL";
        }
        #endregion

        #region Demo
        /// <summary>
        /// Loads one score row by primary key. If sID is not an integer or no row matches, the
        /// caller gets a new, empty S_SkyStudentResults rather than null. Otherwise the first row
        /// and the struct go to SkyReflectionUpdate, and its return value is cast back.
        /// </summary>
        public S_SkyStudentResults BasicGetStudentResultsByID(string sID)
        {
            sSQL = @"SELECT * FROM " + sTableName + @" WHERE iID = " + SkySqlNumber(sID);
            DataTable dtSource = SkyDataCreateDT(sSQL);
            S_SkyStudentResults sGet = new S_SkyStudentResults();
            if (dtSource.Rows.Count > 0)
            {
                sGet = (S_SkyStudentResults)SkyReflectionUpdate(dtSource.Rows[0], sGet);
            }
            return sGet;
        }

        /// <summary>
        /// Seeds T_Result for one course and class unless the graduation check returns a count
        /// other than "0". The outcome text goes back through sReturnMsg, and the bool reports
        /// whether the insert path ran.
        /// </summary>
        public bool BasicInitStudentResults(string sSkyDepartCourseID, string sClassID, ref string sReturnMsg, string sUserID)
        {
            bool bResult = false;
            string sInfo = "";

            // The message and the false result are set when the class has graduated students; a
            // count of "0" leads to the insert.
            sSQL = @"SELECT COUNT(iID) FROM student WHERE iID = " + SkySqlNumber(sClassID) + @" AND sStatus ='已毕业'";
            sInfo = SkyDataSQLExecuteScalar(sSQL);
            if (sInfo != "0")
            {
                sInfo = "这个班已经毕业";
                bResult = false;
            }
            else
            {

                // Inserts one row per active student of the class (iPartID equal to the class ID,
                // sStatus '正常', iType 1) who has no row yet for this course. The NOT IN subquery
                // makes a second call add only newcomers. Each new row starts with sResult 0,
                // bIsMakeUp 0 and 75 for am, pm and dg.
                sSQL = @"INSERT INTO T_Result (sSkyDepartCourseID,sUserID,sResult,bIsMakeUp,am,pm,dg)  SELECT '{0}',iID,0,0,75,75,75 FROM UserInfo WHERE iPartID = {1} AND sStatus = '正常' AND iType = 1 AND iID NOT IN (SELECT sUserID FROM T_Result WHERE sSkyDepartCourseID='{0}')";

                sSQL = string.Format(sSQL, SkySqlQuote(sSkyDepartCourseID), SkySqlNumber(sClassID));
                sInfo = SkyDataSQLExecuteScalar(sSQL);
                #region 向更新表添加数据
                // Once the insert has run, the method reports success and logs it under the course
                // ID, whatever the scalar call returned.
                bResult = true;
                sInfo = "同步结果成功";
                this.SkyWriteLog(SkyWriteLog_FuncID.成绩系统, SkyWriteLog_OprType.修改, "添加结果表数据成功", "成绩ID:" + sSkyDepartCourseID, sUserID);
                #endregion
            }
            sReturnMsg = sInfo;
            return bResult;
        }
        /// <summary>
        /// Full sync for one course and class, run on behalf of sPUserID. The work stops early if
        /// the class has no active students, or if the course's row count equals the active-student
        /// count. Only the counts are compared, so equal counts with different students also count
        /// as done. The returned text lists what was inserted or deleted, and a log entry is always
        /// written at the end.
        /// </summary>
        public string BasicSyncStudentResults(string sSkyDepartCourseID, string sClassID, string sPUserID)
        {
            string sNumber = "0"; string sReturn = "";
            #region 检测是否存在在学员
            sSQL = @"SELECT COUNT(iID) FROM UserInfo WHERE iPartID = " + SkySqlNumber(sClassID) + @" AND sStatus = '正常' AND iType = 1";
            sNumber = SkyDataSQLExecuteScalar(sSQL);
            if (sNumber == "0")
            {
                sReturn = "本班无在学学员";
            }
            else
            {
                sSQL = @"SELECT COUNT(iID) FROM T_Result WHERE sSkyDepartCourseID = '" + SkySqlQuote(sSkyDepartCourseID) + @"'";
                string sTmpNumber = SkyDataSQLExecuteScalar(sSQL);
                // Both counts come back as strings, so "12" matches "12" but nothing else.
                if (sTmpNumber == sNumber)
                {
                    sReturn = "已经成功的更新过，无须更新";
                }
                else
                {
                    #region 开始进行处理
                    sSQL = @"SELECT iID FROM UserInfo WHERE iPartID = " + SkySqlNumber(sClassID) + @" AND sStatus = '正常' AND iType = 1";
                    DataTable dtStudent = SkyDataCreateDT(sSQL);
                    sSQL = @"SELECT sUserID FROM T_Result WHERE sSkyDepartCourseID = '" + SkySqlQuote(sSkyDepartCourseID) + @"'";
                    DataTable dtResults = SkyDataCreateDT(sSQL);
                    DataRow[] drStudent; string sStu; string sTmpSQL;
                    sReturn = "";
                    // With many stale rows it is simpler to rebuild. If the course already holds
                    // at least twice as many rows as there are active students, all of them are
                    // deleted and recreated. Example: 20 students and 40 rows means rebuild, while
                    // 20 students and 39 rows goes to the per-student branch.
                    if (dtStudent.Rows.Count * 2 <= dtResults.Rows.Count)
                    {
                        sSQL = @"DELETE FROM T_Result WHERE sSkyDepartCourseID='" + SkySqlQuote(sSkyDepartCourseID) + @"'";
                        sReturn = "先把原先数据删除了，在重新添加。";
                        SkyDataSQLOpr(sSQL);
                        // Every row gets the passed course ID. The LEFT JOIN with "T_Result.iID IS NULL" inserts only
                        // students who have no row yet. New rows get sResult 0, bIsMakeUp 0 and 75
                        // for am, pm and dg.
                        sSQL = @"INSERT INTO T_Result (sSkyDepartCourseID,sUserID,sResult,bIsMakeUp,am,pm,dg) SELECT temp2.sSkyDepartCourseID,temp2.iID,0,0,75,75,75 FROM(SELECT a.iID,'sSkyDepartCourseID' = '{0}' FROM(select iID FROM UserInfo WHERE iPartID = {1} AND sStatus = '正常' AND iType = 1) AS a) AS temp2 LEFT OUTER JOIN T_Result ON temp2.sSkyDepartCourseID=T_Result.sSkyDepartCourseID AND temp2.iID = T_Result.sUserID WHERE T_Result.iID IS NULL";
                        // The template is filled with Replace instead of string.Format. Either
                        // way, every {0} becomes the quoted course ID and {1} the class ID.
                        sSQL = sSQL.Replace("{0}", SkySqlQuote(sSkyDepartCourseID));
                        sSQL = sSQL.Replace("{1}", SkySqlNumber(sClassID));
                        // Right after the delete no rows exist for the course, so the IS NULL
                        // filter lets every active student through.
                        SkyDataSQLOpr(sSQL);
                    }
                    else
                    {

                        #region 仅部分处理  1 处理学员在成绩里没有或者已毕业的，2# 处理学生在分班系统有，成绩系统没有或者多存的
                        // First pass: any active student with no matching T_Result row gets a
                        // default row (0, 0, 75, 75, 75), and a note is added to the returned
                        // text.
                        for (int i = 0; i < dtStudent.Rows.Count; i++)
                        {
                            sStu = SkyTool_DBNull(dtStudent.Rows[i]["iID"]);
                            // DataTable.Select evaluates this filter expression in memory against
                            // the rows loaded above. The student ID goes in unquoted, so it is
                            // compared as a number.
                            drStudent = dtResults.Select(" sUserID = " + sStu + @" ");
                            if (drStudent.Length <= 0)
                            {
                                sSQL = @"INSERT INTO T_Result (sSkyDepartCourseID,sUserID,sResult,bIsMakeUp,am,pm,dg) VALUES('{0}','{1}',0,0,75,75,75)";
                                sSQL = string.Format(sSQL, SkySqlQuote(sSkyDepartCourseID), SkySqlQuote(sStu));
                                SkyDataSQLOpr(sSQL);
                                sTmpSQL = "插入iID为" + SkyTool_DBNull(dtStudent.Rows[i]["iID"]) + "的学员成绩；";
                                sReturn = sReturn + sTmpSQL;
                            }
                        }
                        // Second pass: any T_Result row whose sUserID is not among the active
                        // students is deleted, covering students who left the class or are no
                        // longer '正常'. Both passes use the tables loaded before any change, so
                        // rows inserted in the first pass are not revisited.
                        for (int i = 0; i < dtResults.Rows.Count; i++)
                        {
                            sStu = SkyTool_DBNull(dtResults.Rows[i]["sUserID"]);
                            drStudent = dtStudent.Select(" iID = " + sStu + @" ");
                            if (drStudent.Length <= 0)
                            {
                                sSQL = @"DELETE FROM T_Result WHERE sSkyDepartCourseID = '{0}' AND sUserID = '{1}'";
                                sSQL = string.Format(sSQL, SkySqlQuote(sSkyDepartCourseID), SkySqlQuote(sStu));
                                SkyDataSQLOpr(sSQL);
                                sTmpSQL = "删除成绩iID为" + sStu + @"的信息";
                                sReturn = sReturn + sTmpSQL;
                            }
                        }
                        // Only this per-student branch marks the course in T_Coursecenter_middle
                        // as '已经录入成绩' and stamps dUpdate_at with the database's getdate().
                        sSQL = "UPDATE T_Coursecenter_middle SET sStatus = '已经录入成绩', dUpdate_at = getdate() WHERE sSkyDepartCourseID = '{0}'";
                        sSQL = sSQL.Replace("{0}", SkySqlQuote(sSkyDepartCourseID));
                        SkyDataSQLOpr(sSQL);
                        #endregion

                    }
                    #endregion
                }
            }
            #endregion
            // Written on every return path, including the early exits for an empty class or
            // matching counts.
            SkyWriteLog(SkyWriteLog_FuncID.成绩系统, SkyWriteLog_OprType.修改, "同步成绩成功", "成绩ID:" + sSkyDepartCourseID, sPUserID);

            return sReturn;
        }
        /// <summary>
        /// The same count checks and two-pass insert/delete as the overload above. This one has no
        /// rebuild branch, does not touch T_Coursecenter_middle and writes no log. An empty string
        /// means nothing needed changing.
        /// </summary>
        public string BasicSyncStudentResults(string sSkyDepartCourseID, string sClassID)
        {
            string sNumber = "0"; string sReturn = "";
            #region 检测是否存在在学员
            sSQL = @"SELECT COUNT(iID) FROM UserInfo WHERE iPartID = " + SkySqlNumber(sClassID) + @" AND sStatus = '正常' AND iType = 1";
            sNumber = SkyDataSQLExecuteScalar(sSQL);
            if (sNumber == "0")
            {
                sReturn = "本班无在学学员";
            }
            else
            {
                sSQL = @"SELECT COUNT(iID) FROM T_Result WHERE sSkyDepartCourseID = '" + SkySqlQuote(sSkyDepartCourseID) + @"'";
                string sTmpNumber = SkyDataSQLExecuteScalar(sSQL);
                if (sTmpNumber == sNumber)
                {
                    sReturn = "已经成功的更新过，无须更新";
                }
                else
                {
                    #region 开始进行处理
                    sSQL = @"SELECT iID FROM UserInfo WHERE iPartID = " + SkySqlNumber(sClassID) + @" AND sStatus = '正常' AND iType = 1";
                    DataTable dtStudent = SkyDataCreateDT(sSQL);
                    sSQL = @"SELECT sUserID FROM T_Result WHERE sSkyDepartCourseID = '" + SkySqlQuote(sSkyDepartCourseID) + @"'";
                    DataTable dtResults = SkyDataCreateDT(sSQL);
                    DataRow[] drStudent; string sStu; string sTmpSQL;
                    #region 仅部分处理  1 处理学员在成绩里没有或者已毕业的，2# 处理学员在成绩里有，但是班级没有的。
                    for (int i = 0; i < dtStudent.Rows.Count; i++)
                    {
                        sStu = SkyTool_DBNull(dtStudent.Rows[i]["iID"]);
                        drStudent = dtResults.Select(" sUserID = " + sStu + @" ");
                        if (drStudent.Length <= 0)
                        {
                            sSQL = @"INSERT INTO T_Result (sSkyDepartCourseID,sUserID,sResult,bIsMakeUp,am,pm,dg) VALUES('{0}','{1}',0,0,75,75,75)";
                            sSQL = string.Format(sSQL, SkySqlQuote(sSkyDepartCourseID), SkySqlQuote(sStu));
                            SkyDataSQLOpr(sSQL);
                            sTmpSQL = "插入iID为" + SkyTool_DBNull(dtStudent.Rows[i]["iID"]) + "的学员成绩；";
                            sReturn = sReturn + sTmpSQL;
                        }
                    }
                    for (int i = 0; i < dtResults.Rows.Count; i++)
                    {
                        sStu = SkyTool_DBNull(dtResults.Rows[i]["sUserID"]);
                        drStudent = dtStudent.Select(" iID = " + sStu + @" ");
                        if (drStudent.Length <= 0)
                        {
                            sSQL = @"DELETE FROM T_Result WHERE sSkyDepartCourseID = '{0}' AND sUserID = '{1}'";
                            sSQL = string.Format(sSQL, SkySqlQuote(sSkyDepartCourseID), SkySqlQuote(sStu));
                            SkyDataSQLOpr(sSQL);
                            sTmpSQL = "删除成绩iID为" + sStu + @"的信息";
                            sReturn = sReturn + sTmpSQL;
                        }
                    }

                    #endregion
                    #endregion
                }
            }
            #endregion



            return sReturn;
        }


        #region Save Student Results

        /// <summary>
        /// Saves the score grid row by row. Each row's checkbox cbRetest gives bIsMakeUp as 1 or 0.
        /// Text boxes tbtype1 to tbtype6 give the scores, with empty boxes set to "0" on the
        /// control itself before being read. Cells[0] holds the student's sCode used to find the
        /// row, and Cells[3] is only echoed in the message.
        /// </summary>
        public string BasicSaveStudentResults(GridView gvInfo, string sUserID)
        {
            CheckBox cbRetest = new CheckBox(); TextBox tbType = new TextBox();
            // Index 0 is never filled. Slots 1 to 5 become am, pm, dg, dt and tt, and slot 6 is
            // written to sBeiZhu.
            string[] sResult = new string[7]; string sUserPart = string.Empty;
            string sRetest = string.Empty; string sReturnMsg = string.Empty; string sPart = string.Empty;
            foreach (GridViewRow gvRow in gvInfo.Rows)
            {
                cbRetest = (CheckBox)gvRow.FindControl("cbRetest");
                if (cbRetest.Checked) { sRetest = @"1"; } else { sRetest = @"0"; };
                for (int i = 1; i <= 6; i++)
                {
                    tbType = (TextBox)gvRow.FindControl("tbtype" + i.ToString());
                    if (tbType.Text == "") { tbType.Text = @"0"; }
                    // Each score passes through SkyTool_Math_IsFloat before reaching the SQL text.
                    // It is inserted unquoted, so it must be a numeric literal by then.
                    sResult[i] = SkyTool_Math_IsFloat(tbType.Text.Trim());
                }
                sUserPart = gvRow.Cells[0].Text.Trim(); sPart = gvRow.Cells[3].Text.Trim();
                if (sRetest == @"0")
                {
                    // sResult is the plain mean of the five scores, worked out in the database:
                    // 80, 90, 70, 60 and 100 give 400/5 = 80.
                    sSQL = @"UPDATE T_Result SET sResult = ({0}+{1}+{2}+{3}+{4})/5, am = {0}, pm = {1}, dg = {2}, dt = {3}, tt = {4} WHERE (sUserID = (SELECT iID FROM UserInfo WHERE sCode = '{5}'))";
                    sSQL = string.Format(sSQL, sResult[1], sResult[2], sResult[3], sResult[4], sResult[5], SkySqlQuote(sUserPart));
                }
                else
                {
                    sSQL = @"UPDATE T_Result SET sResult = ({0}+{1}+{2}+{3}+{4})/5, am = {0}, pm = {1}, dg = {2}, dt = {3}, tt = {4}, bIsMakeUp = {5}, sBeiZhu = '{6}' WHERE (sUserID = (SELECT iID FROM UserInfo WHERE sCode = '{7}'))";
                    sSQL = string.Format(sSQL, sResult[1], sResult[2], sResult[3], sResult[4], sResult[5], sRetest, SkySqlQuote(sResult[6]), SkySqlQuote(sUserPart));
                }
                // This statement replaces whichever one the branch above built, so every row
                // executed sets bIsMakeUp from the checkbox and sBeiZhu from slot 6.
                sSQL = @"UPDATE T_Result SET sResult = ({0}+{1}+{2}+{3}+{4})/5, am = {0}, pm = {1}, dg = {2}, dt = {3}, tt = {4}, bIsMakeUp = {5}, sBeiZhu = '{6}' WHERE (sUserID = (SELECT iID FROM UserInfo WHERE sCode = '{7}'))";
                sSQL = string.Format(sSQL, sResult[1], sResult[2], sResult[3], sResult[4], sResult[5], sRetest, SkySqlQuote(sResult[6]), SkySqlQuote(sUserPart));
                SkyDataSQLOpr(sSQL);
                // The message uses "<br />" separators, so it is meant for HTML output. It is also
                // passed to the log after the loop.
                sReturnMsg = sReturnMsg + @"<br />用户ID：" + sPart + @"的学员的成绩已经保存";
            }
            SkyWriteLog(SkyWriteLog_FuncID.成绩系统, SkyWriteLog_OprType.修改, "批量修改成绩", sReturnMsg, sUserID);
            // The message is empty only when the grid has no rows, so the "all saved" text appears
            // just in that case.
            if (sReturnMsg == "") { sReturnMsg = "保存成绩全部成功"; }
            return sReturnMsg;
        }
        #endregion

        #region Save Student Results Again
        /// <summary>
        /// Saves one retest score per grid row from tbTypeRe, with an empty box becoming "0". That
        /// value goes into both dNumber and dt1, while dt2 to dt6 are reset to '0'. bIsMakeUp is
        /// written as '1' or '0' from cbRetest, and rows are matched by the sCode in Cells[0].
        /// </summary>
        public string BasicSaveStudentResultsRe(GridView gvInfo, string sUserID)
        {
            CheckBox cbRetest = new CheckBox(); TextBox tbType = new TextBox();
            string sUserPart = string.Empty; string sRetest = string.Empty;
            string sReturnMsg = string.Empty; string sPart = string.Empty;
            string sResult = "0";
            foreach (GridViewRow gvRow in gvInfo.Rows)
            {
                cbRetest = (CheckBox)gvRow.FindControl("cbRetest");
                if (cbRetest.Checked) { sRetest = @"1"; } else { sRetest = @"0"; };
                tbType = (TextBox)gvRow.FindControl("tbTypeRe");
                if (tbType.Text == "") { tbType.Text = @"0"; }
                sResult = SkyTool_Math_IsFloat(tbType.Text.Trim());
                sUserPart = gvRow.Cells[0].Text.Trim(); sPart = gvRow.Cells[3].Text.Trim();
                sSQL = @"UPDATE T_Result SET dNumber = '{1}', bIsMakeUp = '{0}', dt1 = '{1}', dt2 = '0', dt3 = '0', dt4 = '0', dt5 = '0', dt6 = '0' WHERE (sUserID = (SELECT iID FROM UserInfo WHERE sCode = '{2}'))";
                sSQL = string.Format(sSQL, sRetest, SkySqlQuote(sResult), SkySqlQuote(sUserPart));
                SkyDataSQLOpr(sSQL);
                sReturnMsg = sReturnMsg + @"<br />用户ID：" + sPart + @"的学员的成绩已经保存";
            }
            SkyWriteLog(SkyWriteLog_FuncID.成绩系统, SkyWriteLog_OprType.修改, "批量修改成绩", sReturnMsg, sUserID);
            if (sReturnMsg == "") { sReturnMsg = "保存成绩全部成功"; }
            return sReturnMsg;
        }
        #endregion

        #region 获取某门某课程的成绩的信息
        /// <summary>
        /// Lists scores joined to the student's sCode (cCode) and the course record's sName
        /// (cName). Rows are filtered to one course ID whose T_Coursecenter_middle status is not
        /// '未进行', newest score row first. Only students and course records that both join appear,
        /// because the joins are inner.
        /// </summary>
        public DataTable BasicGetStudentResultsByTermCourseID(string sTermID, string sCourseID)
        {
            sSQL = @"SELECT " +
                            @"a.iID AS cID," +
                            @"a.sSkyDepartCourseID," +
                            @"a.sUserID," +
                            @"a.sResult," +
                            @"a.bIsMakeUp," +
                            @"a.am," +
                            @"a.pm," +
                            @"a.dg," +
                            @"a.dt," +
                            @"a.tt," +
                            @"a.sBeiZhu," +
                            @"b.sCode AS cCode," +
                            @"c.sName as cName " +
                            @"FROM " + sTableName + @" AS a " +
                            @"INNER JOIN UserInfo as b ON a.sUserID = b.iID " +
                            @"INNER JOIN T_Coursecenter_middle AS c ON a.sSkyDepartCourseID = c.sSkyDepartCourseID " +
                            @"WHERE " +
                            @"  c.sCourseID =" + SkySqlNumber(sCourseID) + @" AND c.sStatus <>'未进行' " +
                            @"ORDER BY a.iID DESC";
            DataTable dtBasic = SkyDataCreateDT(sSQL);
            return dtBasic;
        }
        #endregion

        #region 更新某个成绩信息
        /// <summary>
        /// 更新某个成绩信息
        /// </summary>
        /// <param name="sGet">传入的结构体形参</param>
        /// <param name="sUserID">用户ID，用于日志功能表示哪个用户更新的这个数据</param>
        public string BasicUpdateStudentResultsByID(S_SkyStudentResults sGet, string sUserID)
        {
            string sReturn = string.Empty;
            bool flag = false; string sTableNameT = sTableName;
            string sSQLT;
            if (sGet.iID == null || sGet.iID == "")
            {
                sSQLT = @"INSERT INTO " + sTableNameT + @" (sSkyDepartCourseID,sUserID,sResult,am,pm,dg,dt,tt,bIsMakeUp,sBeiZhu) VALUES(@sSkyDepartCourseID,@sUserID,@sResult,@am,@pm,@dg,@dt,@tt,@bIsMakeUp,@sBeiZhu)";
                flag = SkyDataUpDate(sSQLT, sGet, true);
                if (flag)
                {
                    sReturn = "增加" + sGet.sUserID + @"成绩成功";
                    SkyWriteLog(SkyWriteLog_FuncID.成绩系统, SkyWriteLog_OprType.增加, "增加成绩", "", sUserID);
                }
                else
                {
                    sReturn = "增加" + sGet.sUserID + @"成绩失败";
                }
            }
            else
            {
                // Every listed column, including the course and user IDs, is overwritten from
                // sGet. Fields left unset in the struct are therefore written too.
                sSQLT = @"UPDATE " + sTableNameT + @" SET sSkyDepartCourseID = @sSkyDepartCourseID, sUserID = @sUserID, sResult = @sResult, am= @am,pm=@pm,dg=@dg,dt=@dt,tt=@tt,bIsMakeUp=@bIsMakeUp,sBeiZhu=@sBeiZhu" + @" WHERE iID = " + SkySqlNumber(sGet.iID);
                flag = SkyDataUpDate(sSQLT, sGet, false);
                if (flag)
                {
                    sReturn = "修改" + sGet.sUserID + @"成绩成功";
                    SkyWriteLog(SkyWriteLog_FuncID.成绩系统, SkyWriteLog_OprType.修改, "修改成绩", "", sGet.iID, "", sUserID);
                }
                else
                {
                    sReturn = "修改" + sGet.sUserID + @"成绩失败";
                }
            }

            return sReturn;
        }
        #endregion


        #endregion


        #region 更新成绩信息根据入口名和学员ID
        /// <summary>
        /// Upsert keyed by course ID and user ID. An existing row's primary key is copied into
        /// sGet.iID so the shared method updates it. An empty scalar result clears iID, which makes
        /// that method insert a new row instead.
        /// </summary>
        public string BasicUpdateStudentResultsByCourseIDUserID(S_SkyStudentResults sGet, string sUserID)
        {
            sSQL = @"SELECT iID FROM " + sTableName + @" WHERE sSkyDepartCourseID = '" + SkySqlQuote(sGet.sSkyDepartCourseID) + @"' AND sUserID = '" + SkySqlQuote(sGet.sUserID) + "'";
            string sPKID = SkyDataSQLExecuteScalar(sSQL);
            if (sPKID != "") { sGet.iID = sPKID; } else { sGet.iID = null; }
            string sReturnMsg = BasicUpdateStudentResultsByID(sGet, sUserID);
            return sReturnMsg;
        }
        #endregion
        #region 根据sSkyDepartCourseID完成数据的处理,更新课后调查
        /// <summary>
        /// Sets one survey flag to '1' on the single T_Result row whose iID is ID. Info equal to
        /// "成功" picks bUserSurveySC, and any other value picks bUserSurveyXC. The log text is
        /// returned, with sCourse appended only in the log entry.
        /// </summary>
        public string BasicUpdateStudentResultsByCourseID(string ID, string sUserID, string Info, string sCourse)
        {
            string sQZ, sLog, sField;
            if (Info == "成功")
            {
                sQZ = "增加"; sLog = "您的学员调查课程完成";
                sField = "bUserSurveySC";
            }
            else
            {
                sQZ = "删除"; sLog = "您的学员调查课程退回";
                sField = "bUserSurveyXC";
            }
            // sField comes only from the two fixed names above, so the column name is never caller
            // text.
            sSQL = @"UPDATE T_Result SET " + sField + " = '1' WHERE iID = " + SkySqlNumber(ID);
            SkyDataSQLOpr(sSQL);
            SkyWriteLog(SkyWriteLog_FuncID.成绩系统, SkyWriteLog_OprType.修改, sQZ, sLog + sCourse, sUserID);
            return sLog;
        }
        #endregion

        #region 成功更新成绩信息，根据是班级
        /// <summary>
        /// Marks bUserSurveyXC = '1' on every T_Result row of the course ID passed as ID, not on a
        /// single row. The result is always the fixed return text, and the log records sCourse.
        /// </summary>
        public string BasicUpdateStudentResultsByCourseIDDelete(string ID, string sUserID, string Info, string sCourse)
        {
            string sLog;
            string sQZ = "删除";
            sLog = "您的学员调查课程退回";
            sSQL = @"UPDATE T_Result SET bUserSurveyXC = '1' WHERE sSkyDepartCourseID = '{0}'";
            sSQL = string.Format(sSQL, SkySqlQuote(ID));
            SkyDataSQLOpr(sSQL);
            SkyWriteLog(SkyWriteLog_FuncID.成绩系统, SkyWriteLog_OprType.修改, sQZ, sLog + sCourse, sUserID);
            return sLog;
        }
        #endregion

    }
}
