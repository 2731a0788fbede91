namespace EvleBex.NSec.Core.PO
{
    /// <summary>
    /// 连接终端时用的端口：代理服务端口或用户进程端口
    /// </summary>
    public enum PortType
    {
        /// <summary>
        /// ServerPort connects to terminal.servPort; UserPort connects to terminal.userPort.
        /// </summary>
        ServerPort,
        UserPort
    }
}
