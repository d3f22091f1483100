using System;
using System.Data;
using School_BLL;
using School_BLL.clsPublic;
using School_BLL.clsStudent;
using School_Entity;
using Xunit;

namespace School.Tests
{
    public class BusinessTests
    {
        private static readonly S_SkyConfigXML IndOff = new S_SkyConfigXML { iIsMustInd = "0" };
        private static readonly S_SkyConfigXML IndOn = new S_SkyConfigXML { iIsMustInd = "1" };

        public BusinessTests()
        {
            Db.Request();
        }

        private static S_SkyStudent Student(string sInd)
        {
            string id = Db.Unique("S");
            return new S_SkyStudent { sUserID = id, sUserName = "N" + id, sSPwd = "pwd", sSState = "1", iClassID = "7", sSInd = sInd, sSSex = "1", dDate = "2026-09-01", sSIp = "127.0.0.1" };
        }

        private static DataTable Log(string sOperator)
        {
            return Db.Rows("SELECT * FROM S_SkyOprLog WHERE sUserID=@p0 ORDER BY iID", sOperator);
        }

        [Fact]
        public void MDString_IsTheMd5OfTheText()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", SkyMD5.MDString("abc"));
            Assert.Equal("3b0c8ac703f828b04c6c197006d17218", SkyMD5.MDString(new string('a', 56)));
        }

        [Fact]
        public void FileWritePhysics_OverwritesByDefault()
        {
            string path = System.IO.Path.GetTempFileName();
            SkyFile.FileWritePhysics(path, "first");
            SkyFile.FileWritePhysics(path, "second");

            Assert.Equal("second", System.IO.File.ReadAllText(path));
        }

        [Fact]
        public void BasicGetDictionaryGroupList_ListsEachTypeOnce()
        {
            WebDictionary work = new WebDictionary();
            string type = Db.Unique("T");
            Assert.Equal("ok", work.BasicUpdateDictionaryByID(new SkyDictionary { sDType = type, sDName = "a" }, "admin"));
            Assert.Equal("ok", work.BasicUpdateDictionaryByID(new SkyDictionary { sDType = type, sDName = "b" }, "admin"));

            Assert.Single(work.BasicGetDictionaryGroupList().Select("sDType='" + type + "'"));
        }

        [Fact]
        public void BasicUpdateStudentAutoAdd_GivesEachAccountItsIDAsPassword()
        {
            WebStudent work = new WebStudent();
            string prefix = Db.Unique("A");

            Assert.Contains("[成功：1]", work.BasicUpdateStudentAutoAdd(new S_SkyStudent { iClassID = "7" }, "admin", prefix, "5", "5"));

            Assert.Equal(prefix + "05", work.BasicGetStudentByID(work.BasicGetIDByUserID(prefix + "05")).sSPwd);
        }

        [Fact]
        public void BasicGetDepartmentAll_LeavesOutUsed99()
        {
            WebDepartment work = new WebDepartment();
            string shown = Db.Unique("D"), hidden = Db.Unique("D");
            Assert.Equal("操作成功", work.BasicUpdateDepartmentByID(new S_SkyDepartment { sDName = shown, iUsed = "1" }, "admin"));
            Assert.Equal("操作成功", work.BasicUpdateDepartmentByID(new S_SkyDepartment { sDName = hidden, iUsed = "99" }, "admin"));

            DataTable dt = work.BasicGetDepartmentAll();

            DataRow row = Assert.Single(dt.Select("sDName='" + shown + "'"));
            Assert.Empty(dt.Select("sDName='" + hidden + "'"));
            Assert.Equal(shown, work.BasicGetDepartmentByID(row["iID"].ToString()).sDName);
        }

        [Fact]
        public void BasicGetProfessionalByDID_ListsTheMajorsOfOneDepartmentInOrder()
        {
            WebProfessional work = new WebProfessional();
            string did = new Random().Next(100000, int.MaxValue).ToString();
            Assert.Equal("操作成功", work.BasicUpdateProfessionalByID(new S_SkyProfessional { iDID = did, sPName = "B", iSchoolID = "1", iPoint = "0" }, "admin"));
            Assert.Equal("操作成功", work.BasicUpdateProfessionalByID(new S_SkyProfessional { iDID = did, sPName = "A", iSchoolID = "1", iPoint = "0" }, "admin"));

            DataTable dt = work.BasicGetProfessionalByDID(did);

            Assert.Equal(new[] { "B", "A" }, new[] { dt.Rows[0]["sPName"].ToString(), dt.Rows[1]["sPName"].ToString() });
            Assert.Equal(2, dt.Rows.Count);
        }

