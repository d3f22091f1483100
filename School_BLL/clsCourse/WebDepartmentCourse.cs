/*
 * Maintains the department-course settings table S_SkyDepartmentCourse. One method loads a row by
 * numeric ID into an entity, one inserts or updates a row from an entity, and one applies a grid
 * of course checkboxes for a department and type as inserts, order updates and deletes. All SQL is
 * built as text, with SqlNumber and SqlText turning inputs into literals. The ID lookup first
 * stores its statement in the public sSQL field, and the write methods finish with a call to
 * SkyWriteLog.
 */
using System;
using School_DAL;
using System.Data;
using School_Entity;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Web.UI.WebControls;
using System.Web;

namespace School_BLL.clsCourse
{
    public class WebDepartmentCourse : SkyTools
    {
        /// <summary>
        /// Table used by the ID-based methods; the grid method names S_SkyDepartmentCourse
        /// directly, so changing this field does not redirect it.
        /// </summary>
        public String sTableName;
        public String sSQL;

        public WebDepartmentCourse()
        {
            sTableName = "S_SkyDepartmentCourse";
            sSQL = String.Empty;
        }

        ~WebDepartmentCourse()
        {
        }

        /// <summary>
        /// 得到选课系统开课设置
        /// </summary>
        /// <param name="sID"></param>
        /// <returns></returns>
        public S_SkyDepartmentCourse BasicGetDepartmentCourseByID(String sID)
        {
            // A non-numeric ID turns into NULL, and iID = NULL matches no row under standard SQL
            // null comparison, so the method returns null, just as it does when no row has the ID.
            sSQL = " SELECT * FROM " + sTableName + " WHERE iID = " + SqlNumber(sID);

            DataTable dt = SkyDataCreateDT(sSQL);
            S_SkyDepartmentCourse sRe = null;

            if (dt.Rows.Count > 0)
            {
                sRe = (S_SkyDepartmentCourse)SkyReflectionUpdate(dt.Rows[0], new S_SkyDepartmentCourse());
            }

            return sRe;
        }

        #region BasicUpdateDepartmentCourseByID

        /// <summary>
        /// 新增或修改系部课程设置
        /// </summary>
        /// <param name="sGet"></param>
        /// <param name="sUserID"></param>
        public String BasicUpdateDepartmentCourseByID(S_SkyDepartmentCourse sGet, String sUserID)
        {
            String sRe = String.Empty;

            Boolean bRe = false;


            String sUpSQL;

            // An empty or null iID selects the insert path; any other value is treated as an
            // existing row's ID. Both paths hand SkyDataUpDate a partial statement plus the
            // entity, with true for insert and false for update, and report either success or the
            // duplicate hint according to its Boolean result.
            if (sGet.iID == "" || sGet.iID == null)
            {
                sUpSQL = " INSERT INTO [" + sTableName + "] SELECT ";

                bRe = SkyDataUpDate(sUpSQL, sGet, true);

                if (bRe == true)
                {
                    sRe = "操作成功";
                    SkyWriteLog(SkyWriteLog_FuncID.开班设置, SkyWriteLog_OprType.增加,
                        "开班系统--基本信息设置新增成功", "", sUserID);
                }
                else
                {
                    sRe = "操作失败，请查看是否存在重复";
                }

                return sRe;
            }

            sUpSQL = " UPDATE [" + sTableName + "] SET   WHERE iID = " + SqlNumber(sGet.iID);
            bRe = SkyDataUpDate(sUpSQL, sGet, false);

            if (bRe == true)
            {
                sRe = "操作成功";
                SkyWriteLog(SkyWriteLog_FuncID.开班设置, SkyWriteLog_OprType.修改,
                    "开班系统--基本设置修改成功", "", sGet.iID, "", sUserID);
            }
            else
            {
                sRe = "操作失败，请查看是否存在重复";
            }

            return sRe;

        }

        #endregion

        #region  BasicDepartmentSetInfo

