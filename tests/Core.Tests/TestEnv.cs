using System;
using System.Data;
using System.Net;
using HyperServer.TCPServer;
using MySql.Data.MySqlClient;
using NSEC.Core;
using NSEC.Core.Models.Others;
using NSEC.Core.Util;
using NSEC.Util;

namespace Core.Tests
{
    /// <summary>
    /// The real NSTP server in this process on 127.0.0.1:PORT; the console reaches it (and the
    /// database) through AppProfile.ServIP resolved by LocalConfig as at logon.
    /// </summary>
    public static class TestEnv
    {
        public const int PORT = 19127;

        public static void Start()
        {
            if (global::Common.ServerProfile.MasterServer_Port != PORT)
            {
                NSTPServer.GetInstance().Shutdown();
                global::Common.ServerProfile.MasterServer_Port = PORT;
            }
            NSTPServer.GetInstance().bindAddress = IPAddress.Loopback;
            NSTPServer.GetInstance().Start();
            NSTP.ServPort = PORT;
            Xunit.Assert.True(LocalConfig.GetInstance().GetServInfo());
        }

        /// <summary>SQL through the console's own connection (DataCon).</summary>
        public static object Sql(string sql, params object[] args)
        {
            Start();
            using (MySqlConnection conn = DataCon.GetConnection())
            using (MySqlCommand cmd = new MySqlCommand(sql, conn))
            {
                for (int i = 0; i < args.Length; i++)
                {
                    cmd.Parameters.AddWithValue("@p" + i, args[i]);
                }
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }
    }

    [Xunit.CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }
}
