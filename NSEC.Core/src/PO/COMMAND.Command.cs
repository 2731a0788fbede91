namespace NSEC.Core.PO
{
    public partial struct COMMAND
    {
        /// <summary>
        /// 控制台直接发给终端代理的命令号
        /// </summary>
        public enum Command
        {
            /// <summary>
            /// These numbers are sent to the agent; changing one changes which command the agent
            /// runs.
            /// </summary>
            FetchNetState = 2,
            SharedResEnum = 3,
            SharedResDel = 4,
            FetchProcess = 5,       //进程列表
            FetchActiveWin = 6,     //打开的窗口
            AutorunsEnum = 7,       //开机启动项
            AutorunsDel = 8         //删除开机启动项（uri:name）
        }
    }
}
