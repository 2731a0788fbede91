namespace HyperServer.Service.Net
{
    /// <summary>
    /// 终端待保存的流量
    /// </summary>
    public class TrafficData
    {
        public string uid;
        public long up;
        public long down;
        /// <summary>
        /// The constructor never sets this, so it starts as false.
        /// </summary>
        public bool success;

        public TrafficData(string uid, long up, long down)
        {
            this.uid = uid;
            this.up = up;
            this.down = down;
        }
    }
}
