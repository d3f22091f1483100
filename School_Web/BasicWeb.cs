/*
 * Base class for back-office pages. The license and administrator gates write a message and end
 * the response when a check fails. Other helpers read the logged-in user from session, fill and
 * select drop-down lists, and copy values between form controls and entity fields by reflection.
 * SkySGetForm and SkySSetForm share SkyFormField to map control IDs to field names and recurse
 * through the whole control tree, so controls nested in panels are covered too.
 */
using System;
using System.Data;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Web.UI;
using System.Web.UI.WebControls;
using School_BLL;
using School_BLL.clsPublic;
using School_BLL.clsStudent;
using School_Entity;

namespace School_Web
{
    /// <summary>
    /// 注册的功能模块
    /// </summary>
    public enum SkyRegisterModel
    {
        /// <summary>
        /// SkyIsGoFunction compares model.ToString(), so this exact name must appear in the
        /// license's module list.
        /// </summary>
        W,
    }

    /// <summary>
    /// 后台页面基类
    /// </summary>
    public class BasicWeb : Page
    {
        //下拉列表首项
        public string P_Sky_Select = "--请选择--";

        #region 授权与登录
        /// <summary>
        /// 功能模块须在已安装且未过期的授权（Application["UserLicInfo"]）中，否则结束请求
        /// </summary>
        protected void SkyIsGoFunction(SkyRegisterModel model)
        {
            UserLicInfo lic = Application["UserLicInfo"] as UserLicInfo;
            DateTime end;
            // WebModelLic "A,W" splits into A and W, so W is found; "A, W" gives " W", which does
            // not match. The end date must parse, and a license ending today still passes because
            // only a date before today fails.
            if (lic == null || Array.IndexOf((lic.WebModelLic ?? "").Split(','), model.ToString()) < 0
                || !DateTime.TryParse(lic.WebEnddate, out end) || end < DateTime.Today)
            {
                Response.Write("本功能模块未注册，请联系软件供应商！");
                // Response.End stops the page, so nothing after the gate call runs.
                Response.End();
            }
        }

        //登录用户，同 WebUserLogin 存于 Session["SkyLoginUser"]
        private S_SkyLoginUser? SkyLoginUser
        {
            // The as cast to a nullable struct gives null when the session key is missing or holds
            // another type.
            get { return Session["SkyLoginUser"] as S_SkyLoginUser?; }
        }

        /// <summary>
        /// 须以管理员（admin）登录，否则结束请求
        /// </summary>
        protected void SkyMustAdministrator()
        {
            if (SkyLoginUser == null || SkyLoginUser.Value.sUserType != "admin")
            {
                Response.Write("请以管理员身份登录！");
                Response.End();
            }
        }

        public string Userid
        {
            get { return SkyLoginUser == null ? "" : SkyLoginUser.Value.sUserID; }
        }

        /// <summary>
        /// 管理员所属系部，"" 为不限
        /// </summary>
        protected string SkyAdminDID()
        {
            return SkyLoginUser == null ? "" : SkyLoginUser.Value.sSkyDID ?? "";
        }

        public S_SkyConfigXML SkyConfig
        {
            // Each read creates a new WebConfigXML and looks up record "1" again.
            get { return new WebConfigXML().BasicGetConfigXMLByID("1"); }
        }
        #endregion

        #region 下拉列表
        /// <summary>
        /// 首项 sFirst（值 ""），其后每行：文字为第二列，值为第一列
        /// </summary>
        protected void SkyInitDropDownList(DropDownList drp, DataTable dt, string sFirst)
        {
            drp.Items.Clear();
            // The first item has the value "", so choosing it makes SkySGetForm write "".
            drp.Items.Add(new ListItem(sFirst, ""));
            foreach (DataRow dr in dt.Rows)
            {
                // Column 0 gives the value and column 1 the text, so the table needs at least two
                // columns.
                drp.Items.Add(new ListItem(dr[1].ToString(), dr[0].ToString()));
            }
        }

        //选中值为 sValue 的项
        protected void SkyInitDropDownList(DropDownList drp, string sValue)
        {
            // When no item has that value, the current selection stays as it is.
            ListItem item = drp.Items.FindByValue(sValue);
            if (item != null)
            {
                drp.ClearSelection();
                item.Selected = true;
            }
        }

        //系部的教师
        protected void SkyInitTeacherInfo(DropDownList drp, string sDID)
        {
            SkyInitDropDownList(drp, new WebTeacher().BasicGetTeacherByDepartmentID(sDID), P_Sky_Select);
        }
        #endregion

