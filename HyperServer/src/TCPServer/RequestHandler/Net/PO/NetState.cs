/*
 * Plain data record pairing a process and pid with protocol, endpoints, state and path.
 */
namespace HyperServer.TCPServer.RequestHandler.Net.PO
{
    class NetState
    {
        public string process;
        public int pid;
        public string protocol;
        public string local;
        public string remote;
        public string state;
        public string path;
    }
}
