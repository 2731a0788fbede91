namespace HyperServer.Service.Record.PO
{
    /// <summary>
    /// One identity-verification result reported by a client.
    /// </summary>
    class IdentityVerify
    {
        /// <summary>
        /// 客户端标识
        /// </summary>
        public string uid;

        /// <summary>
        /// 发生时间
        /// </summary>
        public string time;

        public string name ;

        /// <summary>
        /// Stored as-is in the result column.
        /// </summary>
        public int result;
    }
}
