/*
 * Admin page for adding or editing one student record. On first load it checks rights and fills
 * the department, major and class drop-downs in cascade. When an id is in the request, it loads
 * that student into the form and locks the key fields, and it keeps the id in ViewState so the
 * submit handler can tell an insert from an update. Submit reads the form back into a student
 * entity and checks the class, login-name and password rules. It then hashes a new password or
 * keeps the stored one and saves through the business layer.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using School_BLL;
using clsPublic = School_BLL.clsPublic;
using clsStudent = School_BLL.clsStudent;
using School_Entity;

namespace School_Web.admin.student
{
    public partial class studentmanage : BasicWeb
    {
        #region 页面初始化


        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup runs only on the first request; postbacks keep control state, so refilling the
            // lists would reset the user's choices.
            if (!Page.IsPostBack)
            {
                //权限判断
                SkyIsGoFunction(SkyRegisterModel.W);
                SkyMustAdministrator();
                //页面加载
                SkyLoadDefault();
                //日期格式
                string sDateFormat = "yyyy-MM-dd";
                //出生日期
                txtSAge.Attributes.Add("onclick", sDateFormat);
                //入学时间
                txtSEntryDate.Attributes.Add("onclick", sDateFormat);
                //入校时间
                txtSRegistrationDate.Attributes.Add("onclick", sDateFormat);
                //离校时间
                txtSOutDate.Attributes.Add("onclick", sDateFormat);
                //创建时间
                txtSBDate.Attributes.Add("onclick", sDateFormat);
                // The state list is shown but cannot be changed here; new records get state "1" in
                // the submit handler.
                drpSState.Enabled = false;
                SkyShowDefaultInfo();
                txtSpic.Attributes.Add("ondblclick", "WindowUploadFaceReading();");
            }
        }
        #endregion

        #region 页面加载
        /// <summary>
        /// 页面加载
        /// </summary>
        protected void SkyLoadDefault()
        {
            // When this value is neither empty nor "0", the department list is fixed to it both
            // when adding and when editing, and the permission checks at the end of this method
            // apply.
            string sSkyDID = SkyAdminDID();
            
            //返回部门中心结果
            clsPublic.WebDepartment work = new clsPublic.WebDepartment();
            DataTable dt = work.BasicGetDepartmentAll();
            // The same department table fills both the student's department list and the list used
            // to pick a teacher's department.
            SkyInitDropDownList(drpSkyDID,dt, P_Sky_Select);
            SkyInitDropDownList(drpSkyDSDID, dt, P_Sky_Select);
            SkyProfessional();
            //返回编辑数据
            string id = Request[Sky.Const.C_PRM_IID];
            // An id in the request means edit mode; without it the page adds a new student.
            if (id != null)
            {
                txtUserID.ReadOnly = true;
                drpSkyDID.Enabled = false;
                drpSkyPID.Enabled = false;
                drpSkyCID.Enabled = false;
                id = SkyTool_Math_IsInt(id);
                if (sSkyDID != "" && sSkyDID != "0")
                {
                    SkyInitDropDownList(drpSkyDID, sSkyDID);
                    // Calling the change handler with nulls refills the major and class lists for
                    // the fixed department.
                    drpSkyDID_SelectedIndexChanged(null, null);
                    drpSkyDID.Enabled = false;
                }
                clsStudent.WebStudent workStudent = new clsStudent.WebStudent();
                S_SkyStudent studentinfo = workStudent.BasicGetStudentByID(id);
                // The class drop-down is bound through sSkyCID, so the stored class id is copied
                // into it before the form is filled.
                studentinfo.sSkyCID = studentinfo.iClassID;
                // The form is filled three times because each list depends on the one above: the
                // first pass selects the department, then majors load and the second pass selects
                // the major, then classes load and the third pass selects the class.
                SkySSetForm(this.Page, studentinfo);
                // The teacher list depends on the teacher department, which the first form fill
                // has just selected.
                SkyInitTeacherInfo(drpSkyDSUserID,drpSkyDSDID.SelectedItem.Value);
                SkyProfessional();
                SkySSetForm(this.Page, studentinfo);
                SkyClass();
                SkySSetForm(this.Page, studentinfo);
                // btnSubmit_Click reads this on postback; a missing value means insert.
                this.ViewState[Sky.Const.C_PRM_IID] = id;
                // Province and city are plain HTML selects that the form binding does not set, so
                // they are assigned directly.
                selProvince.Value = studentinfo.sSBJ8;
                
                selCity.Value = studentinfo.sSBJ9;
            }
            else
            {
                if (sSkyDID != "" && sSkyDID != "0")
                {
                    SkyInitDropDownList(drpSkyDID, sSkyDID);
                    drpSkyDID_SelectedIndexChanged(null, null);
                    drpSkyDID.Enabled = false;
                }

                //非编辑情况下
                this.drpSState.Items[1].Selected = true;
                txtUserPwd.CssClass = "required";
            }
            //权限判断
            if (sSkyDID != "" && sSkyDID != "0")
            {
                if (id != null)
                {
                    // For a department-bound admin editing a record, a config value of "1" locks
                    // the name and related fields.
                    if (SkyConfig.iStudentYXModifyNameInd == "1")
                    {
                        //如果是1，则关闭学生姓名修改功能
                        txtUserName.Enabled = false;
                        txtsInd.Enabled = false;
                        txtSRegistration.Enabled = false;
                    }
                }
                else
                {
                    // A department-bound admin may add students only when this config value is
                    // "1"; otherwise a message is written and Response.End stops the page.
                    if (SkyConfig.iStudentYX != "1")
                    {
                        Response.Write(Sky.Const.C_STR_CheckLRight);
                        Response.End();
                    }
                }
            }
        }
        #endregion

        #region 初始化 专业 和 班级

        /// <summary>
        /// 初始化专业数据列表
        /// </summary>
        protected void SkyProfessional()
        {
            clsPublic.WebProfessional work = new clsPublic.WebProfessional();
            // Majors are filtered by the currently selected department, so the department must be
            // selected before this runs.
            DataTable dt = work.BasicGetProfessionalByDID(drpSkyDID.SelectedValue);
            SkyInitDropDownList(drpSkyPID, dt, P_Sky_Select);
        }

        #endregion

        #region 提交
        /// <summary>
        /// 确认修改
        /// </summary>
        protected void btnSubmit_Click(object sender, EventArgs e)
        {
            SkyThreading();
            //判断权限
            if (PageAuthentication(this.Page.Controls))
            {
                Button btnSubmit = (Button)sender;
                //获取操作类型
                string id = string.Empty;
                //实例化方法类
                clsStudent.WebStudent work = new clsStudent.WebStudent();
                //实例化使用的实体对象
                S_SkyStudent studentinfo = new S_SkyStudent();
                // The entity is filled from the page's controls.
                studentinfo = (S_SkyStudent)SkySGetForm(this.Page, studentinfo);
                // These selects are not server controls, so their values come from the raw form; a
                // missing field becomes "".
                studentinfo.sSBJ9 = Request.Form["selCity"] ?? "";
                studentinfo.sSBJ8 = Request.Form["selProvince"] ?? "";
                // Convert.ToString on a null ViewState entry gives "", which is treated as a new
                // record.
                id = Convert.ToString(this.ViewState[Sky.Const.C_PRM_IID]);
                //新增部分
                if (id == "")
                {
                    // Only new records get the creation time, client IP and state "1"; edits carry
                    // the id instead.
                    studentinfo.dDate = DateTime.Now.ToString();
                    studentinfo.sSIp = Request.UserHostAddress;
                    studentinfo.sSState = "1";
                }
                else
                {
                    studentinfo.iID = id;
                }
                string sReturn, sError;
                
                //方法判断
                //判断登录账号正确性 1 班级ID与登录账号必须包含关系

                if (studentinfo.sSkyCID == "" || studentinfo.sSkyDID == "" || studentinfo.sSkyPID == "" || studentinfo.sSkyCID == "0")
                {
                    SkyToolMessage("必须填写班级信息");
                    return;
                }

                if (SkyConfig.iIsMustStudentAdd == "1")
                {

                    // When the config flag is "1", the login name must contain the class id and
                    // differ from it: with class "A01", "A0105" passes, while "A01" and "B0105"
                    // are rejected.
                    if (studentinfo.sUserID.IndexOf(studentinfo.sSkyCID) < 0 || studentinfo.sUserID == studentinfo.sSkyCID)
                    {
                        SkyToolMessage(Sky.Const.C_STR_CUserIDClassID);
                        return;
                    }
                }
                //判断登陆密码
                sError = string.Empty;
                // "******" is the masked placeholder, so it counts as no new password.
                if (string.IsNullOrEmpty(studentinfo.sUserPwd) || studentinfo.sUserPwd == "******")
                {
                    studentinfo.sUserPwd = null;
                }
                if (!string.IsNullOrEmpty(studentinfo.sUserPwd))
                {
                    // A new password must be at least 3 characters; only then is it hashed.
                    if (studentinfo.sUserPwd.Length < 3)
                    {
                        sReturn = Sky.Const.C_STR_CUserPWD;
                        sError = "<script >alert('"
                        + sReturn
                        + "');</script>";
                        SkyToolMessageJS(sError);
                        return;
                    }
                    else
                    {
                        studentinfo.sUserPwd = MD5Encrypt2013(studentinfo.sUserPwd, "");
                    }
                }
                // A new student must have a password, while an edit may leave it blank.
                if (id == "")
                {
                    if (string.IsNullOrEmpty(studentinfo.sUserPwd))
                    {
                        sReturn = Sky.Const.C_STR_CUserPWD_Null;
                        sError = "<script >alert('"
                        + sReturn
                        + "');</script>";
                        SkyToolMessageJS(sError);
                        return;
                    }
                }
                //未填密码时保留原密码
                studentinfo.sSPwd = studentinfo.sUserPwd ?? work.BasicGetStudentByID(id).sSPwd;
                studentinfo.iClassID = studentinfo.sSkyCID;
                // The same call saves both new and edited students; iID is set only for edits.
                sReturn = work.BasicUpdateStudentByID(studentinfo, Userid, SkyConfig);
                // The button with CommandName "b" only shows the result message.
                if (btnSubmit.CommandName.ToLower() == "b")
                {
                    //修改部分
                    sError = "<script >alert('"
                    + sReturn
                    + "');</script>";
                }
                else
                {
                    //判断是否添加失败
                    if (sReturn.IndexOf("执行") > 0)
                    {
                        sError = "<script >alert('"
                        + sReturn
                        + "');</script>";
                    }
                    else
                    {
                        sError = "<script >alert('"
                        + sReturn
                        + "');window.location.href=('studentadd.aspx');</script>";
                    }
                }
                SkyToolMessageJS(sError);
            }
        }
        #endregion

        #region 自定义方法
        /// <summary>
        /// 所属系部下拉列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void drpSkyDID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Majors are refilled before classes, because the class list reads the selected major.
            SkyProfessional();
            SkyClass();
            SkyAjaxScript();
        }

        /// <summary>
        /// 专业下拉列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void drpSkyPID_SelectedIndexChanged(object sender, EventArgs e)
        {
            SkyClass();
            SkyAjaxScript();
        }

        /// <summary>
        /// 初始化行政班数据列表
        /// </summary>
        protected void SkyClass()
        {
            clsPublic.WebClass work = new clsPublic.WebClass();
            DataTable dt = work.BasicGetClassByPID(drpSkyPID.SelectedValue);
            SkyInitDropDownList(drpSkyCID, dt, P_Sky_Select);
        }

        /// <summary>
        /// 行政班下拉列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void drpSkyCID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The class id is copied into the login box as a prefix, matching the login-name rule
            // checked on submit.
            txtUserID.Text = drpSkyCID.SelectedValue;
            SkyAjaxScript();
        }

        /// <summary>
        /// 所属系部下拉列表事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void drpSkyDSDID_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The teacher list is refilled for the newly chosen teacher department.
            SkyInitTeacherInfo(drpSkyDSUserID,drpSkyDSDID.SelectedItem.Value);
        }
        #endregion
    }
}
