namespace HyperServer.PO.Record
{
    /// <summary>
    /// 未授权的网络连接记录
    /// </summary>
    public class UnAuthedConnection
    {
        /// <summary>
        /// Plain record; time is held as text, not DateTime.
        /// </summary>
        public string uid;
        public int pid;
        public string process_name;
        public string image_description;
        public string description;
        public string protocol;
        public string ip;
        public int port;
        public string state;
        public string time;
    }
}
