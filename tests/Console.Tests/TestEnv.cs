using System;
using System.Net;
using HyperServer.TCPServer;
using MySql.Data.MySqlClient;
using NSEC.Core.Models.Others;
using NSEC.Core.Util;
using NSEC.Util;
using Xunit;

namespace Console.Tests
{
    /// <summary>
    /// The real NSTP server in this process on the server's own port (where FenroVo.exe looks for it),
    /// the database of scripts/db.sh, and an administrator fv-admin / fv-pw.
    /// </summary>
    public static class TestEnv
    {
        public static void Start()
        {
            global::Common.ServerProfile.MasterServer_Port = NSTP.ServPort;
            NSTPServer.GetInstance().bindAddress = IPAddress.Loopback;
            NSTPServer.GetInstance().Start();
            LocalConfig.GetInstance().IPorType = IPServerType.IP;
            LocalConfig.GetInstance().IPorWID = "127.0.0.1";
            LocalConfig.GetInstance().LogonAuto = false;
            Assert.True(LocalConfig.GetInstance().GetServInfo());
            using (MySqlConnection conn = DataCon.GetConnection())
            using (MySqlCommand cmd = new MySqlCommand("DELETE FROM tbl_admin WHERE name = 'fv-admin'; INSERT INTO tbl_admin (name, password, super_admin, create_date) VALUES ('fv-admin', MD5('fv-pw'), 1, NOW())", conn))
            {
                conn.Open();
                cmd.ExecuteNonQuery();
            }
        }
    }

    [CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection : ICollectionFixture<DbCollection.Admin>
    {
        /// <summary>Deletes the administrator of Start once the collection's tests have run.</summary>
        public class Admin : IDisposable
        {
            public void Dispose()
            {
                using (MySqlConnection conn = DataCon.GetConnection())
                using (MySqlCommand cmd = new MySqlCommand("DELETE FROM tbl_admin WHERE name = 'fv-admin'", conn))
                {
                    conn.Open();
                    cmd.ExecuteNonQuery();
                }
            }
        }
    }
}
