/*
 * Plain data holders: IPSecPolicy carries one policy's fields, and IPSecPolicies groups them under
 * a uid.
 */
using System.Collections.Generic;

namespace HyperServer.TCPServer.RequestHandler.Net.PO
{
    class IPSecPolicy
    {
        public string guid;
        public string name;
        public string des;
        public string modify_time;
        public int assigned;

    }

    class IPSecPolicies
    {
        public string uid;
        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        public List<IPSecPolicy> lstIPSecPolicy = new List<IPSecPolicy>();
    }
}
