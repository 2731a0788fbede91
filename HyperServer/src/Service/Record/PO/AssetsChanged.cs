namespace HyperServer.Service.Record.PO
{
    /// <summary>
    /// 资产变更事件
    /// </summary>
    public class AssetsChanged
    {
        public string uid;
        public int type;
        /// <summary>
        /// Value before the change; current holds the value after it.
        /// </summary>
        public string pre;
        public string current;
        public string time;
    }
}