        [Fact]
        public void BasicGetTeacherByDepartmentID_ListsTeachersOnly()
        {
            WebTeacher work = new WebTeacher();
            string did = Db.Unique("T");
            string teacher = Db.Unique("U"), invigilator = Db.Unique("U");
            Assert.Contains("添加成功", work.BasicUpdateTeacherByID(new S_SkyTeacher { sUserID = teacher, sUserName = teacher, sSkyDID = did, sSState = "教师" }, "admin"));
            Assert.Contains("添加成功", work.BasicUpdateTeacherByID(new S_SkyTeacher { sUserID = invigilator, sUserName = invigilator, sSkyDID = did, sSState = "监考员" }, "admin"));

            DataTable dt = work.BasicGetTeacherByDepartmentID(did);

            Assert.Equal(teacher, Assert.Single(dt.Rows.Cast())["sUserName"]);
        }

        [Fact]
        public void BasicGetConfigXMLByID_ReadsTheSettingsRow()
        {
            System.Web.HttpContext.Current.Application["ConfigXMLApplication"] = null;

            S_SkyConfigXML config = new WebConfigXML().BasicGetConfigXMLByID("1");

            Assert.Equal("1", config.iID);
            Assert.NotNull(config.iStudentYX);
        }

        [Fact]
        public void BasicUpdateStudentByID_AddsANewStudentAndLogsIt()
        {
            WebStudent work = new WebStudent();
            S_SkyStudent s = Student("");
            string op = Db.Unique("op");

            Assert.Equal("学生：" + s.sUserName + " 新建成功！", work.BasicUpdateStudentByID(s, op, IndOff));

            S_SkyStudent back = work.BasicGetStudentByID(work.BasicGetIDByUserID(s.sUserID));
            Assert.Equal(new[] { s.sUserName, "pwd", "7", "2026-09-01", "127.0.0.1" }, new[] { back.sUserName, back.sSPwd, back.iClassID, back.dDate, back.sSIp });
            DataRow log = Assert.Single(Log(op).Rows.Cast());
            Assert.Equal(new[] { "学生管理", "新增", "文本信息", "127.0.0.1" }, new[] { log["sLFID"], log["sLType"], log["sLName"], log["sIP"] });
        }

        [Fact]
        public void BasicUpdateStudentByID_UpdatesAnExistingStudentByID()
        {
            WebStudent work = new WebStudent();
            S_SkyStudent s = Student("");
            work.BasicUpdateStudentByID(s, "admin", IndOff);
            s.iID = work.BasicGetIDByUserID(s.sUserID);
            s.sUserName = "changed";
            string op = Db.Unique("op");

            Assert.Equal("学生：changed 更新成功！", work.BasicUpdateStudentByID(s, op, IndOff));

            Assert.Equal("changed", work.BasicGetStudentByID(s.iID).sUserName);
            DataRow log = Assert.Single(Log(op).Rows.Cast());
            Assert.Equal(new[] { "修改", s.iID }, new[] { log["sLType"], log["sLKeyID"] });
        }

        [Fact]
        public void BasicUpdateStudentByID_IdentityNumberRule_RefusesEmptyAndDuplicate()
        {
            WebStudent work = new WebStudent();
            string op = Db.Unique("op");
            S_SkyStudent empty = Student("");
            S_SkyStudent first = Student(Db.Unique("ID"));
            S_SkyStudent twin = Student(first.sSInd);

            Assert.Equal("学生：" + empty.sUserName + " 身份证号为空，注册失败！", work.BasicUpdateStudentByID(empty, op, IndOn));
            Assert.Contains("新建成功", work.BasicUpdateStudentByID(first, op, IndOn));
            Assert.Equal("学生：" + twin.sUserName + " 身份证号 " + first.sSInd + "，已存在！", work.BasicUpdateStudentByID(twin, op, IndOn));

            Assert.Equal("", work.BasicGetIDByUserID(empty.sUserID));
            Assert.Equal("", work.BasicGetIDByUserID(twin.sUserID));
            DataTable log = Log(op);
            Assert.Equal(new[] { "文本信息注册失败原因:身份证号为空！", "文本信息", "文本信息注册失败原因:身份证号已存在！" },
                new[] { log.Rows[0]["sLName"], log.Rows[1]["sLName"], log.Rows[2]["sLName"] });
        }

        [Fact]
        public void BasicUpdateStudentByID_IdentityNumberRule_LetsAStudentKeepItsOwnNumber()
        {
            WebStudent work = new WebStudent();
            S_SkyStudent s = Student(Db.Unique("ID"));
            work.BasicUpdateStudentByID(s, "admin", IndOn);
            s.iID = work.BasicGetIDByUserID(s.sUserID);

            Assert.Contains("更新成功", work.BasicUpdateStudentByID(s, "admin", IndOn));
        }
    }

    internal static class RowsExtension
    {
        public static System.Collections.Generic.IEnumerable<DataRow> Cast(this DataRowCollection rows)
        {
            foreach (DataRow r in rows) yield return r;
        }
    }
}
