using System;
using System.Net.Sockets;
using EvleBex.NSec.Core.PO;
using NSEC.Core.PO;
using NSEC.Core.Services;

namespace EvleBex.NSec.Core.Util
{
    /// <summary>
    /// 直连终端代理
    /// </summary>
    public static class ConnectEx
    {
        private const int TIMEOUT = 3000;

        /// <summary>
        /// 按 uid 取终端地址和端口连接，3 秒连不上或终端不存在返回 null
        /// </summary>
        public static TcpClient Connect(string uid, PortType type)
        {
            Terminal terminal = TerminalPool.GetInstance().GetComputer(uid);
            if (terminal == null)
            {
                return null;
            }
            int port = type == PortType.ServerPort ? terminal.servPort : terminal.userPort;
            TcpClient client = new TcpClient();
            try
            {
                if (client.ConnectAsync(terminal.ip, port).Wait(TIMEOUT))
                {
                    return client;
                }
            }
            catch (Exception)
            {
            }
            client.Close();
            return null;
        }
    }
}
