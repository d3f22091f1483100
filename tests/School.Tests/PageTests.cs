using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using School_BLL.clsPublic;
using School_Entity;
using Xunit;

namespace School.Tests
{
    public class PageTests
    {
        private static readonly S_SkyConfigXML Settings = new S_SkyConfigXML { iID = "1", iIsMustInd = "0", iIsMustStudentAdd = "0", iStudentYX = "1", iStudentYXModifyNameInd = "0" };

        public PageTests()
        {
            Db.Request();
        }

        [Fact]
        public void Request_WithNoLicenceInstalled_AnswersNotRegistered()
        {
            string page = PageHost.Instance.Request("admin/student/studentmanage.aspx", "");

            Assert.True(page.Trim() == "本功能模块未注册，请联系软件供应商！", page);
        }

        private static object OpenNew(string[] args)
        {
            StudentPage p = new StudentPage("", StudentPage.Admin(""), Settings);
            p.Call("SkyMustAdministrator");
            p.Call("SkyLoadDefault");
            DropDownList d = p.C<DropDownList>("drpSkyDID");
            return new[] { d.Items.FindByText(args[0]) == null ? "" : d.Items.FindByText(args[0]).Value, p.C<DropDownList>("drpSState").SelectedValue, p.C<TextBox>("txtUserPwd").CssClass, p.Output() };
        }

        [Fact]
        public void SkyLoadDefault_ForANewStudent_ListsDepartmentsAndTheDefaultState()
        {
            string name = Db.Unique("D");
            new WebDepartment().BasicUpdateDepartmentByID(new S_SkyDepartment { sDName = name, iUsed = "1" }, "admin");

            string[] r = (string[])PageHost.Instance.Run(OpenNew, name);

            Assert.NotEqual("", r[0]);
            Assert.Equal(new[] { "1", "required", "" }, new[] { r[1], r[2], r[3] });
        }
    }
}
