/*
 * Keeps two in-memory statistic tables and persists one of them to MySQL. On first use, the
 * constructor fills htStat with today's mail, web and rank-3 leak counts per uid from the
 * database, then starts a background thread. UpdateStatInfo stores or merges BasicStat records in
 * htStats and flags them new. The thread periodically writes the flagged records as one batched
 * upsert into tbl_stat_basic. Get, Set, Remove and Clean give callers locked access to the per-uid
 * ActivityStat table.
 */
using HyperServer.PO;
using HyperServer.Service.Security;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace HyperServer.Service.Others
{
    class StatService
    {
        private static StatService instance = null;

        private static readonly object locker = new object();

        /// <summary>
        /// Not readonly because Clean swaps in a new table.
        /// </summary>
        private Hashtable htStat = new Hashtable();

        /// <summary>
        /// Maps BasicStat.GetHash() to the latest record for that key; a record's bNew flag marks
        /// it as not yet written.
        /// </summary>
        private readonly Hashtable htStats = new Hashtable();

        public static StatService GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                    instance = new StatService();
            }
            return instance;
        }

        private StatService()
        {
            // Load runs inside GetInstance's lock, before the thread starts. Other GetInstance
            // callers therefore wait until the three queries finish, and today's counts are
            // already in htStat when the instance is returned.
            Load();
            Thread thread = new Thread(new ThreadStart(UpdateThread));
            // A background thread does not keep the process alive, so the endless flush loop ends
            // with the server.
            thread.IsBackground = true;
            thread.Start();
        }

        public void UpdateStatInfo(string uid, BasicStat info)
        {
            lock (htStats.SyncRoot)
            {
                // Type 2 records are accumulated: the previous record with the same hash is added
                // into the incoming one before it replaces it, e.g. a stored im 5 plus a received
                // im 3 stores im 8. Any other type simply overwrites the old record.
                if (info.type == 2)
                {
                    BasicStat old = htStats[info.GetHash()] as BasicStat;
                    if (old != null)
                    {
                        info.im += old.im;
                        info.web += old.web;
                        info.running += old.running;
                        info.activeSessionIdle += old.activeSessionIdle;
                        info.terminalIdle += old.terminalIdle;
                        info.useactive += old.useactive;
                    }
                }
                // The flush thread writes only flagged records, so only keys changed since the
                // last pass reach the database.
                info.bNew = true;
                htStats[info.GetHash()] = info;
            }
        }

        /// <summary>
        /// 循环更新
        /// </summary>
        private void UpdateThread()
        {
            while (true)
            {
                try
                {
                    // Flagged records are gathered under the lock and their flags are cleared
                    // there, so the database write runs without blocking UpdateStatInfo. A record
                    // whose batch fails to insert is written again only after its key gets another
                    // update.
                    List<BasicStat> cache = new List<BasicStat>();
                    lock (htStats.SyncRoot)
                    {
                        foreach (DictionaryEntry entry in htStats)
                        {
                            BasicStat stat = entry.Value as BasicStat;
                            if (stat.bNew)
                            {
                                stat.bNew = false;
                                cache.Add(stat);
                            }
                        }
                    }

                    if (cache.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(" INSERT INTO tbl_stat_basic (uid, date, os_run, os_idle, im, web, session_idle, user_idle, user_active) VALUES ");
                        // Adds one VALUES group per record, with parameter names suffixed by the
                        // list index. For two records this yields "(@uid0, ...),(@uid1, ...),",
                        // and the trailing comma is cut off next.
                        for (int i = 0; i < cache.Count; i++)
                        {
                            sb.Append(string.Format("(@uid{0}, @date{0}, @osrun{0}, @osidle{0}, @im{0}, @web{0}, @sessionidle{0}, @useridle{0}, @useractive{0}),", i));
                        }
                        string sql = sb.ToString();
                        sb.Clear();

                        sb.Append(sql.Substring(0, sql.Length - 1));
                        // ON DUPLICATE KEY UPDATE makes the batch an upsert: rows whose key
                        // already exists take the new counter values instead of failing the
                        // insert.
                        sb.Append(" ON DUPLICATE KEY UPDATE os_run=VALUES(os_run), os_idle=VALUES(os_idle), im=VALUES(im), web=VALUES(web), session_idle=VALUES(session_idle), user_idle=VALUES(user_idle), user_active=VALUES(user_active)");
                        MySql.Data.MySqlClient.MySqlConnection conn = Common.DB.DBCPool.GetInstance().GetConnection(Common.DB.DB_Type.MYSQL);
                        using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sb.ToString(), conn))
                        {
                            try
                            {
                                int index = 0;
                                foreach (BasicStat stat in cache)
                                {
                                    cmd.Parameters.AddWithValue("@uid" + index, stat.uid);
                                    cmd.Parameters.AddWithValue("@date" + index, stat.date);
                                    cmd.Parameters.AddWithValue("@osrun" + index, stat.running);
                                    // os_idle is the sum of both idle counters, while session_idle
                                    // and user_idle store terminalIdle and activeSessionIdle
                                    // separately. For example, terminalIdle 10 and
                                    // activeSessionIdle 4 give os_idle 14.
                                    cmd.Parameters.AddWithValue("@osidle" + index, stat.activeSessionIdle + stat.terminalIdle);
                                    cmd.Parameters.AddWithValue("@im" + index, stat.im);
                                    cmd.Parameters.AddWithValue("@web" + index, stat.web);
                                    cmd.Parameters.AddWithValue("@sessionidle" + index, stat.terminalIdle);
                                    cmd.Parameters.AddWithValue("@useridle" + index, stat.activeSessionIdle);
                                    cmd.Parameters.AddWithValue("@useractive" + index, stat.useactive);

                                    index++;
                                }

                                try
                                {
                                    cmd.ExecuteNonQuery();
                                    cmd.Parameters.Clear();
                                }
                                catch
                                {
                                }
                            }
                            catch
                            {
                            }
                        }
                        // The pooled connection is handed back even when the insert failed,
                        // because those errors are swallowed inside.
                        Common.DB.DBCPool.GetInstance().ReleaseConnection(conn);
                    }
                }
                catch
                {
                }

                // Free edition installs flush every 10 seconds, all others every 30 seconds.
                if (HyperServerProfile.ActivationState.State == HyperServerProfile.ActivationState.ActivationState_Why.FreeEdition)
                {
                    Thread.Sleep(10 * 1000);
                }
                else
                {
                    Thread.Sleep(30 * 1000);
                }
            }
        }

        public ActivityStat Get(string uid)
        {
            // Never returns null: an unknown uid gets a fresh ActivityStat that is stored at once,
            // so later changes to the returned object are seen by other callers.
            ActivityStat rev = null;
            lock (htStat.SyncRoot)
            {
                rev = htStat[uid] as ActivityStat;
                if (rev == null)
                {
                    rev = new ActivityStat();
                    htStat[uid] = rev;
                }
            }
            return rev;
        }

        public void Set(string uid, ActivityStat stat)
        {
            lock (htStat.SyncRoot)
            {
                htStat[uid] = stat;
            }
        }

        public void Remove(string uid)
        {
            lock (htStat.SyncRoot)
            {
                htStat.Remove(uid);
            }
        }

        public void Clean()
        {
            lock (htStat.SyncRoot)
            {
                // Drops every entry by replacing the table with an empty one instead of clearing
                // it.
                htStat = new Hashtable();
            }
        }

        private void Load()
        {
            // The three loaders are independent. Each counts today's rows per uid into htStat and
            // swallows its own errors, so one failing query does not stop the others.
            MailStat();
            WebStat();
            LeakStat();
        }

        private void WebStat()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = Common.DB.DBCPool.GetInstance().GetConnection(Common.DB.DB_Type.MYSQL);
            System.Data.DataSet ds = new System.Data.DataSet();
            // date(date)=curdate() limits the scan to rows dated today by the database server's
            // clock.
            string sql = "select * from tbl_webrecord where date(date)=curdate();";
            try
            {
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn))
                {
                    using (MySql.Data.MySqlClient.MySqlDataAdapter msda = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                    {
                        msda.Fill(ds);
                    }
                }
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    try
                    {

                        // The per-row try means a bad row skips only that row's counts.
                        string uid = NSEC.Util.DBHelper.GetString(dr["uid"]);
                        ActivityStat stat = Get(uid);
                        stat.webTotalCount++;
                        string domain = NSEC.Util.DBHelper.GetString(dr["domain"]);
                        WebInfo webinfo = WebClassService.GetInstance().Get(domain);
                        // Every visit raises webTotalCount, but webRiskCount rises only when
                        // WebClassService knows the domain and its related value is 0. Unknown
                        // domains count as visits only.
                        if (webinfo != null && webinfo.related == 0)
                        {
                            stat.webRiskCount++;
                        }
                        // Stores the same object Get returned, which is already in the table.
                        Set(uid, stat);
                    }
                    catch { }
                }
            }
            catch
            {
            }
            Common.DB.DBCPool.GetInstance().ReleaseConnection(conn);
        }

        private void MailStat()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = Common.DB.DBCPool.GetInstance().GetConnection(Common.DB.DB_Type.MYSQL);
            System.Data.DataSet ds = new System.Data.DataSet();
            string sql = "select * from tbl_mail where date(date)=curdate();";
            try
            {
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn))
                {
                    using (MySql.Data.MySqlClient.MySqlDataAdapter msda = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                    {
                        msda.Fill(ds);
                    }
                }
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    try
                    {
                        string uid = NSEC.Util.DBHelper.GetString(dr["uid"]);
                        ActivityStat stat = Get(uid);
                        // Each of today's mail rows adds one to that uid's mailCount.
                        stat.mailCount++;
                        Set(uid, stat);
                    }
                    catch { }
                }
            }
            catch
            {
            }
            Common.DB.DBCPool.GetInstance().ReleaseConnection(conn);
        }

        private void LeakStat()
        {
            MySql.Data.MySqlClient.MySqlConnection conn = Common.DB.DBCPool.GetInstance().GetConnection(Common.DB.DB_Type.MYSQL);
            System.Data.DataSet ds = new System.Data.DataSet();
            // Only today's rank 3 rows count toward leakCount.
            string sql = "select * from tbl_leaktrack where date(date)=curdate() and rank=3;";
            try
            {
                using (MySql.Data.MySqlClient.MySqlCommand cmd = new MySql.Data.MySqlClient.MySqlCommand(sql, conn))
                {
                    using (MySql.Data.MySqlClient.MySqlDataAdapter msda = new MySql.Data.MySqlClient.MySqlDataAdapter(cmd))
                    {
                        msda.Fill(ds);
                    }
                }
                foreach (System.Data.DataRow dr in ds.Tables[0].Rows)
                {
                    try
                    {

                        string uid = NSEC.Util.DBHelper.GetString(dr["uid"]);
                        ActivityStat stat = Get(uid);
                        stat.leakCount++;
                        Set(uid, stat);
                    }
                    catch { }
                }
            }
            catch
            {
            }
            Common.DB.DBCPool.GetInstance().ReleaseConnection(conn);
        }
    }
}
