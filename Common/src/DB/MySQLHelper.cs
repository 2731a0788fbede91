/*
 * Checks whether MySQL is available in two ways, and declares two entry points in TinyCore.dll for
 * starting and stopping the database service. IsMySQLReady tries to open a connection to the main
 * database using the ServerProfile settings. IsLocalMySQLRunning instead looks for a running
 * mysqld whose executable is under mysql\bin next to this assembly.
 */
using System;
using MySql.Data.MySqlClient;
using Common;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;

namespace Common.DB
{
    public static class MySQLHelper
    {
       
        [DllImport("TinyCore.dll")]
        public static extern void StartDBService();

        [DllImport("TinyCore.dll")]
        public static extern void StopDBService();

        /// <summary>
        /// Returns an unopened connection; the caller opens and closes it.
        /// </summary>
        private static MySqlConnection GetConnection()
        {
            MySqlConnection conn = new MySqlConnection(string.Format(
                "Server={0};UserId={1};Password={2};Database={3};pooling=true;CharSet=utf8;port={4}",
                ServerProfile.DB_Host, ServerProfile.DB_User, ServerProfile.DB_Password, ServerProfile.DB_Name, ServerProfile.DB_Port));
            return conn;
        }
        /// <summary>
        /// 检测mysql是否已启动
        /// </summary>
        /// <returns></returns>
        public static bool IsMySQLReady()
        {
            bool retVal = false;
            MySqlConnection conn = GetConnection();
            // Any failure to open, such as a stopped server or a wrong password, leaves retVal
            // false; Close runs in both cases.
            try
            {
                conn.Open();//打开通道，进行通话
                retVal = true;
            }
            catch
            {
            }
            conn.Close();//关闭连接
            return retVal;
        }
        /// <summary>
        /// 检测本地mysql是否已启动
        /// </summary>
        /// <returns></returns>
        public static bool IsLocalMySQLRunning()
        {
            foreach (Process p in Process.GetProcesses())
            {
                if (p.ProcessName.Equals("mysqld", StringComparison.OrdinalIgnoreCase))
                {
                    // Reading MainModule can throw for some processes, and those are skipped. Only
                    // a readable mysqld whose path exactly equals the bundled one (ordinal,
                    // case-sensitive comparison) counts.
                    try
                    {
                        string path = p.MainModule.FileName;
                        string dbPath = string.Format("{0}\\mysql\\bin\\mysqld.exe", Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
                        if (path.Equals(dbPath))
                        {
                            return true;
                        }
                    }
                    catch
                    {

                    }
                }
            }
            return false;
        }
    }
}
