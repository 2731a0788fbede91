using System;
using System.Collections.Generic;
using System.Linq;
using MySql.Data.MySqlClient;
using NSEC.Common;
using NSEC.Core.PO;
using NSEC.Core.Util;
using NSEC.Util;

namespace NSEC.Core.Services
{
    /// <summary>
    /// 控制台的终端缓存：从 tbl_computer（部门名取自 tbl_dept，在线状态与端口取自 tbl_session）读出，超过 5 秒再取时重读
    /// </summary>
    public class TerminalPool
    {
        private static TerminalPool instance;
        /// <summary>
        /// Cache lifetime in milliseconds.
        /// </summary>
        private const int EXPIRE_MS = 5000;
        private List<Terminal> terminals = new List<Terminal>();
        private int loadTick;
        private bool loaded;

        private TerminalPool() { }

        public static TerminalPool GetInstance()
        {
            return instance ?? (instance = new TerminalPool());
        }

        private List<Terminal> Load()
        {
            // The lock serializes reloads, so concurrent callers never query at the same time.
            lock (this)
            {
                // Int subtraction wraps, so this check survives the TickCount overflow. Example:
                // loadTick 2147483000 and a current tick of -2147483000 give a difference of 1296.
                if (loaded && Environment.TickCount - loadTick < EXPIRE_MS)
                {
                    return terminals;
                }
                List<Terminal> list = new List<Terminal>();
                try
                {
                    using (MySqlConnection conn = DataCon.GetConnection())
                    {
                        conn.Open();
                        // The LEFT JOINs keep terminals that have no dept or session row. A uid
                        // with several tbl_session rows appears once for each of them.
                        using (MySqlCommand cmd = new MySqlCommand("SELECT T01.uid, T01.user_name, T01.dept, T02.dept_name, T01.ip, T01.mark, T01.version, T01.additional, T03.active_status, T03.serv_port, T03.user_port, T03.connection_type FROM tbl_computer T01 LEFT JOIN tbl_dept T02 ON T01.dept = T02.id LEFT JOIN tbl_session T03 ON T01.uid = T03.uid", conn))
                        using (MySqlDataReader dr = cmd.ExecuteReader())
                        {
                            while (dr.Read())
                            {
                                int version;
                                // An empty or non-numeric version becomes 0.
                                int.TryParse(DBHelper.GetString(dr["version"]), out version);
                                list.Add(new Terminal
                                {
                                    uid = DBHelper.GetString(dr["uid"]),
                                    userName = DBHelper.GetString(dr["user_name"]),
                                    deptID = DBHelper.GetString(dr["dept"]),
                                    deptName = DBHelper.GetString(dr["dept_name"]),
                                    ip = DBHelper.GetString(dr["ip"]),
                                    pcMark = DBHelper.GetInt(dr["mark"]),
                                    version = version,
                                    additional = DBHelper.GetString(dr["additional"]),
                                    status = DBHelper.GetInt(dr["active_status"]),
                                    servPort = DBHelper.GetInt(dr["serv_port"]),
                                    userPort = DBHelper.GetInt(dr["user_port"]),
                                    connection_type = (C_Type)DBHelper.GetInt(dr["connection_type"])
                                });
                            }
                        }
                    }
                    // The list is replaced, never changed in place, so a list handed out earlier
                    // stays stable.
                    terminals = list;
                    loaded = true;
                    loadTick = Environment.TickCount;
                }
                catch (Exception ex)
                {
                    // On failure the old list and timestamp stay, so the next call retries at
                    // once. Before the first success this returns an empty list.
                    Logger.Log(LOG_LEVEL.ERROR, ex, "TERMINALPOOL_LOAD_ERROR!!");
                }
                return terminals;
            }
        }

        public List<Terminal> GetAllComputers()
        {
            // Returns a copy, so callers may change the list without touching the cache.
            return Load().ToList();
        }

        /// <summary>
        /// 已授权（通用或加密）且未在删除中的终端
        /// </summary>
        public List<Terminal> GetNormalComputers()
        {
            return Load().Where(t => !t.IsPCDeleting() && !t.IsPCUnAuth()).ToList();
        }

        public List<Terminal> GetNisComputers()
        {
            return Load().Where(t => !t.IsPCDeleting() && t.IsNISAuth()).ToList();
        }

        public List<Terminal> GetDesComputers()
        {
            return Load().Where(t => !t.IsPCDeleting() && t.IsDESAuth()).ToList();
        }

        /// <summary>
        /// 没有该终端时返回 null
        /// </summary>
        public Terminal GetComputer(string uid)
        {
            return Load().FirstOrDefault(t => t.uid == uid);
        }
    }
}
