/*
 * Holds the process-wide set of console sessions keyed by session id in one Hashtable, created
 * lazily through GetInstance. Reads and writes lock the table's SyncRoot, and SetSessionMark
 * pushes a new mark to every session of a given user.
 */
using System;
using System.Collections;

using HyperServer.PO;

namespace HyperServer.Service.Others
{
    class ConsoleSessionPool
    {
        private readonly Hashtable pool = new Hashtable();

        private static ConsoleSessionPool instance = null;

        private static readonly object locker = new object();

        public static ConsoleSessionPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                    instance = new ConsoleSessionPool();
            }
            return instance;
        }

        private ConsoleSessionPool()
        {
        }

        public void UpdateSession(string id, ConsoleSession session)
        {
            ConsoleSession cs = GetSession(id);

            if (cs == null)
            {
                lock (pool.SyncRoot)
                {
                    // A new session gets its consoleMark loaded from the admin store for its uid
                    // before it is stored. An existing session keeps its current mark, and only
                    // id, uid and remotePoint are refreshed.
                    global::HyperServer.Dao.AdminDao.GetAdminMark(session.uid, ref session.consoleMark);
                    pool[id] = session;
                }
            }
            else
            {
                lock (pool.SyncRoot)
                {
                    cs.id = session.id;
                    cs.uid = session.uid;
                    cs.remotePoint = session.remotePoint;
                }
            }

        }

        public void RemoveSession(string id)
        {
            lock (pool.SyncRoot)
            {
                pool.Remove(id);
            }
        }

        public ConsoleSession GetSession(string id)
        {
            lock (pool.SyncRoot)
            {
                // Returns null for an unknown id, since the Hashtable indexer yields null for
                // missing keys.
                return pool[id] as ConsoleSession;
            }
        }

        public void SetSessionMark(string uid, int mark)
        {
            lock (pool.SyncRoot)
            {
                // One uid can own several sessions, so every matching entry is updated rather than
                // stopping at the first.
                foreach (DictionaryEntry entry in pool)
                {
                    ConsoleSession cs = entry.Value as ConsoleSession;
                    if (cs.uid.Equals(uid))
                        cs.consoleMark = mark;
                }
            }
        }
    }
}