        #region 表单与实体
        //控件 ID 去掉类型前缀（txt、drp、cbl）前加 s 即实体字段名，不分大小写：txtUserID 对 sUserID
        private static FieldInfo SkyFormField(Control c, object entity)
        {
            // Controls with no ID, an ID shorter than four characters or another control type are
            // skipped. Substring(3) drops any three-character prefix, so txtUserID maps to
            // sUserID, matched case-insensitively; null when no such public instance field exists.
            if (c.ID == null || c.ID.Length < 4 || !(c is TextBox || c is ListControl))
            {
                return null;
            }
            return entity.GetType().GetField("s" + c.ID.Substring(3), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        }

        /// <summary>
        /// 表单控件的值写入实体（多选为逗号分隔）
        /// </summary>
        protected object SkySGetForm(Control parent, object entity)
        {
            foreach (Control c in parent.Controls)
            {
                FieldInfo f = SkyFormField(c, entity);
                if (f != null)
                {
                    // List controls other than DropDownList and CheckBoxList, such as a
                    // RadioButtonList, produce "".
                    string sValue = c is TextBox ? ((TextBox)c).Text : c is DropDownList ? ((DropDownList)c).SelectedValue : "";
                    if (c is CheckBoxList)
                    {
                        foreach (ListItem item in ((CheckBoxList)c).Items)
                        {
                            // Selected values join with commas, e.g. items A and C selected give
                            // "A,C".
                            sValue += item.Selected ? (sValue == "" ? "" : ",") + item.Value : "";
                        }
                    }
                    // When entity is a boxed struct, SetValue changes the boxed copy, so callers
                    // must use the returned object.
                    f.SetValue(entity, sValue);
                }
                // Recursion runs into every control's children, including controls that were
                // matched.
                entity = SkySGetForm(c, entity);
            }
            return entity;
        }

        /// <summary>
        /// 实体的值填入表单控件，空值不填
        /// </summary>
        protected void SkySSetForm(Control parent, object entity)
        {
            foreach (Control c in parent.Controls)
            {
                FieldInfo f = SkyFormField(c, entity);
                // The field must hold a string, or the cast throws.
                string sValue = f == null ? null : (string)f.GetValue(entity);
                // Null fields leave the control untouched, but "" is still written.
                if (sValue != null)
                {
                    if (c is TextBox)
                    {
                        ((TextBox)c).Text = sValue;
                    }
                    else if (c is DropDownList)
                    {
                        SkyInitDropDownList((DropDownList)c, sValue);
                    }
                    else
                    {
                        foreach (ListItem item in ((ListControl)c).Items)
                        {
                            // Each item is selected only if its value is in the comma list, so
                            // "A,C" selects A and C and clears B.
                            item.Selected = Array.IndexOf(sValue.Split(','), item.Value) >= 0;
                        }
                    }
                }
                SkySSetForm(c, entity);
            }
        }

        /// <summary>
        /// 样式含 required 的可用文本框必须填写
        /// </summary>
        protected bool PageAuthentication(ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                TextBox t = c as TextBox;
                // The CSS class list is split on single spaces; disabled boxes are not checked,
                // and text made only of spaces counts as empty.
                if (t != null && t.Enabled && Array.IndexOf(t.CssClass.Split(' '), "required") >= 0 && t.Text.Trim() == "")
                {
                    SkyToolMessage("请填写必填项！(" + t.ID + ")");
                    // Checking stops at the first empty box found depth-first, so only that box's
                    // ID is reported.
                    return false;
                }
                if (!PageAuthentication(c.Controls))
                {
                    return false;
                }
            }
            return true;
        }
        #endregion

        #region 工具
        /// <summary>
        /// 32 位小写 MD5（UTF8），每字节按 "x" 格式
        /// </summary>
        public static string MD5Encrypt2013(string pToEncrypt, string Key)
        {
            StringBuilder sb = new StringBuilder();
            // The key is appended to the input before hashing. The "x" format does not pad, so
            // byte 0x05 gives "5" and 0xAB gives "ab"; the result is 16 to 32 characters long.
            foreach (byte b in MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(pToEncrypt + Key)))
            {
                sb.Append(b.ToString("x"));
            }
            return sb.ToString();
        }

        //稍候，使提交时的进度提示可见
        protected void SkyThreading()
        {
            // Blocks the request thread for 300 ms.
            Thread.Sleep(300);
        }

        //局部刷新后重新执行页面脚本
        protected void SkyAjaxScript()
        {
            // The fixed key registers the script once per page type per response, and it calls
            // SkyPageInit only when the page defines it.
            ScriptManager.RegisterStartupScript(this, GetType(), "SkyAjaxScript", "if (typeof SkyPageInit == 'function') { SkyPageInit(); }", true);
        }

        //页面标题显示授权单位
        protected void SkyShowDefaultInfo()
        {
            UserLicInfo lic = Application["UserLicInfo"] as UserLicInfo;
            // The title is set only when the page has a server-side head and a license is loaded.
            if (lic != null && Header != null)
            {
                Title = lic.WebName;
            }
        }

        protected void SkyToolMessage(string sInfo)
        {
            new SkyTools().SkyToolMessage(sInfo);
        }

        protected void SkyToolMessageJS(string sScript)
        {
            // The text is written to the response as it is, with no script tags added.
            Response.Write(sScript);
        }

        protected string SkyTool_Math_IsInt(string para)
        {
            return new SkyTools().SkyTool_Math_IsInt(para);
        }
        #endregion
    }
}
