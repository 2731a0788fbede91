/*
 * Holds one row of network-connection data as plain mutable properties, each backed by its own
 * private field and returned exactly as set, with no parsing or validation.
 */
namespace FenroVo.Views.Net
{
    class NetStatus
    {
        private string strimage;
        private int ipid;
        private string strprotocol;
        private string strlocal;
        private string strremote;
        private string strstate;
        private string strpath;

        /// <summary>
        /// Starts with pid 0 and every string property null.
        /// </summary>
        public NetStatus()
        {

        }

        public string image
        {
            get { return strimage; }
            set { strimage = value; }
        }

        public int pid
        {
            get { return ipid; }
            set { ipid = value; }
        }

        public string protocol
        {
            get { return strprotocol; }
            set { strprotocol = value; }
        }

        /// <summary>
        /// local and remote are free-form strings, so address and port formatting, and any empty or
        /// null value, pass through unchanged.
        /// </summary>
        public string local
        {
            get { return strlocal; }
            set { strlocal = value; }
        }

        public string remote
        {
            get { return strremote; }
            set { strremote = value; }
        }

        public string state
        {
            get { return strstate; }
            set { strstate = value; }
        }

        public string path
        {
            get { return strpath; }
            set { strpath = value; }
        }
    }
}
