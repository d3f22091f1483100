/*
 * Handles class course rows in S_SkyClassCourse for the web pages. It reads a row into an entity,
 * saves an entity as an insert or an update along with its date list, and syncs or bulk-edits rows
 * from GridView controls. It also lists candidate courses and switches flags for a whole term.
 * Queries, writes and the audit log go through SkyTools members inherited by the class. The sSQL
 * field is shared scratch space that each method overwrites. The grid methods find controls by
 * fixed IDs, so each grid row template must contain those IDs, or the cast result is null.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Data;
using System.Web.UI.WebControls;

namespace School_BLL
{
    namespace clsCourse
    {
        /// <summary>
        /// The table name is set in the constructor and used by the single-row lookups and by
        /// BasicUpdateClassCourseByID; other methods name their tables directly.
        /// </summary>
        public class WebClassCourse : SkyTools
        {
            public string sTableName;
            /// <summary>
            /// Every query method assigns this before use, so its value after a call is the last
            /// statement that call built.
            /// </summary>
            public string sSQL;

            public WebClassCourse()
            {
                this.sTableName = "S_SkyClassCourse";
                this.sSQL = string.Empty;
            }

            /// <summary>
            /// Carries page selections into the grid and list methods: term, department, specialty,
            /// class, user, the in-use marker and the client IP.
            /// </summary>
            public class ClsClassType
            {
                private string sSkyTID;
                private string sSkyDID;
                private string sSkyPID;
                private string sSkyCID;
                private string sUserID;
                private string sSkyUsed;
                private string sSkyIP;

                public string SkyTID
                {
                    get { return this.sSkyTID; }
                    set { this.sSkyTID = value; }
                }

                public string SkyDID
                {
                    get { return this.sSkyDID; }
                    set { this.sSkyDID = value; }
                }

                public string SkyPID
                {
                    get { return this.sSkyPID; }
                    set { this.sSkyPID = value; }
                }

                public string SkyCID
                {
                    get { return this.sSkyCID; }
                    set { this.sSkyCID = value; }
                }

                public string UserID
                {
                    get { return this.sUserID; }
                    set { this.sUserID = value; }
                }

                /// <summary>
                /// BasicDepartmentSetInfo compares this with each row's litHIDCDID text to decide
                /// whether the row already exists.
                /// </summary>
                public string sUsed
                {
                    get { return this.sSkyUsed; }
                    set { this.sSkyUsed = value; }
                }

                public string sIP
                {
                    get { return this.sSkyIP; }
                    set { this.sSkyIP = value; }
                }
            }

            public School_Entity.S_SkyClassCourse BasicGetClassCourseByID(string sID)
            {
                // The ID goes in as the value for @p0 rather than being spliced into the text.
                sSQL = "select * from " + this.sTableName + " where iID=@p0";
                DataTable dt = this.SkyDataCreateDT(this.sSQL, sID);
                School_Entity.S_SkyClassCourse mInfo = new School_Entity.S_SkyClassCourse();
                // When no row matches, the caller gets a fresh entity with default members, not
                // null, so a missing row has to be detected from its fields.
                if (dt.Rows.Count > 0)
                {
                    // The first row is copied onto the new entity; with duplicate matches, the
                    // others are ignored.
                    mInfo = (School_Entity.S_SkyClassCourse)this.SkyReflectionUpdate(dt.Rows[0], mInfo);
                }

                return mInfo;
            }

            public School_Entity.S_SkyClassCourse BasicGetClassCourseByCourseID(string sID)
            {
                // sSkyDepartCourseID is the composite key built in BasicDepartmentSetInfo, so this
                // finds the row for one term, class and course.
                sSQL = "select * from " + this.sTableName + " where sSkyDepartCourseID=@p0";
                DataTable dt = this.SkyDataCreateDT(this.sSQL, sID);
                School_Entity.S_SkyClassCourse mInfo = new School_Entity.S_SkyClassCourse();
                if (dt.Rows.Count > 0)
                {
                    mInfo = (School_Entity.S_SkyClassCourse)this.SkyReflectionUpdate(dt.Rows[0], mInfo);
                }

                return mInfo;
            }

            public School_Entity.S_SkyClassCourse BasicGetClassCourseChinaByID(string sID)
            {
                // The row is loaded twice: once through the ID lookup, and once more below so that
                // five text fields can be set again from the raw row.
                School_Entity.S_SkyClassCourse mInfo = BasicGetClassCourseByID(sID);
                sSQL = "select * from S_SkyClassCourse where iid=@p0";
                DataTable dt = this.SkyDataCreateDT(this.sSQL, sID);
                if (dt.Rows.Count > 0)
                {
                    // Each of these five fields is replaced by SkyTool_DBNull applied to the
                    // column value, which overrides whatever the first lookup stored in them.
                    mInfo.sSkyTID = this.SkyTool_DBNull(dt.Rows[0]["sSkyTID"]);
                    mInfo.sSkyCID = this.SkyTool_DBNull(dt.Rows[0]["sSkyCID"]);
                    mInfo.sSkyDID = this.SkyTool_DBNull(dt.Rows[0]["sSkyDID"]);
                    mInfo.sUserID = this.SkyTool_DBNull(dt.Rows[0]["sUserID"]);
                    mInfo.sCourseSType = this.SkyTool_DBNull(dt.Rows[0]["sCourseSType"]);
                }

                return mInfo;
            }

            public School_Entity.S_SkyClassCourse BasicGetClassCourseChinaByCourseID(string sID)
            {
                // Same two-step load as BasicGetClassCourseChinaByID, keyed on sSkyDepartCourseID
                // instead of iID.
                School_Entity.S_SkyClassCourse mInfo = BasicGetClassCourseByCourseID(sID);
                sSQL = "select * from S_SkyClassCourse where sSkyDepartCourseID=@p0";
                DataTable dt = this.SkyDataCreateDT(this.sSQL, sID);
                if (dt.Rows.Count > 0)
                {
                    mInfo.sSkyTID = this.SkyTool_DBNull(dt.Rows[0]["sSkyTID"]);
                    mInfo.sSkyCID = this.SkyTool_DBNull(dt.Rows[0]["sSkyCID"]);
                    mInfo.sSkyDID = this.SkyTool_DBNull(dt.Rows[0]["sSkyDID"]);
                    mInfo.sUserID = this.SkyTool_DBNull(dt.Rows[0]["sUserID"]);
                    mInfo.sCourseSType = this.SkyTool_DBNull(dt.Rows[0]["sCourseSType"]);
                }

                return mInfo;
            }

            public string BasicUpdateClassCourseByID(School_Entity.S_SkyClassCourse sGet, string sUserID, string sDateString)
            {
                string sRes = string.Empty;
                bool bOpr = false;
                string sSQL;
                // An empty or null iID means the entity has not been saved yet, so the insert path
                // is taken with isAdd true.
                if (sGet.iID == string.Empty || sGet.iID == null)
                {
                    // The ? is not bound to anything here. The statement text, the entity and the
                    // isAdd flag are all handed to SkyDataUpDate.
                    sSQL = "insert into " + sTableName + " select * from ?";
                    bOpr = this.SkyDataUpDate(sSQL, sGet, true);
                    if (bOpr == true)
                    {
                        sRes = "添加成功！";
                        // The success log is written only on the insert path when SkyDataUpDate
                        // reports success; a failure just sets the message.
                        this.SkyWriteLog(School_Entity.SkyWriteLog_FuncID.sfbClassCourse, School_Entity.SkyWriteLog_OprType.add, "添加班级专业课程成功！", string.Empty, sUserID);
                    }
                    else
                    {
                        sRes = "添加失败！";
                    }
                }
                else
                {
                    // iID is concatenated directly into the WHERE text, so it must hold the
                    // numeric key as text.
                    sSQL = "update " + sTableName + " set ? where iID=" + sGet.iID;
                    bOpr = this.SkyDataUpDate(sSQL, sGet, false);
                    if (bOpr == true)
                    {
                        sRes = "修改成功！";
                        // This overload of SkyWriteLog also receives the record's iID, unlike the
                        // insert log above.
                        this.SkyWriteLog(School_Entity.SkyWriteLog_FuncID.sfbClassCourse, School_Entity.SkyWriteLog_OprType.edit, "修改班级专业课程成功！", string.Empty, sGet.iID, string.Empty, sUserID);
                    }
                    else
                    {
                        sRes = "修改失败！";
                    }

                    // The date list is handled only on the update path, and it runs whether or not
                    // the update succeeded. An empty string skips it.
                    if (sDateString != string.Empty)
                    {
                        // All existing date rows for the course are deleted first, so the list
                        // replaces the old one instead of merging with it.
                        sSQL = "delete from S_SkyClassDate where sSkyDepartmentCourseID=@p0";
                        this.SkyDataSQLOpr(sSQL, sGet.sSkyDepartCourseID);
                        // For "3,5" two rows are inserted, with date IDs "3" and "5". No trimming
                        // is done, so "3, 5" stores " 5".
                        string[] sdate = sDateString.Split(',');
                        int i = 0;
                        while (i < sdate.Length)
                        {
                            sSQL = "insert into S_SkyClassDate (sSkyDepartmentCourseID,sSkyDateID) values (@p0,@p1)";
                            this.SkyDataSQLOpr(sSQL, sGet.sSkyDepartCourseID, sdate[i]);
                            i += 1;
                        }
                    }
                }

                return sRes;
            }

            /// <summary>
            /// Syncs S_SkyClassCourse with a grid of candidate courses, one grid row per course. A
            /// checked row that already exists is updated, a checked new row is inserted, and an
            /// unchecked existing row is deleted unless results exist for it. An unchecked row that
            /// does not exist is left alone.
            /// </summary>
            public string BasicDepartmentSetInfo(System.Web.UI.WebControls.GridView gvInfo, ClsClassType WebInfo)
            {
                System.Web.UI.WebControls.CheckBox myCheck = new System.Web.UI.WebControls.CheckBox();
                System.Web.UI.WebControls.TextBox myTxt = new System.Web.UI.WebControls.TextBox();
                System.Web.UI.WebControls.Literal myLit = new System.Web.UI.WebControls.Literal();
                bool bCheck = false, bUsed;
                string sDID = WebInfo.SkyDID;
                string sTID = WebInfo.SkyTID;
                string sPID = string.Empty;
                string sSkyDateID;
                string sSQL = string.Empty;
                string sLogInfo = string.Empty;
                string sSkyDepartCourseID;
                foreach (System.Web.UI.WebControls.GridViewRow MyRow in gvInfo.Rows)
                {
                    myCheck = (System.Web.UI.WebControls.CheckBox)MyRow.FindControl("cbEditDepartment");
                    bCheck = myCheck.Checked;
                    // The course ID for the row is carried in the checkbox tooltip, not in a cell.
                    sPID = myCheck.ToolTip.Trim();
                    myTxt = (System.Web.UI.WebControls.TextBox)MyRow.FindControl("tbDepartmentNumber");
                    sSkyDateID = myTxt.Text.Trim();
                    // The composite key is the plain concatenation term + class + course. For
                    // example, "T1" + "C2" + "P3" gives "T1C2P3", with no separator.
                    sSkyDepartCourseID = WebInfo.SkyTID + WebInfo.SkyCID + sPID;
                    myLit = (System.Web.UI.WebControls.Literal)MyRow.FindControl("litHIDCDID");
                    // The row counts as already existing when its hidden literal text equals
                    // WebInfo.sUsed.
                    bUsed = myLit.Text.Trim() == WebInfo.sUsed;
                    if (bCheck && bUsed)
                    {
                        sSQL = "update S_SkyClassCourse set ";
                        // Only the text box value has its quotes doubled. The IDs are placed
                        // inside quotes as they are.
                        sSQL = sSQL + "sSkyCourseRequire='" + QuoteSqlText(sSkyDateID) + "' where sSkyDepartCourseID='" + sSkyDepartCourseID + "'";
                        sSQL = sSQL + " and sSkyDID='" + sDID + "' and sSkyTID='" + sTID + "' and sSkyPID='" + sPID + "'";
                        sSQL = sSQL + " and sSkyProID='" + WebInfo.SkyPID + "' and sSkyCID='" + WebInfo.SkyCID + "'";
                        sLogInfo = sLogInfo + "修改：" + sSkyDateID + "," + sPID + "|";
                        this.SkyDataSQLOpr(sSQL);
                    }

                    if (bCheck && !bUsed)
                    {
                        School_Entity.S_SkyDefaultCourse mClass = new School_Entity.S_SkyDefaultCourse();
                        School_BLL.clsCourse.WebDefaultCourse mClassWeb = new School_BLL.clsCourse.WebDefaultCourse();
                        // Type, sub-type, hours and credit for the new row come from the default
                        // course record with the same course ID.
                        mClass = mClassWeb.BasicGetDefaultCourseByCourseID(sPID);
                        sSQL = "Insert into S_SkyClassCourse (sSkyTID,sSkyDID,sSkyPID,sSkyCourseRequire,sSkyProID,sSkyCID,sSkyDepartCourseID,sCourseType,sCourseSType,sCourseHours,sCourseCredit,sSkyIP) values (";
                        sSQL = sSQL + "'" + sTID + "','" + sDID + "','" + sPID + "','" + QuoteSqlText(sSkyDateID) + "','" + WebInfo.SkyPID + "','" + WebInfo.SkyCID + "','" + sSkyDepartCourseID + "'";
                        // Hours and credit go in without quotes, so they must be numeric text for
                        // the insert to succeed.
                        sSQL = sSQL + ",'" + mClass.sCourseType + "','" + mClass.sCourseSType + "'," + mClass.sCourseHours + "," + mClass.sCourseCredit + ",'" + WebInfo.sIP + "')";
                        sLogInfo = sLogInfo + "添加：" + sSkyDateID + "," + sPID + "|";
                        this.SkyDataSQLOpr(sSQL);
                    }

                    if (!bCheck && bUsed)
                    {
                        sSQL = "select isnull(COUNT(sSkyDepartmentCourseID),0) from S_SkyResult";
                        sSQL = sSQL + " where sSkyDepartmentCourseID in (select sSkyDepartCourseID from S_SkyClassCourse where sSkyTID='" + sTID + "' and sSkyCID='" + WebInfo.SkyCID + "' and sSkyPID='" + sPID + "')";
                        // isnull keeps the count at 0 rather than NULL, so Convert.ToInt32 gets a
                        // number.
                        int iCount = Convert.ToInt32(this.SkyDataSQLExecuteScalar(sSQL));
                        // Rows that already have results in S_SkyResult are kept, and the log
                        // notes that they were not removed.
                        if (iCount > 0)
                        {
                            sLogInfo = sLogInfo + "已有成绩，未取消：" + sSkyDateID + "," + sPID + "|";
                        }
                        else
                        {
                            // The delete matches on the five ID columns rather than
                            // sSkyDepartCourseID.
                            sSQL = "delete from S_SkyClassCourse";
                            sSQL = sSQL + " where sSkyDID='" + sDID + "' and sSkyTID='" + sTID + "' and sSkyPID='" + sPID + "'";
                            sSQL = sSQL + " and sSkyProID='" + WebInfo.SkyPID + "' and sSkyCID='" + WebInfo.SkyCID + "'";
                            this.SkyDataSQLOpr(sSQL);
                            sLogInfo = sLogInfo + "取消：" + sSkyDateID + "," + sPID + "|";
                        }
                    }
                }

                // One log entry covers the whole grid. sLogInfo holds one "|"-terminated entry per
                // row that changed or was kept, and it is also the return value.
                this.SkyWriteLog(School_Entity.SkyWriteLog_FuncID.sfbClassCourse, School_Entity.SkyWriteLog_OprType.add, "设定班级开设专业课程成功！", sLogInfo, WebInfo.UserID);
                return sLogInfo;
            }

            /// <summary>
            /// Writes the grid's per-row settings back to S_SkyClassCourse by iID: the required-by
            /// flags from checkboxes and the type, hours, credit and assessment from drop-downs.
            /// </summary>
            public string BasicDepartmentHeight(System.Web.UI.WebControls.GridView gvInfo, ClsClassType WebInfo)
            {
                string sDID, sNumber;
                string sSchool, sTeacher;
                string sType, sCType, sCouType, sHour, sCredit, sAssess;
                System.Web.UI.WebControls.CheckBox myCheck = new System.Web.UI.WebControls.CheckBox();
                System.Web.UI.WebControls.DropDownList myTxt = new System.Web.UI.WebControls.DropDownList();
                string sSQL = string.Empty;
                string sLogInfo = string.Empty;
                string temp = string.Empty;
                string sDID2 = string.Empty;
                // Placeholders 0, 4, 5, 8 and the type in 3 are quoted. Placeholders 1, 2, 6, 7
                // and 9 go in bare and must be numeric.
                temp = "update S_SkyClassCourse set sSkyCourseRequire='{0}',sSkySchoolRequired={1},sSkyTeacherRequired={2},";
                temp = temp + "sSkyCourseType='{3}',sSkyCourseSType='{4}',sSkyCouType='{5}',sSkyCourseHour={6},";
                temp = temp + "sSkyCourseCredit={7},sSkyAssess='{8}' where iID={9}";
                foreach (System.Web.UI.WebControls.GridViewRow MyRow in gvInfo.Rows)
                {
                    // Cell 0 holds the iID used in the WHERE clause; cell 1 is used only in the
                    // log text.
                    sDID = MyRow.Cells[0].Text.ToString();
                    sDID2 = MyRow.Cells[1].Text.ToString();
                    sNumber = ((System.Web.UI.WebControls.TextBox)MyRow.FindControl("tbDepartmentNumber")).Text.ToString();
                    myCheck = (System.Web.UI.WebControls.CheckBox)MyRow.FindControl("cbSchoolRequired");
                    // Checked becomes 1 and unchecked 0 for the bare numeric column.
                    if (myCheck.Checked)
                    {
                        sSchool = "1";
                    }
                    else
                    {
                        sSchool = "0";
                    }

                    myCheck = (System.Web.UI.WebControls.CheckBox)MyRow.FindControl("cbTeacherRequired");
                    if (myCheck.Checked)
                    {
                        sTeacher = "1";
                    }
                    else
                    {
                        sTeacher = "0";
                    }

                    myTxt = (System.Web.UI.WebControls.DropDownList)MyRow.FindControl("ddlCourseType");
                    sType = myTxt.SelectedItem.Value.ToString();
                    myTxt = (System.Web.UI.WebControls.DropDownList)MyRow.FindControl("ddlCourseSType");
                    sCType = myTxt.SelectedItem.Value.ToString();
                    myTxt = (System.Web.UI.WebControls.DropDownList)MyRow.FindControl("ddlCourseCouType");
                    sCouType = myTxt.SelectedItem.Value.ToString();
                    myTxt = (System.Web.UI.WebControls.DropDownList)MyRow.FindControl("ddlCourseHour");
                    sHour = myTxt.SelectedItem.Value.ToString();
                    // Returning here leaves rows already processed updated and skips the final log
                    // call.
                    if (sHour == string.Empty || sHour == "0")
                    {
                        return "课程课时不能为空！";
                    }

                    myTxt = (System.Web.UI.WebControls.DropDownList)MyRow.FindControl("ddlCourseCredit");
                    sCredit = myTxt.SelectedItem.Value.ToString();
                    myTxt = (System.Web.UI.WebControls.DropDownList)MyRow.FindControl("ddlAssess");
                    sAssess = myTxt.SelectedItem.Value.ToString();
                    string sGet = temp;
                    object[] mArray = new object[10];
                    // As in BasicDepartmentSetInfo, only the text box value has its quotes
                    // doubled; drop-down values and the cell text are used as they are.
                    mArray[0] = QuoteSqlText(sNumber);
                    mArray[1] = sSchool;
                    mArray[2] = sTeacher;
                    mArray[3] = sType;
                    mArray[4] = sCType;
                    mArray[5] = sCouType;
                    mArray[6] = sHour;
                    mArray[7] = sCredit;
                    mArray[8] = sAssess;
                    mArray[9] = sDID;
                    // Each row produces its own UPDATE, run immediately below.
                    sSQL = string.Format(sGet, mArray);
                    string sAdd = sLogInfo;
                    sLogInfo = sAdd + "将" + sNumber + "班修改为:" + sDID2 + "|";
                    this.SkyDataSQLOpr(sSQL);
                }

                // The log is written once, after every row has been updated.
                this.SkyWriteLog(School_Entity.SkyWriteLog_FuncID.sfbClassCourse, School_Entity.SkyWriteLog_OprType.add, "修改班级专业课程成功！", sLogInfo, WebInfo.UserID);
                return sLogInfo;
            }

            /// <summary>
            /// Doubles single quotes so the text can sit inside a '...' literal, so O'Neil becomes
            /// O''Neil. A null value is returned as null.
            /// </summary>
            private static string QuoteSqlText(string sValue)
            {
                return sValue == null ? sValue : sValue.Replace("'", "''");
            }

            /// <summary>
            /// Lists default courses whose sSkyPID is not excluded by the nested subqueries on
            /// S_SkyClassCourse.
            /// </summary>
            public DataTable BasicGetCourseListByAll(ClsClassType Info)
            {
                sSQL = @"select distinct(B.sSkyPID),B.sCourseCouType as sCouType,B.sCourseCouSType as sCouSType,B.sCourseSType as sSType,";
                sSQL = sSQL + " B.sCourseName as sName,B.sCourseType as sType,B.sCourseCredit as sCredit,B.sCourseHours as sHour  ";
                sSQL = sSQL + " from S_SkyDefaultCourse B where B.sSkyPID not in ";
                sSQL = sSQL + " (select distinct(sSkyPID) from S_SkyClassCourse where sSkyTID='{0}' and ";
                sSQL = sSQL + " sSkyCID='{1}' and (sSkyDepartCourseID like '%{2}%' ) and sSkyUsed=1 ";
                sSQL = sSQL + " and sSkyPID in (select sSkyPID from S_SkyClassCourse where sSkyTID='{2}' and ";
                sSQL = sSQL + " sSkyCID='{3}' and sSkyUsed=1))";
                // The arguments fill {0} and {2} with SkyTID, {1} with SkyCID and {3} with UserID.
                // {2} appears both inside the LIKE pattern and as a term ID.
                sSQL = string.Format(sSQL, Info.SkyTID, Info.SkyCID, Info.SkyTID, Info.UserID);
                return this.SkyDataCreateDT(sSQL);
            }

            /// <summary>
            /// Lists default courses not yet linked to this class in any row whose composite key
            /// contains the term ID. The columns are returned under display aliases.
            /// </summary>
            public DataTable BasicGetCourseListByAllNK(ClsClassType Info)
            {
                sSQL = "Select B.sSkyPID as [课程id],B.sCourseCouType as [课程类型],B.sCourseCouSType as [课程子类型],";
                sSQL = sSQL + "B.sCourseSType as [课程领域],B.sCourseName as [课程名称],B.sCourseType as [课程性质]";
                // The casts give credit and hours one decimal place for display.
                sSQL = sSQL + ",cast(B.sCourseCredit as numeric(7,1)) as [课程学分],cast(B.sCourseHours as numeric(7,1)) as [课程学时]";
                sSQL = sSQL + " from S_SkyDefaultCourse B where B.sSkyPID not in ";
                // The LIKE '%term%' test matches the term ID anywhere in the concatenated key, not
                // only at its start.
                sSQL = sSQL + " (select distinct(sSkyPID) from S_SkyClassCourse where  (sSkyDepartCourseID like '%{0}%' ) and ";
                sSQL = sSQL + " sSkyCID='{1}')";
                sSQL = string.Format(sSQL, Info.SkyTID, Info.SkyCID);
                return this.SkyDataCreateDT(sSQL);
            }

            /// <summary>
            /// The left joins keep every S_SkyClass row for the term and class, even when the
            /// course view or department view has no match; those columns are then NULL.
            /// </summary>
            public DataTable BasicGetCourseListByTermClass(string sTID, string sCID)
            {
                sSQL = "Select distinct(D.sSkyPID),D.sCourseName as [专业名称],B.sCourseType as [专业类型],D.sCourseProVersion as [培养方案版本号]";
                sSQL = sSQL + ",B.sSkyCredit as [应修学分],B.sSkyClassHour as [应修学时],C.SD1 as [二级学院],D.C2 as [教学结果总数]";
                sSQL = sSQL + " from S_SkyClass B left join V_SKy_CourseAllList_Edit D on B.sSkyPID=D.sSkyPID and B.sSkyCID=D.sSkyCourseID ";
                sSQL = sSQL + " left join V_SkyDepartmentAllInfo C on C.SDCID=B.sSkyDID where sSkyTID='{0}' and sSkyCID='{1}'";
                sSQL = string.Format(sSQL, sTID, sCID);
                return this.SkyDataCreateDT(sSQL);
            }

            /// <summary>
            /// Applies one bulk change to every row of a term, writes one log entry, and returns
            /// the operation label.
            /// </summary>
            public string BasicSetCourseAll(string sOprID, string s1, string s2, string sUserID, string sSkyTID)
            {
                string sRes = string.Empty;
                switch (sOprID)
                {
                    case "1":
                        // Cases 1 and 2 use only @p0 (s1) and @p2 (sSkyTID). s2 is bound as @p1
                        // but not referenced.
                        sSQL = "update S_SkyClassCourse set sSkyUsed=@p0";
                        // s1 "0" gets one label and any other value gets the other. The label is
                        // both returned and logged.
                        if (s1 == "0")
                        {
                            sRes = "删除";
                        }
                        else
                        {
                            sRes = "恢复";
                        }

                        break;
                    case "2":
                        sSQL = "update S_SkyDefaultCourse set sCourseUsed=@p0";
                        if (s1 == "0")
                        {
                            sRes = "删除";
                        }
                        else
                        {
                            sRes = "恢复";
                        }

                        break;
                    case "3":
                        // Case 3 binds s1 to the course ID and s2 to the course type.
                        sSQL = "update S_SkyClassCourse set sSkyCourseID=@p0,sSkyCourseType=@p1";
                        sRes = "系统维护";
                        break;
                }

                // The filter is only the term, so every row of that term in the chosen table is
                // changed.
                sSQL = sSQL + " where sSkyTID=@p2 ";
                // Values bind in order: s1 to @p0, s2 to @p1 and sSkyTID to @p2.
                this.SkyDataSQLOpr(sSQL, s1, s2, sSkyTID);
                // The label is passed as both the log message and the log detail.
                this.SkyWriteLog(School_Entity.SkyWriteLog_FuncID.sfbClassCourse, School_Entity.SkyWriteLog_OprType.edit, sRes, sRes, sUserID);
                return sRes;
            }
        }
    }
}
