/*
 * Holds terminal records in memory, keyed by uid, in one shared Hashtable guarded by its SyncRoot.
 * Refresh replaces the whole contents with what TerminalDao.GetAllTerminals returns, and the
 * update, lookup and remove methods change or read single entries between reloads. The counting
 * and listing methods scan every entry under the lock and return counts or new lists, so callers
 * can use the result without holding the lock.
 */
using System.Collections.Generic;
using System.Collections;
using HyperServer.Dao;
using HyperServer.PO;

namespace HyperServer.Service.Organization
{
    /// <summary>
    /// 用于管理终端PC的管理机单例内存池
    /// </summary>
    internal class TerminalPool
    {
        /// <summary>
        /// 定义单件模式，只允许实例化一次
        /// </summary>
        private TerminalPool()
        {
        }




        /// <summary>
        /// Created lazily under a static lock; the pool stays empty until Refresh or UpdateComputer
        /// fills it.
        /// </summary>
        public static TerminalPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new TerminalPool();
                }
            }
            return instance;
        }

        private readonly Hashtable pool = new Hashtable();

        /// <summary>
        /// 刷新整个PC池, 将数据库中的PC数据Load到内存池
        /// </summary>
        public void Refresh()
        {
            // The database is read before the lock is taken, so lookups are not blocked during the
            // query; only the clear-and-fill step is locked, so readers see either the old set or
            // the whole new one.
            List<Terminal> pcs = TerminalDao.GetAllTerminals();
            lock (pool.SyncRoot)
            {
                pool.Clear();
                foreach (Terminal pc in pcs)
                {
                    // Hashtable.Add throws if the same uid comes back twice, leaving the pool
                    // holding only the entries added before it.
                    pool.Add(pc.uid, pc);
                }
            }
        }

        /// <summary>
        /// 更新池中的一台PC的数据
        /// </summary>
        /// <param name="uid">UID为池的Key</param>
        /// <param name="pc">新添加或更新的PC信息</param>
        public void UpdateComputer(string uid, Terminal pc)
        {
            // A null or empty uid is ignored; otherwise the indexer adds a new entry or replaces
            // the existing one.
            if (!string.IsNullOrEmpty(uid))
            {
                lock (pool.SyncRoot)
                {
                    pool[uid] = pc;
                }
            }
        }

        /// <summary>
        /// 根据UID查询PC信息
        /// </summary>
        /// <param name="uid">PC的UID</param>
        /// <returns>PC的详细信息</returns>
        public Terminal GetComputer(string uid)
        {
            lock (pool.SyncRoot)
            {
                // Returns null for an unknown uid.
                return pool[uid] as Terminal;
            }                        
        }

        /// <summary>
        /// 从池内删除一台PC
        /// </summary>
        /// <param name="uid">需要删除PC的UID</param>
        public void Remove(string uid)
        {
            lock (pool.SyncRoot)
            {
                pool.Remove(uid);
            }
        }

        /// <summary>
        /// 返回池内的PC总数量
        /// </summary>
        /// <returns>返回池内的PC总数量</returns>
        public int GetTotalCount()
        {
            // Reads Count directly, without the lock that the other methods take.
            return pool.Count;
        }

        /// <summary>
        /// Scans every entry under the lock and counts the terminals whose IsNISAuth returns true;
        /// GetTotalDESAuthCount below does the same with IsDESAuth.
        /// </summary>
        public int GetTotalNISAuthCount()
        {
            int count = 0;
            lock (pool.SyncRoot)
            {
                foreach (DictionaryEntry de in pool)
                {
                    Terminal pc = de.Value as Terminal;
                    if (pc.IsNISAuth())
                        count++;
                }
            }
            return count;
        }

        public int GetTotalDESAuthCount()
        {
            int count = 0;
            lock (pool.SyncRoot)
            {
                foreach (DictionaryEntry de in pool)
                {
                    Terminal pc = de.Value as Terminal;
                    if (pc.IsDESAuth())
                        count++;
                }
            }
            return count;
        }

        /// <summary>
        /// 返回所有的pcs的列表
        /// </summary>
        /// <returns>所有PC的列表</returns>
        public List<Terminal> GetTerminals()
        {
            // A new list is returned, so changes to it do not touch the pool, though the Terminal
            // objects in it are the same ones the pool holds.
            List<Terminal> pcs = new List<Terminal>();
            lock (pool.SyncRoot)
            {
                foreach (DictionaryEntry de in pool)
                {
                    pcs.Add(de.Value as Terminal);
                }
            }
            return pcs;
        }

        public List<Terminal> GetTerminalsByDeptID(string id)
        {
            List<Terminal> pcs = new List<Terminal>();
            lock (pool.SyncRoot)
            {
                foreach (DictionaryEntry de in pool)
                {
                    Terminal pc = de.Value as Terminal;
                    // Only terminals whose dept equals id exactly are included.
                    if (pc.dept.Equals(id))
                    {
                        pcs.Add(pc);
                    }
                }
            }
            return pcs;
        }

        //private members
        private static readonly object locker = new object();
        private static TerminalPool instance = null;
    }
}
