namespace HyperServer.TCPServer.RequestHandler.Internal
{
    /// <summary>
    /// 内部日志类型（数值即通知中的 type）
    /// </summary>
    public enum InternalType
    {
        /// <summary>
        /// Values count from 0 in declaration order. Add new members only at the end, or the stored
        /// types shift.
        /// </summary>
        AdminInsert,            //管理员创建
        AdminDelete,            //管理员删除
        PwdModify,              //管理员修改密码
        PermissionModify        //管理员修改权限
    }

    /// <summary>
    /// 一条内部日志（tbl_internal_log）
    /// </summary>
    public class InternalLogData
    {
        public InternalType Type { get; set; }
        public string Uid { get; set; }
        public string Message { get; set; }
        public string Time { get; set; }
        public string Additional { get; set; }
    }
}
