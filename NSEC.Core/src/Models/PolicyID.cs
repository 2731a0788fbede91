namespace NSEC.Core.Models
{
    /// <summary>
    /// 策略编码
    /// </summary>
    public static class PolicyId
    {
        /// <summary>
        /// 上网行为管理
        /// </summary>
        public const int WEBMON = 1;
        /// <summary>
        /// 即时通讯管理
        /// </summary>
        public const int IMMON = 2;
        /// <summary>
        /// 邮件监控
        /// </summary>
        public const int MAILMON = 3;
        /// <summary>
        /// Web禁用
        /// </summary>
        public const int WEBBAN = 4;
        /// <summary>
        /// 组策略
        /// </summary>
        public const int GROUPPOLICY = 5;
        /// <summary>
        /// 软件禁用
        /// </summary>
        public const int SOFTBAN = 6;

        /// <summary>
        /// 外设管控
        /// </summary>
        public const int DEVCTRL = 7;
        /// <summary>
        /// 屏幕录像
        /// </summary>
        public const int SCRECORD = 8;
        /// <summary>
        /// U盘内容管控
        /// </summary>
        public const int USBRO = 9;

        /// <summary>
        /// 软件日志
        /// </summary>
        public const int SOFTLOG = 10;
        /// <summary>
        /// 文件操作
        /// </summary>
        public const int FILEOPER = 11;
        /// <summary>
        /// 打印日志
        /// </summary>
        public const int PRINTLOG = 12;
        /// <summary>
        /// 屏幕快照
        /// </summary>
        public const int SCREENSHOTS = 13;

        /// <summary>
        /// 机器禁用
        /// </summary>
        public const int BANAGENT = 14;
        /// <summary>
        /// 即时通讯关闭
        /// </summary>
        public const int CHATCLOSURE = 15;
        /// <summary>
        /// 邮箱关闭
        /// </summary>
        public const int MAILCLOSURE = 16;
        /// <summary>
        /// 泄密追踪
        /// </summary>
        public const int LEAKTRACK = 17;
        /// <summary>
        /// 策略抓拍
        /// </summary>
        public const int SMARTSNAP = 18;


        /// <summary>
        /// 关键字管控
        /// </summary>
        public const int KEYWORDS = 19;
        /// <summary>
        /// 端口封锁
        /// </summary>
        public const int PORTBLOCKING = 20;
        /// <summary>
        /// 上网时长控制
        /// </summary>
        public const int NETTIMECTRL = 21;
        /// <summary>
        /// 终端时间校正
        /// </summary>
        public const int TIMECORRECT = 22;
        /// <summary>
        /// 策略QQ推送
        /// </summary>
        public const int POLICYQQBLOCK = 23;
        /// <summary>
        /// 摄像头抓拍
        /// </summary>
        public const int CAMERACAPTURE = 24;

    }

    /// <summary>
    /// 推送策略编码
    /// </summary>
    public static class PolicyPushId
    {
        /// <summary>
        /// 常规策略推送
        /// </summary>
        public const int POLICY = 1;
        /// <summary>
        /// 终端名称推送
        /// </summary>
        public const int TERMINAL = 4;
    }
}
