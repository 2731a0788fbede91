using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using NSEC.Core;
using NSEC.Core.Models.Common;
using NSEC.Core.Models.Others;
using NSEC.Core.PO;
using NSEC.Core.Services;
using Xunit;

namespace Core.Tests
{
    [Collection("db")]
    public class ServerJobsTests : IDisposable
    {
        public void Dispose()
        {
            // Removes what the alert, logon and policy tests insert. tbl_policy2 is cleared before
            // tbl_policy.
            TestEnv.Sql("DELETE FROM tbl_leaktrack WHERE uid = 'C-alert'; DELETE FROM tbl_admin WHERE name = 'core-admin';" +
                "DELETE FROM tbl_policy2 WHERE policy_id = 9301; DELETE FROM tbl_policy WHERE policy_id = 9301");
        }

        [Fact]
        public void ServerInfo_GivesTheServersClock()
        {
            TestEnv.Start();
            DateTime t = ServerInfo.GetInstance().GetServerTime();
            // The server clock may differ from the local clock by up to 5 s either way.
            Assert.InRange((t - DateTime.Now).TotalSeconds, -5, 5);
        }

        [Fact]
        public void GlobalState_PollsStateAndQueuesTheLatestAlert()
        {
            TestEnv.Sql("DELETE FROM tbl_leaktrack WHERE uid = 'C-alert'");
            TestEnv.Sql("INSERT INTO tbl_leaktrack (uid, guid, des, file, rank, date) VALUES ('C-alert', 'g', 'core leak', 'f', 3, NOW())");
            GlobalState state = GlobalState.GetInstance();
            // The check uses >= because other unread rows in tbl_leaktrack may also be counted.
            Assert.True(state.UnreadAlert >= 1);
            Assert.False(string.IsNullOrEmpty(state.ServerVersion));
            PopupsInfo popup = Popups.GetInstance().GetPopups();
            Assert.NotNull(popup);
            Assert.Equal("泄密追踪", popup.title);
            Assert.Equal("core leak", popup.content);
            // A leaktrack row of rank 3 is shown as Critical.
            Assert.Equal(PopupsImage.Critical, popup.image);
        }

        /// <summary>
        /// This throws if the reply has no adminTokenDto/errorCode node.
        /// </summary>
        private static string ErrorCode(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.SelectSingleNode("adminTokenDto/errorCode").InnerText;
        }

        [Fact]
        public void Logon_ChecksTheUserAgainstTheServer()
        {
            TestEnv.Sql("DELETE FROM tbl_admin WHERE name = 'core-admin'");
            // tbl_admin keeps the MD5 of the password
            TestEnv.Sql("INSERT INTO tbl_admin (name, password, super_admin, create_date) VALUES ('core-admin', MD5('pw-1'), 1, NOW())");

            // Codes: 2 means wrong password, 1 means unknown user, 0 means success.
            Assert.Equal("2", ErrorCode(Logon.GetAdminTokenRaw("core-admin", "wrong")));
            Assert.Equal("1", ErrorCode(Logon.GetAdminTokenRaw("core-nobody", "pw-1")));
            string ok = Logon.GetAdminTokenRaw("core-admin", "pw-1");
            Assert.Equal("0", ErrorCode(ok));
            // Parse fills the static AppProfile.Token, which the asserts below and later tests
            // read.
            Logon.Parse(ok);
            Assert.Equal("core-admin", AppProfile.Token.AdminName);
            Assert.True(AppProfile.Token.SuperAdmin);
            Assert.Equal(TestEnv.Sql("SELECT id FROM tbl_admin WHERE name = 'core-admin'").ToString(), AppProfile.Token.ID);
            Assert.False(string.IsNullOrEmpty(AppProfile.Token.SessionID));
        }

        [Fact]
        public void Policies_ReadAddUpdateDelete()
        {
            const int PID = 9301;
            TestEnv.Sql("DELETE FROM tbl_policy2 WHERE policy_id = @p0", PID);
            TestEnv.Sql("DELETE FROM tbl_policy WHERE policy_id = @p0", PID);

            // tbl_policy: per-terminal rows
            Assert.Equal(0, CommonMonitorPolicyData.WebMonPolicy(PID, new List<string> { "C-p1", "C-p2" }, "<a/>"));
            Assert.Equal(1, CommonMonitorPolicyData.IsExistPolicy(PID, "C-p1"));
            Assert.Equal(0, CommonMonitorPolicyData.tblPolicyDelete(PID, "C-p1"));
            Assert.Equal(0, CommonMonitorPolicyData.IsExistPolicy(PID, "C-p1"));

            // tbl_policy2: a new policy through the editors' batch call
            Hashtable ht = new Hashtable();
            // The Hashtable holds the batch for UpdatePolicy, keyed here by 0.
            ht[0] = new Policy2Datas { PolicyId = PID, Flg = Policy2Flg.FilterModify, Name = "core", State = 1, Uid = "C-p1;C-p2;", Additional = "x" };
            Assert.Equal(1, CommonMonitorPolicyData.UpdatePolicy(ht, null, null));
            List<Policy2Datas> infos = CommonMonitorPolicyData.GetPolicy2Infos(PID, UserType.Nis);
            Assert.Single(infos);
            // "C-p1;C-p2;" is split on ";" and the trailing separator is dropped.
            Assert.Equal(new[] { "C-p1", "C-p2" }, infos[0].UidList);
            // State 1 is described as "启用".
            Assert.Equal("启用", infos[0].StateDes);

            infos[0].State = 0;
            infos[0].Additional = "y";
            Assert.Equal(1, CommonMonitorPolicyData.Policy2_UpdateById(infos[0]));
            Policy2Datas read = CommonMonitorPolicyData.GetPolicy2Datas(new List<int> { PID })[0];
            Assert.Equal("y", read.Additional);
            Assert.Equal(0, read.State);

            Assert.Equal(1, CommonMonitorPolicyData.Policy2_DelById(infos[0].Id, new List<string>(), new Hashtable()));
            Assert.Empty(CommonMonitorPolicyData.GetPolicy2Infos(PID, UserType.Nis));
        }
    }
}
