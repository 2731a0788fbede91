namespace HyperServer.TCPServer.RequestHandler.NAC.PO
{
    /// <summary>
    /// 网络准入设备
    /// </summary>
    public class NACDevice
    {
        /// <summary>
        /// Plain field holder. Nothing here checks the format of mac.
        /// </summary>
        public string id;
        public string name;
        public string description;
        public string mac;
    }
}
