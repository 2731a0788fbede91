namespace NSEC.Core.Models
{
    public class PolicyDetail
    {
        public string PolicyName { get; set; }
        public string PolicyDes { get; set; }
    }

    /// <summary>
    /// 策略编码（PolicyId）对应的名称
    /// </summary>
    public static class PolicyInfo
    {
        private static readonly string[] NAMES =
        {
            null, "上网行为管理", "即时通讯管理", "邮件监控", "Web禁用", "组策略", "软件禁用", "外设管控", "屏幕录像",
            "U盘内容管控", "软件日志", "文件操作", "打印日志", "屏幕快照", "机器禁用", "即时通讯关闭", "邮箱关闭",
            "泄密追踪", "策略抓拍", "关键字管控", "端口封锁", "上网时长控制", "终端时间校正", "策略QQ推送", "摄像头抓拍"
        };

        /// <summary>
        /// 未知编码返回 null
        /// </summary>
        public static PolicyDetail GetPolicyDetail(short id)
        {
            if (id <= 0 || id >= NAMES.Length)
            {
                return null;
            }
            return new PolicyDetail { PolicyName = NAMES[id], PolicyDes = NAMES[id] };
        }
    }
}
