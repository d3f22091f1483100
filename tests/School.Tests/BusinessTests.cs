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
        public BusinessTests()
        {
            Db.Request();
        }

        [Fact]
        public void MDString_IsTheMd5OfTheText()
        {
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", SkyMD5.MDString("abc"));
        }

        [Fact]
        public void BasicGetDepartmentAll_LeavesOutUsed99()
        {
            WebDepartment work = new WebDepartment();
            string shown = Db.Unique("D"), hidden = Db.Unique("D");
            Assert.Equal("操作成功", work.BasicUpdateDepartmentByID(new S_SkyDepartment { sDName = shown, iUsed = "1" }, "admin"));
            Assert.Equal("操作成功", work.BasicUpdateDepartmentByID(new S_SkyDepartment { sDName = hidden, iUsed = "99" }, "admin"));

            DataTable dt = work.BasicGetDepartmentAll();

            Assert.Single(dt.Select("sDName='" + shown + "'"));
            Assert.Empty(dt.Select("sDName='" + hidden + "'"));
        }
    }
}
