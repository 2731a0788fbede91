/*
 * Holds one key record as public fields, with its update and expiry times kept as strings.
 */
using Newtonsoft.Json;
namespace HyperServer.TCPServer.RequestHandler.OS.PO
{
    class DiskKey
    {
        public string id;
        public int type;
        public string key;
        public string des;
        public bool valid;

        public string update_time;
        public string expire_time;
    }
}
