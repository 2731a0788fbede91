/*
 * Plain data holders for policies: Policy carries one policy's fields, with strings defaulting to
 * empty. PolicyInternal1 pairs a Policy with one uid, and PolicyInternal2 pairs it with a uid list
 * or an all-users flag.
 */
using System.Collections.Generic;

namespace Common.PO
{
    public class Policy
    {
        public int policy_id;
        public string name = string.Empty;
        public string des = string.Empty;
        public int state;
        public string time = string.Empty;
        public string additional = string.Empty;
    }

    public class PolicyInternal1
    {
        public string uid = string.Empty;
        public Policy policy = new Policy();
    }

    public class PolicyInternal2
    {
        public bool bAllUsers = false;
        public List<string> uids = new List<string>();
        public Policy policy = new Policy();
    }
}
