using System;
using System.Data;
using School_BLL.clsStudent;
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

        private static string Department(string sMajor)
        {
            string name = Db.Unique("D");
            new WebDepartment().BasicUpdateDepartmentByID(new S_SkyDepartment { sDName = name, iUsed = "1" }, "admin");
            string did = Db.Rows("SELECT iID FROM S_SkyDepartment WHERE sDName=@p0", name).Rows[0][0].ToString();
            new WebProfessional().BasicUpdateProfessionalByID(new S_SkyProfessional { iDID = did, sPName = sMajor, iSchoolID = "1", iPoint = "0" }, "admin");
            return did;
        }

        private static string Student(string sUserID, string sSPwd)
        {
            new WebStudent().BasicUpdateStudentByID(new S_SkyStudent { sUserID = sUserID, sUserName = "N" + sUserID, sSPwd = sSPwd, sSState = "1", iClassID = "7" }, "admin", Settings);
            return new WebStudent().BasicGetIDByUserID(sUserID);
        }

        private static string Failure(Action a)
        {
            try { a(); return ""; }
            catch (Exception e) { return e.GetType().Name + ": " + e.Message; }
        }

        private static object OpenOne(string[] args)
        {
            StudentPage p = new StudentPage("iID=" + args[0], StudentPage.Admin(""), Settings);
            string failure = Failure(() => p.Call("SkyLoadDefault"));
            TextBox id = p.C<TextBox>("txtUserID");
            return new[] { failure, id.Text, id.ReadOnly.ToString(), p.C<TextBox>("txtUserName").Text };
        }

        [Fact]
        public void SkyLoadDefault_ForOneStudent_FillsTheFormThenStopsAtTheClassList()
        {
            string user = Db.Unique("7");
            string id = Student(user, "x");

            string[] r = (string[])PageHost.Instance.Run(OpenOne, id);

            Assert.Equal(new[] { "NotSupportedException: hidden string 185660 is not available in this build", user, "True", "N" + user }, r);
        }

        private static object ChangeDepartment(string[] args)
        {
            StudentPage p = new StudentPage("", StudentPage.Admin(""), Settings);
            p.Call("SkyLoadDefault");
            p.C<DropDownList>("drpSkyDID").SelectedValue = args[0];
            string failure = Failure(() => p.Call("drpSkyDID_SelectedIndexChanged", null, null));
            DropDownList majors = p.C<DropDownList>("drpSkyPID");
            return new[] { failure, majors.Items.Count.ToString(), majors.Items[1].Text };
        }

        [Fact]
        public void DepartmentChange_ListsItsMajorsThenStopsAtTheClassList()
        {
            string did = Department("Maths");

            string[] r = (string[])PageHost.Instance.Run(ChangeDepartment, did);

            Assert.Equal(new[] { "NotSupportedException: hidden string 185660 is not available in this build", "2", "Maths" }, r);
        }

        private static object ChangeMajor(string[] args)
        {
            StudentPage p = new StudentPage("", StudentPage.Admin(""), Settings);
            return Failure(() => p.Call("drpSkyPID_SelectedIndexChanged", null, null));
        }

        [Fact]
        public void MajorChange_StopsAtTheHiddenClassList()
        {
            Assert.Equal("NotSupportedException: hidden string 185660 is not available in this build", PageHost.Instance.Run(ChangeMajor));
        }

        private static object ChangeClass(string[] args)
        {
            StudentPage p = new StudentPage("", StudentPage.Admin(""), Settings);
            DropDownList classes = p.C<DropDownList>("drpSkyCID");
            classes.Items.Add(new ListItem("Class 2024", "2024"));
            classes.SelectedValue = "2024";
            p.Call("drpSkyCID_SelectedIndexChanged", null, null);
            return p.C<TextBox>("txtUserID").Text;
        }

        [Fact]
        public void ClassChange_StartsTheStudentNumberWithTheClassID()
        {
            Assert.Equal("2024", PageHost.Instance.Run(ChangeClass));
        }

        private static object ChangeTeacherDepartment(string[] args)
        {
            StudentPage p = new StudentPage("", StudentPage.Admin(""), Settings);
            p.Call("SkyLoadDefault");
            p.C<DropDownList>("drpSkyDSDID").SelectedValue = args[0];
            p.Call("drpSkyDSDID_SelectedIndexChanged", null, null);
            DropDownList teachers = p.C<DropDownList>("drpSkyDSUserID");
            return new[] { teachers.Items.Count.ToString(), teachers.Items[1].Text };
        }

        [Fact]
        public void HeadTeacherDepartmentChange_ListsItsTeachers()
        {
            string did = Department("Maths");
            string teacher = Db.Unique("T");
            new WebTeacher().BasicUpdateTeacherByID(new S_SkyTeacher { sUserID = teacher, sUserName = teacher, sSkyDID = did, sSState = "教师" }, "admin");

            string[] r = (string[])PageHost.Instance.Run(ChangeTeacherDepartment, did);

            Assert.Equal(new[] { "2", teacher }, r);
        }

        /// <summary>Fills the form for one student and submits it with the given button.</summary>
        private static StudentPage Submit(string iID, string sClass, string sUserID, string sPwd, string sButton, S_SkyConfigXML config, string sAdmin)
        {
            StudentPage p = new StudentPage("", new S_SkyLoginUser { sUserType = "admin", sUserID = sAdmin }, config);
            string[] lists = { "drpSkyDID", "drpSkyPID", "drpSkyCID" };
            string[] values = { "3", "4", sClass };
            for (int i = 0; i < lists.Length; i++)
            {
                p.C<DropDownList>(lists[i]).Items.Add(new ListItem(values[i], values[i]));
            }
            p.C<DropDownList>("drpSState").SelectedValue = "1";
            p.C<TextBox>("txtUserID").Text = sUserID;
            p.C<TextBox>("txtUserName").Text = "N" + sUserID;
            p.C<TextBox>("txtUserPwd").Text = sPwd;
            if (iID != "")
            {
                p.ViewState["iID"] = iID;
            }
            p.Call("btnSubmit_Click", p.C<Button>(sButton), EventArgs.Empty);
            return p;
        }

        private static object SubmitNew(string[] args)
        {
            return Submit("", "7", args[0], "secret", "btnSubmitClose", Settings, args[1]).Output();
        }

        [Fact]
        public void Submit_ANewStudent_SavesItWithTheHashedPasswordAndLogsIt()
        {
            string user = "7" + Db.Unique("");
            string admin = Db.Unique("admin");

            string page = (string)PageHost.Instance.Run(SubmitNew, user, admin);

            Assert.Equal("<script >alert('学生：N" + user + " 新建成功！');window.location.href=('studentadd.aspx');</script>", page);
            DataRow row = Db.Rows("SELECT * FROM S_SkyStudent WHERE sUserID=@p0", user).Rows[0];
            Assert.Equal(new object[] { "5ebe2294ecd0e0f08eab7690d2a6ee69", 7, "1", "127.0.0.1" }, new[] { row["sSPwd"], row["iClassID"], row["sSState"], row["sSIp"] });
            Assert.NotEqual("", row["dDate"].ToString());
            Assert.Equal("新增", Db.Rows("SELECT sLType FROM S_SkyOprLog WHERE sUserID=@p0", admin).Rows[0][0]);
        }

        private static object SubmitRefused(string[] args)
        {
            S_SkyConfigXML mustContain = Settings;
            mustContain.iIsMustStudentAdd = "1";
            return new[]
            {
                Submit("", "", args[0], "secret", "btnSubmit", Settings, "admin").Output(),
                Submit("", "8", "X7", "secret", "btnSubmit", mustContain, "admin").Output(),
                Submit("", "8", "8", "secret", "btnSubmit", mustContain, "admin").Output(),
                Submit("", "7", args[0], "ab", "btnSubmit", Settings, "admin").Output(),
                Submit("", "7", args[0], "", "btnSubmit", Settings, "admin").Output(),
            };
        }

        [Fact]
        public void Submit_RefusesMissingClassNumberOutsideClassAndShortOrMissingPassword()
        {
            string user = Db.Unique("7");

            string[] r = (string[])PageHost.Instance.Run(SubmitRefused, user);

            Assert.Equal(new[]
            {
                "必须填写班级信息",
                Sky.Const.C_STR_CUserIDClassID,
                Sky.Const.C_STR_CUserIDClassID,
                "<script >alert('" + Sky.Const.C_STR_CUserPWD + "');</script>",
                "<script >alert('" + Sky.Const.C_STR_CUserPWD_Null + "');</script>",
            }, r);
            Assert.Equal(0, Db.Rows("SELECT * FROM S_SkyStudent WHERE sUserID=@p0", user).Rows.Count);
        }

        private static object SubmitChange(string[] args)
        {
            return Submit(args[0], "9", args[1], "", "btnSubmit", Settings, "admin").Output();
        }

        [Fact]
        public void Submit_AnExistingStudent_SavesTheChangesAndKeepsTheUnchangedPassword()
        {
            string user = Db.Unique("9");
            string id = Student(user, "oldhash");

            string page = (string)PageHost.Instance.Run(SubmitChange, id, user);

            Assert.Equal("<script >alert('学生：N" + user + " 更新成功！');</script>", page);
            DataRow row = Db.Rows("SELECT * FROM S_SkyStudent WHERE iID=@p0", id).Rows[0];
            Assert.Equal(new object[] { "oldhash", 9 }, new[] { row["sSPwd"], row["iClassID"] });
        }

        private static object OpenAsDepartmentAdmin(string[] args)
        {
            StudentPage p = new StudentPage("", StudentPage.Admin(args[0]), Settings);
            string failure = Failure(() => p.Call("SkyLoadDefault"));
            return new[] { failure, p.C<DropDownList>("drpSkyDID").SelectedValue, p.C<DropDownList>("drpSkyPID").Items[1].Text };
        }

        [Fact]
        public void DepartmentAdministrator_GetsTheirDepartmentSelectedThenStopsAtTheClassList()
        {
            string did = Department("Physics");

            string[] r = (string[])PageHost.Instance.Run(OpenAsDepartmentAdmin, did);

            Assert.Equal(new[] { "NotSupportedException: hidden string 185660 is not available in this build", did, "Physics" }, r);
        }

        private static object NotSignedIn(string[] args)
        {
            StudentPage p = new StudentPage("", null, Settings);
            p.Call("SkyMustAdministrator");
            return p.Output();
        }

        [Fact]
        public void SkyMustAdministrator_WithNoSignIn_AnswersWithAMessage()
        {
            Assert.Equal("请以管理员身份登录！", PageHost.Instance.Run(NotSignedIn));
        }
    }
}
