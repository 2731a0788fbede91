namespace NSEC.Core2.ReportForm
{
    /// <summary>
    /// 管理员操作日志的分组（另一版本的写法；移动存储加密记在系统安全下，同密钥管理）
    /// </summary>
    public enum EventOpType
    {
        /// <summary>
        /// The value is taken from GroupPolicy.systemsecurity, so it follows that member's number.
        /// </summary>
        EventOpTypeQuery = GroupPolicy.systemsecurity
    }

    /// <summary>
    /// 管理员操作日志的种类（另一版本的写法；移动存储加密记为U盘安全，同密钥管理）
    /// </summary>
    public enum EventLevel
    {
        EventLevelNotice = TypePolicy.UdiskSafety
    }
}
