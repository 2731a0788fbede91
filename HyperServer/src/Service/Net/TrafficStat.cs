/*
 * Accumulates per-uid upload and download counts in memory and flushes them once a minute, from a
 * background thread, into the MySQL table tbl_stat_traffic. RecordTraffic adds to a shared
 * Hashtable under its SyncRoot. Each flush takes the current totals out of the table, writes each
 * one as an insert-or-add row, and merges any rows that failed back in so they are retried.
 * Callers get the object through GetInstance, and creating it is what starts the flushing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MySql.Data.MySqlClient;
using Common.DB;
using System.Threading;

namespace HyperServer.Service.Net
{
    internal class TrafficStat
    {
        /// <summary>
        /// The instance is created under a static lock on the first call, so two threads racing
        /// here cannot start two flush threads; later calls return the same object.
        /// </summary>
        public static TrafficStat GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new TrafficStat();
                }
            }
            return instance;
        }

        // <uid, trafficData>
        private readonly Hashtable pcTraffic = new Hashtable();    
        /// <summary>
        /// Private, so only GetInstance constructs it; the flush thread is a background thread and
        /// does not keep the process alive at shutdown.
        /// </summary>
        private TrafficStat()
        {
            Thread t = new Thread(RecordThread);
            t.IsBackground = true;
            t.Start();
        }

        public void RecordTraffic(string uid, int up, int down)
        {
            lock (pcTraffic.SyncRoot)
            {
                // The as cast gives null for a missing uid, so the first report for a uid creates
                // its entry and later ones add to it. Example: reports (10,20) then (5,0) for one
                // uid leave up 15, down 20 until the next flush.
                TrafficData td = pcTraffic[uid] as TrafficData;
                if(td == null)
                {
                    pcTraffic[uid] = new TrafficData(uid, up, down);
                }
                else
                {
                    td.up += up;
                    td.down += down;
                }
            }
        }

        /// <summary>
        /// Runs for the life of the process: each pass flushes, logs any exception that escapes
        /// SaveRecords rather than ending the thread, then waits 60 seconds, so the interval is one
        /// minute plus the flush time.
        /// </summary>
        private void RecordThread()
        {
            while (true)
            {
                try
                {
                    SaveRecords();
                }
                catch (Exception e)
                {
                    NSEC.Util.Logger.Log(NSEC.Util.LOG_LEVEL.ERROR, "TrafficStat!PersistenceThread crashed. Message:" + e.Message);
                }
                Thread.Sleep(60000);
            }
        }

        private void SaveRecords()
        {
            // Entries are taken out of the table under the lock and written outside it, so
            // RecordTraffic is not blocked while the database is busy.
            List<TrafficData> lstData = new List<TrafficData>();
            lock(pcTraffic.SyncRoot)
            {
                foreach (DictionaryEntry de in pcTraffic)
                {
                    TrafficData td = de.Value as TrafficData;
                    lstData.Add(td);
                }
                // Clearing while still holding the lock means reports that arrive after the copy
                // start fresh totals, and none are lost or counted twice.
                pcTraffic.Clear();
            }
            // When nothing was recorded since the last flush, no connection is taken from the
            // pool.
            if (lstData.Count <= 0)
                return;

            MySqlConnection conn = DBCPool.GetInstance().GetConnection(DB_Type.DB_TYPE_MYSQL);
            try
            {
                // One parameterised command is reused for every entry; ON DUPLICATE KEY adds the
                // amounts to an existing row with the same key instead of failing.
                using (MySqlCommand cmd = new MySqlCommand("INSERT INTO tbl_stat_traffic (uid,up,down,date) VALUES (@uid, @up, @down, NOW()) ON DUPLICATE KEY update up=up+@up,down=down+@down;", conn))
                {
                    foreach (TrafficData td in lstData)
                    {
                        try
                        {
                            cmd.Parameters.AddWithValue("@uid", td.uid);
                            cmd.Parameters.AddWithValue("@up", td.up);
                            cmd.Parameters.AddWithValue("@down", td.down);

                            cmd.ExecuteNonQuery();
                            cmd.Parameters.Clear();
                            td.success = true;                            
                        }
                        catch
                        {
                            // A failed row keeps success false, so its amounts are put back and
                            // retried on the next flush.
                            td.success = false;
                        }
                        finally
                        {
                            // Clearing in finally leaves the command with no old parameters for
                            // the next entry even when the insert throws, so AddWithValue does not
                            // add the same names twice.
                            cmd.Parameters.Clear();
                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                // The connection goes back to the pool whether or not the writes threw.
                DBCPool.GetInstance().ReleaseConnection(conn);
            }

            // Entries not written successfully are put back into the table.
            lock (pcTraffic.SyncRoot)
            {
                foreach (TrafficData td in lstData)
                {
                    if (td.success)
                        continue;
                    // New traffic for this uid may have been recorded during the write; in that
                    // case the unsaved amounts are added to the new entry instead of replacing it.
                    TrafficData cur = pcTraffic[td.uid] as TrafficData;
                    if (cur == null)
                    {
                        pcTraffic[td.uid] = td;
                    }
                    else
                    {
                        cur.up += td.up;
                        cur.down += td.down;
                    }
                }
            }

        }
        //private: Members and Methods===========================================================================

        //信号量，单件设计模式必备
        private static TrafficStat instance = null;
        private static readonly object locker = new object();

    }
}