        //BasicDepartmentSetInfo
        /// <summary>
        /// 基础信息设置-系和年级班级
        /// </summary>
        /// <param name="gvInfo"></param>
        /// <param name="sD"></param>
        /// <param name="sT"></param>
        /// <returns></returns>
        public String BasicDepartmentSetInfo(GridView gvInfo, String sD, String sT, String sUsed, String sUserID)
        {
            CheckBox chkSel = new CheckBox();
            TextBox txtOrder = new TextBox();
            Literal litID = new Literal();

            Boolean bSel, bIDRe;

            String sDepartment = sD;
            String sType = sT;
            String sIDRe = "";
            String sOrderRe;
            String sOprSQL = "";
            String sInsertSql = "";
            Int32 iC = 0;

            // Each row must contain chkSel, txtOrder and litID, since the casts and reads have no
            // null check. The chkSel tooltip carries the subject code, and a row counts as already
            // stored when litID's text equals sUsed. Selected and stored updates iOrder, selected
            // and new inserts, cleared and stored deletes unless class courses use the subject,
            // and cleared and new does nothing.
            foreach (GridViewRow gvr in gvInfo.Rows)
            {
                chkSel = (CheckBox)gvr.FindControl("chkSel");
                bSel = chkSel.Checked;
                sIDRe = chkSel.ToolTip.Trim();

                txtOrder = (TextBox)gvr.FindControl("txtOrder");
                sOrderRe = txtOrder.Text.Trim();

                litID = (Literal)gvr.FindControl("litID");
                bIDRe = (litID.Text.Trim() == sUsed);

                if (bSel == true && bIDRe == true)
                {
                    sOprSQL = " UPDATE [S_SkyDepartmentCourse] ";
                    sOprSQL += " SET iOrder = '" + SqlText(sOrderRe) + "' ";
                    sOprSQL += " WHERE sDepartment = N'" + SqlText(sDepartment) + "' AND sType = N'" + SqlText(sType) + "' AND sSubjectCode = N'" + SqlText(sIDRe) + "' ";
                    sInsertSql += "修改排序:" + sOrderRe + " 课程代码:" + sIDRe + "\r\n";
                    SkyDataSQLOpr(sOprSQL);
                }

                if (bSel == true && bIDRe == false)
                {
                    sOprSQL = " INSERT INTO [S_SkyDepartmentCourse] (sType, sDepartment, sSubjectCode, iOrder, sIP) VALUES ( ";
                    // The row also records the client address from the current HTTP request, so
                    // this must run inside a request.
                    sOprSQL += "N'" + SqlText(sType) + "', N'" + SqlText(sDepartment) + "', N'" + SqlText(sIDRe) + "', '" + SqlText(sOrderRe) + "', '" + SqlText(System.Web.HttpContext.Current.Request.UserHostAddress) + "') ";
                    sInsertSql += "新增排序:" + sOrderRe + " 课程代码:" + sIDRe + "\r\n";
                    SkyDataSQLOpr(sOprSQL);
                }

                if (bSel == false && bIDRe == true)
                {
                    sOprSQL = " SELECT COUNT(*) FROM [S_SkyClassCourse] ";
                    sOprSQL += " WHERE sDepartment = N'" + SqlText(sDepartment) + "' AND sType = N'" + SqlText(sType) + "' AND sSubjectCode = N'" + SqlText(sIDRe) + "' ";

                    // Counts S_SkyClassCourse rows for the same department, type and subject; a
                    // count of 2, for example, keeps the setting and only notes it in the returned
                    // text.
                    iC = Convert.ToInt32(SkyDataSQLExecuteScalar(sOprSQL));

                    if (iC > 0)
                    {
                        sInsertSql += "课程已被使用，不能删除 排序:" + sOrderRe + " 课程代码:" + sIDRe + "\r\n";
                    }
                    else
                    {
                        sOprSQL = " DELETE [S_SkyDepartmentCourse] ";
                        sOprSQL += " WHERE sDepartment = N'" + SqlText(sDepartment) + "' AND sType = N'" + SqlText(sType) + "' AND sSubjectCode = N'" + SqlText(sIDRe) + "' ";
                        SkyDataSQLOpr(sOprSQL);
                        sInsertSql += "删除排序:" + sOrderRe + " 课程代码:" + sIDRe + "\r\n";
                    }
                }

            }

            // One log entry covers the whole grid, always with the add operation type, and it is
            // written even when no row changed, in which case the returned text is empty.
            SkyWriteLog(SkyWriteLog_FuncID.开班设置, SkyWriteLog_OprType.增加,
                "开班设置系和年级班级部门设置修改成功", sInsertSql, sUserID);

            return sInsertSql;
        } // public String BasicDepartmentSetIn
        #endregion

        /// <summary>
        /// Turns input into a numeric SQL literal: "42" and " 42" give 42, while "4a", an empty
        /// string, null or a value beyond Int64 give NULL.
        /// </summary>
        private static String SqlNumber(String sValue)
        {
            Int64 iValue;
            return Int64.TryParse(sValue, out iValue) ? iValue.ToString() : "NULL";
        }

        /// <summary>
        /// Doubles single quotes so text fits inside '...' or N'...': a'b becomes a''b, and null
        /// becomes an empty literal.
        /// </summary>
        private static String SqlText(String sValue)
        {
            return sValue == null ? "" : sValue.Replace("'", "''");
        }

    }
}
