using System.Collections;
using HyperServer.PO;

namespace HyperServer.Service.Others
{
    /// <summary>
    /// 在线终端会话池，uid -> ClientSession
    /// </summary>
    class ClientSessionPool
    {
        private static ClientSessionPool instance = null;
        private static readonly object locker = new object();
        /// <summary>
        /// Keyed by uid. Every access goes through pool.SyncRoot.
        /// </summary>
        private readonly Hashtable pool = new Hashtable();

        public static ClientSessionPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new ClientSessionPool();
                }
            }
            return instance;
        }

        private ClientSessionPool()
        {
        }

        /// <summary>
        /// 终端来访时更新会话，新会话沿用不到旧的通知标记
        /// </summary>
        public void UpdateSession(ClientSession session)
        {
            lock (pool.SyncRoot)
            {
                ClientSession cs = pool[session.uid] as ClientSession;
                if (cs != null)
                {
                    // The new session inherits the pending bits of the one it replaces, so
                    // reconnecting does not drop unread notifications.
                    session.mark = cs.mark;
                }
                pool[session.uid] = session;
            }
        }

        /// <summary>
        /// 不在线时返回null
        /// </summary>
        public ClientSession GetSession(string uid)
        {
            lock (pool.SyncRoot)
            {
                // A Hashtable indexer throws on a null key, so null is answered here instead.
                return uid == null ? null : pool[uid] as ClientSession;
            }
        }

        /// <summary>
        /// 终端已取走数据，清除该通知位并保存
        /// </summary>
        public void ACKNotifyMask(string uid, int bit)
        {
            ClientSession session = GetSession(uid);
            if (session != null)
            {
                // Acts on whichever session is in the pool right now. If the terminal is offline,
                // nothing is reset or saved.
                session.ResetMark(bit);
                Dao.SessionDao.UpdateSession(session);
            }
        }
    }
}
