namespace NSEC.Common
{
    /// <summary>
    /// 终端连接方式（服务器 tbl_session.connection_type）
    /// </summary>
    public enum C_Type
    {
        LocalSystemProcess,
        UserAgentProcess
    }
}
