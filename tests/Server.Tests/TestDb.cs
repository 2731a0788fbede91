using System;
using System.Threading;
using Common.DB;
using MySql.Data.MySqlClient;

namespace Server.Tests
{
    /// <summary>
    /// Runs SQL on the server's database (started by scripts/db.sh) for setting up and checking tests.
    /// </summary>
    public static class TestDb
    {
        public static object Scalar(string sql, params object[] args)
        {
            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB);
            Assert.NotNull(conn);
            try
            {
                using (MySqlCommand cmd = new MySqlCommand(sql, conn))
                {
                    for (int i = 0; i < args.Length; i++)
                    {
                        cmd.Parameters.AddWithValue("@p" + i, args[i]);
                    }
                    return cmd.ExecuteScalar();
                }
            }
            finally
            {
                // The connection goes back to the pool even when the command throws.
                DBCPool.GetInstance().ReleaseConnection(conn);
            }
        }

        /// <summary>Polls until the condition holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int seconds)
        {
            // Polls every 250 ms. A final check after the deadline counts a result that arrives at
            // the last moment; with zero seconds only that check runs.
            for (DateTime end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(250))
            {
                if (condition())
                {
                    return true;
                }
            }
            return condition();
        }
    }

    /// <summary>
    /// Inside Server.Tests this class is preferred over Xunit.Assert, which lets TestDb.cs use
    /// Assert without importing Xunit.
    /// </summary>
    internal class Assert : Xunit.Assert { }

    /// <summary>
    /// Tests in this collection never run alongside other collections.
    /// </summary>
    [Xunit.CollectionDefinition("db", DisableParallelization = true)]
    public class DbCollection { }
}
