using System;
using System.Data;
using NSEC.Core.Models;
using NSEC.Core.Models.Organization;
using NSEC.Core.PO;
using Xunit;
using OrgUserInfoSettingData = NSEC.Core.Models.Organization.UserInfoSettingData;

namespace Core.Tests
{
    [Collection("db")]
    public class OrganizationTests : IDisposable
    {
        public void Dispose()
        {
            TestEnv.Sql("DELETE FROM tbl_computer WHERE uid LIKE 'C-o%'; DELETE FROM tbl_dept WHERE id IN ('9301', '9302')");
        }

        /// <summary>
        /// Both terminals start in 9301. C-o1 has mark 128 and C-o2 has mark 0.
        /// </summary>
        private static void Seed()
        {
            TestEnv.Sql("DELETE FROM tbl_computer WHERE uid LIKE 'C-o%'");
            TestEnv.Sql("DELETE FROM tbl_dept WHERE id IN ('9301', '9302')");
            TestEnv.Sql("INSERT INTO tbl_dept (id, parent, dept_name) VALUES ('9301', '0', 'core-a'), ('9302', '0', 'core-b')");
            TestEnv.Sql("INSERT INTO tbl_computer (uid, user_name, dept, mark, ip, version, additional) VALUES ('C-o1', 'pc1', '9301', 128, '127.0.0.1', '1', ''), ('C-o2', 'pc2', '9301', 0, '127.0.0.1', '1', '')");
        }

        [Fact]
        public void Terminals_RenameMoveMarkDelete()
        {
            Seed();
            Assert.Equal(1, OrgUserInfoSettingData.SetUserInfo("C-o1", "renamed", "9302"));
            Assert.Equal("renamed", TestEnv.Sql("SELECT user_name FROM tbl_computer WHERE uid = 'C-o1'"));
            Assert.Equal("9302", TestEnv.Sql("SELECT dept FROM tbl_computer WHERE uid = 'C-o1'").ToString());

            // marks are OR-ed in, never cleared
            Assert.Equal(0, OrgUserInfoSettingData.TerminalSet("C-o1", 1 << Mask.BIT_LOCK));
            // Here 1 << BIT_LOCK is 64, so the stored mark is 128 | 64 = 192 and the seeded 128 is
            // kept.
            Assert.Equal(128 | 64, TestEnv.Sql("SELECT mark FROM tbl_computer WHERE uid = 'C-o1'"));

            Assert.Equal(1, OrgUserInfoSettingData.TerminalDel("C-o1"));
            // the unauthorised terminal is deleted by the server (NSTP)
            Assert.True(UserInfo.DeleteUnauthorized("C-o2"));
            Assert.Equal(0L, TestEnv.Sql("SELECT COUNT(*) FROM tbl_computer WHERE uid LIKE 'C-o%'"));
        }

        [Fact]
        public void Departments_RenameAndDelete_MovingTheirTerminals()
        {
            Seed();
            // For this call, 0 means success.
            Assert.Equal(0, DivInfoSettingData.tblDeptUpdate("9301", "mgr", "core-renamed", "n", "1"));
            DataSet ds = DivInfoSettingData.GetDeptInfo("9301");
            Assert.Equal("core-renamed", ds.Tables[0].Rows[0]["dept_name"]);

            System.Threading.Thread.Sleep(5100); // the terminal cache lives 5 s
            Assert.Equal(0, NSEC.Core.Models.UserInfoSettingData.DeptDelete("9301"));
            Assert.Equal(0L, TestEnv.Sql("SELECT COUNT(*) FROM tbl_dept WHERE id = '9301'"));
            // After DeptDelete, no terminal row still holds the removed dept id.
            Assert.Equal(0L, TestEnv.Sql("SELECT COUNT(*) FROM tbl_computer WHERE dept = '9301'"));
        }
    }
}
