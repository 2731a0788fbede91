using System.Linq;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Others;
using NSEC.Core.PO;
using NSEC.Core.Services;
using Xunit;

namespace Core.Tests
{
    [Collection("db")]
    public class RulesTests
    {
        [Fact]
        public void Terminal_MarkBits()
        {
            Terminal t = new Terminal();
            // A new Terminal has no mark bits set, so it counts as unauthorised.
            Assert.True(t.IsPCUnAuth());
            t.SetPCMark(Mask.BIT_NISAUTH);
            t.SetPCMark(Mask.BIT_LOCK);
            // BIT_NISAUTH sets 0x80 and BIT_LOCK sets 0x40.
            Assert.Equal(0x80 | 0x40, t.pcMark);
            Assert.True(t.IsNISAuth() && t.IsPCLocked() && !t.IsDESAuth() && !t.IsPCUnAuth());
            t.ResetPCMark(Mask.BIT_LOCK);
            // Clearing a bit that is already clear changes nothing.
            t.ResetPCMark(Mask.BIT_LOCK);
            Assert.Equal(0x80, t.pcMark);
            t.SetPCMark(Mask.BIT_DELETE);
            Assert.True(t.IsPCDeleting());
        }

        [Fact]
        public void TerminalPool_Classes_And_Policy2UidLists()
        {
            // The underscore matches exactly one character, so only the five four-character uids
            // seeded below are touched.
            TestEnv.Sql("DELETE FROM tbl_computer WHERE uid LIKE 'C-r_'");
            // NIS, DES, both, unauthorised, NIS being deleted
            TestEnv.Sql("INSERT INTO tbl_computer (uid, user_name, dept, mark) VALUES ('C-rn', 'n', '1', 128), ('C-rd', 'd', '1', 256), ('C-rb', 'b', '1', 384), ('C-ru', 'u', '1', 0), ('C-rx', 'x', '1', 129)");
            System.Threading.Thread.Sleep(5100); // the terminal cache lives 5 s
            TerminalPool pool = TerminalPool.GetInstance();
            Assert.Equal(5, pool.GetAllComputers().Count(t => t.uid.StartsWith("C-r")));
            // C-rx is left out even though its NIS bit is set. C-ru has no authorisation bit.
            Assert.Equal(new[] { "C-rb", "C-rd", "C-rn" }, pool.GetNormalComputers().Select(t => t.uid).Where(u => u.StartsWith("C-r")).OrderBy(u => u));
            Assert.Equal(new[] { "C-rb", "C-rn" }, pool.GetNisComputers().Select(t => t.uid).Where(u => u.StartsWith("C-r")).OrderBy(u => u));
            Assert.Equal(new[] { "C-rb", "C-rd" }, pool.GetDesComputers().Select(t => t.uid).Where(u => u.StartsWith("C-r")).OrderBy(u => u));
            Assert.Null(pool.GetComputer("C-none"));

            // "*" stands for every terminal of the kind; a list keeps its uids
            Assert.Equal(new[] { "C-rb", "C-rn" }, Policy2Datas.GetUidList("*", UserType.Nis).Where(u => u.StartsWith("C-r")).OrderBy(u => u));
            // Spaces around the "*" are ignored.
            Assert.Equal(new[] { "C-rb", "C-rd" }, Policy2Datas.GetUidList(" * ", UserType.Des).Where(u => u.StartsWith("C-r")).OrderBy(u => u));
            // The trailing ";" does not produce an empty uid.
            Assert.Equal(new[] { "a", "b" }, Policy2Datas.GetUidList("a;b;", UserType.Nis));
            TestEnv.Sql("DELETE FROM tbl_computer WHERE uid LIKE 'C-r_'");
        }

        [Fact]
        public void LocalConfig_ResolvesTheAddressKinds()
        {
            LocalConfig config = LocalConfig.GetInstance();
            try
            {
                config.IPorType = IPServerType.PrivateDomain;
                config.IPorWID = "localhost";
                Assert.True(config.GetServInfo());
                Assert.Equal("127.0.0.1", AppProfile.ServIP);
                config.IPorType = IPServerType.IP;
                // With type IP, "localhost" is not accepted. The call returns false and ServIP is
                // cleared.
                Assert.False(config.GetServInfo());
                Assert.Null(AppProfile.ServIP);
            }
            finally
            {
                config.IPorType = IPServerType.IP;
                config.IPorWID = "127.0.0.1";
                config.GetServInfo();
            }
        }
    }
}
