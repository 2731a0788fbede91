namespace NSEC.Core.PO
{
    public partial struct COMMAND
    {
        /// <summary>
        /// 控制台直接发给终端代理的命令号
        /// </summary>
        public enum Command
        {
            FetchNetState = 2,
            SharedResEnum = 3,
            SharedResDel = 4
        }
    }
}
