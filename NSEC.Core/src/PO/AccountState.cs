/*
 * Plain data holders for administrator accounts: AdminInfo has a name, a password and the modules
 * it can reach, and AccountInfo describes an account with its permission flags and its
 * organization, parent and module lists.
 */
using System;
using System.Collections.Generic;
using NSEC.Core.PO;


namespace NSEC.Core.PO
{
    public class AdminInfo
    {
        public bool SuperAdmin;
        public string AdminName = string.Empty;
        public string Password = string.Empty;
        public List<string> AccessibleModules = new List<string>();
    }

    public class AccountInfo
    {
        public AccountInfo()
        {
            // These flags start as the string "0", which the AdminToken Management comment uses
            // for no permission.
            management = "0";
            system = "0";
            agentadmin = "0";
        }
        public String id { get; set; }
        public String name { get; set; }
        public Int32 super { get; set; }
        public String type { get; set; }
        public String image { get; set; }
        public Int32 priority { get; set; }
        public String password { get; set; }
        public String management { get; set; }
        public String system { get; set; }
        public String agentadmin { get; set; }
        /// <summary>
        /// The three lists start empty rather than null.
        /// </summary>
        public List<String> orgs = new List<String>();
        public List<String> parents = new List<String>();
        public List<String> modules = new List<String>();
    }
}
