/*
 * Keeps an in-memory cache of policies per user, built from both policy tables through PolicyDao.
 * Creating the single instance starts a background thread that rebuilds the cache at once, then
 * every ten minutes or sooner when Refresh(false) signals it. Refresh(true) rebuilds on the
 * caller's thread instead. Reads and rebuilds all lock htPolicies.SyncRoot, and user lookups
 * combine all-users policies with that user's own entries.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Common.PO;
using Common.Dao;
using System.Threading;
using NSEC.Util;

namespace Common.Service
{
    public class PolicyPool
    {
        public static PolicyPool GetInstance()
        {
            lock (locker)
            {
                if (instance == null)
                {
                    instance = new PolicyPool();
                }
            }
            return instance;
        }
        private static PolicyPool instance = null;
        private static readonly object locker = new object();
        /// <summary>
        /// Maps each uid to a List&lt;Policy&gt; drawn from both tables, with tbl_policy2 entries
        /// added before tbl_policy ones.
        /// </summary>
        private readonly Hashtable htPolicies = new Hashtable();//Value:List<Policy>
        private readonly List<Policy> allUsersPolicies = new List<Policy>();//仅保存新机制的所有用户策略
        private List<PolicyInternal2> lstAllPolicies2 = new List<PolicyInternal2>();
        private List<PolicyInternal1> lstAllPolicies1 = new List<PolicyInternal1>();
        private readonly AutoResetEvent refreshEvent = new AutoResetEvent(false);

        private PolicyPool()
        {
            Thread refreshThread = new Thread(RefreshThread);
            refreshThread.IsBackground = true;
            refreshThread.Start();
        }

        public void Refresh(bool syn)
        {
            // The synchronous path runs the rebuild on the caller's thread, which can overlap with
            // the background thread's queries; only the update of the cache is serialized by the
            // lock.
            if (syn)
            {
                this.Refresh();
            }
            else
            {
                this.refreshEvent.Set();
            }
        }

        /// <summary>
        /// Returns a new list with all-users policies first, then the user's own. The Policy
        /// objects are the cached ones, so changing them affects other readers.
        /// </summary>
        public List<Policy> GetUserPolicies(string uid)
        {
            List<Policy> lstPolicy = new List<Policy>();
            lock (this.htPolicies.SyncRoot)
            {
                foreach (Policy tmp in this.allUsersPolicies)
                {
                    lstPolicy.Add(tmp);
                }
                if (this.htPolicies.Contains(uid))
                {
                    foreach (Policy tmp in (List<Policy>)this.htPolicies[uid])
                    {
                        lstPolicy.Add(tmp);
                    }
                }
            }
            return lstPolicy;
        }

        public Policy GetPolicyInfo(string uid, int id)
        {
            Policy policy = null;
            List<Policy> lstPolicy = this.GetUserPolicies(uid);
            // The loop does not stop at a match, so the last match wins; because per-user entries
            // come after all-users ones, a per-user policy with the same id takes precedence.
            foreach (Policy tmp in lstPolicy)
            {
                if (tmp.policy_id == id)
                {
                    policy = tmp;
                }
            }
            return policy;
        }

        /// <summary>
        /// Searches only policies loaded from tbl_policy2, for any user, so an id present only in
        /// tbl_policy gives null.
        /// </summary>
        public Policy GetPolicyInfo(int id)
        {
            Policy policy = null;
            lock (this.htPolicies.SyncRoot)
            {
                foreach (PolicyInternal2 tmp in this.lstAllPolicies2)
                {
                    if (tmp.policy.policy_id == id)
                    {
                        policy = tmp.policy;
                    }
                }
            }
            return policy;
        }

        private void Refresh()
        {
            // Both queries run before the lock is taken, so readers are not held up during
            // database access.
            List<PolicyInternal2> policies2 = PolicyDao.GetPolicies2();
            List<PolicyInternal1> policies1 = PolicyDao.GetPolicies1();
            lock (this.htPolicies.SyncRoot)
            {
                // The cache is cleared only when both queries succeeded; if either failed, the
                // existing entries are kept and the successful result is merged into them.
                if (policies1 != null && policies2 != null)
                {
                    this.htPolicies.Clear();
                    this.allUsersPolicies.Clear();
                }
                if (policies2 != null)
                {
                    this.lstAllPolicies2 = policies2;
                    foreach (PolicyInternal2 tmp in this.lstAllPolicies2)
                    {
                        if (tmp.bAllUsers)
                        {
                            this.allUsersPolicies.Add(tmp.policy);
                        }
                        else
                        {
                            // The uid list may hold an empty string from a trailing semicolon,
                            // which then becomes a key of its own.
                            foreach (string uid in tmp.uids)
                            {
                                if (htPolicies.Contains(uid))
                                {
                                    (this.htPolicies[uid] as List<Policy>).Add(tmp.policy);
                                }
                                else
                                {
                                    List<Policy> lstPolicies = new List<Policy>();
                                    lstPolicies.Add(tmp.policy);
                                    this.htPolicies.Add(uid, lstPolicies);
                                }
                            }
                        }
                    }
                }
                if (policies1 != null)
                {
                    this.lstAllPolicies1 = policies1;
                    foreach (PolicyInternal1 tmp in this.lstAllPolicies1)
                    {
                        // A tbl_policy entry is added only if the user does not already have that
                        // policy_id. Example: if u has policy 5 from tbl_policy2 and tbl_policy
                        // also lists (u,5), the tbl_policy2 copy is kept and the other is skipped.
                        if (this.htPolicies.Contains(tmp.uid))
                        {
                            bool bExisted = false;
                            List<Policy> lstPolicies = this.htPolicies[tmp.uid] as List<Policy>;
                            foreach (Policy policy in lstPolicies)
                            {
                                if (policy.policy_id == tmp.policy.policy_id)
                                {
                                    bExisted = true;
                                    break;
                                }
                            }
                            if (!bExisted)
                            {
                                lstPolicies.Add(tmp.policy);
                            }
                        }
                        else
                        {
                            List<Policy> lstPolicies = new List<Policy>();
                            lstPolicies.Add(tmp.policy);
                            this.htPolicies.Add(tmp.uid, lstPolicies);
                        }
                    }//End:foreach(PolicyInternal1 ...)
                }//End:if(policies1 != null)
            }
        }

        private void RefreshThread()
        {
            while (true)
            {
                try
                {
                    this.Refresh(true);
                }
                catch (Exception ex)
                {
                    Logger.Log(LOG_LEVEL.ERROR, "PolicyPool!RefreshThread crashed. Message:" + ex.Message);
                }
                // Waits up to 10 × 60 × 1000 = 600000 ms, ten minutes. Set from Refresh(false)
                // ends the wait early, and the AutoResetEvent resets itself, so several signals
                // during a rebuild lead to one more rebuild.
                this.refreshEvent.WaitOne(10 * 60 * 1000);
            }
        }

        /// <summary>
        /// Prints each uid with its policy ids and times under the lock; all-users policies are not
        /// printed.
        /// </summary>
        private void PrintPolicies()
        {
            lock (this.htPolicies.SyncRoot)
            {
                foreach (DictionaryEntry tmp in this.htPolicies)
                {
                    Console.WriteLine("UID:{0}", tmp.Key);
                    foreach (Policy policy in tmp.Value as List<Policy>)
                    {
                        Console.WriteLine("Policy:{0} Time:{1}", policy.policy_id, policy.time);
                    }
                }
            }
        }
    }
}
