/*
 * Carries an administrator's session state: identity, session ID, super-admin, agent-only and
 * setting flags, the Management permission string, and the accessible modules and organizations
 * with their parents.
 */
using System.Collections.Generic;

namespace NSEC.Core.PO
{
    public class AdminToken
    {
        public bool SuperAdmin;
        public bool OnlyAgent;
        public bool Setting;
        public string ID = string.Empty;
        public string AdminName = string.Empty;
        public string SessionID = string.Empty;
        public List<string> AccessibleModules = new List<string>();
        /// <summary>
        /// 管理目库权限  0: 无权限  1: 有权限
        /// </summary>
        public string Management = "0";

        public List<string> Orgs = new List<string>();
        public List<string> OrgParents = new List<string>();
    }
}
