using System.Collections.Generic;

namespace HyperServer.PO
{
    /// <summary>
    /// Windows会话
    /// </summary>
    public class WinSession
    {
        public string uid;       //用户ID
        public int session_id;  //session_id
        public int agent_pid;   //agent进程的pid
        public int agent_port;  //agent服务端口
        public string user_name;//用户名
    }

    /// <summary>
    /// 终端的Windows多会话
    /// </summary>
    public class TerminalWinSessions
    {
        public List<WinSession> lstWinSessions = new List<WinSession>();
    }

    public class DetailInfo
    {
        public int ntServer;
    }

    /// <summary>
    /// 终端对象（tbl_computer）
    /// </summary>
    public class Terminal
    {
        public string uid;
        public string ip;
        public string userName;//显示的名称 PC名称
        public string version;
        public string dept;//部门ID
        public string additional;
        /// <summary>
        /// Several flags share this field, e.g. 0x81 is both deleting and NIS-authorised.
        /// </summary>
        public int mark;//机器的状态标记
        /// <summary>
        /// Not filled by TerminalDao.GetAllTerminals, so it may be null.
        /// </summary>
        public DetailInfo detailInfo;
        public TerminalWinSessions winSessions;

        /// <summary>
        /// 终端是否处于删除状态
        /// </summary>
        public bool IsDeleting()
        {
            // Bit 0 (0x01).
            return (mark & 0x01) != 0;
        }

        /// <summary>
        /// 终端是否通过NIS认定
        /// </summary>
        public bool IsNISAuth()
        {
            // Bit 7 (0x80).
            return (mark & 0x80) != 0;
        }

        /// <summary>
        /// 终端是否通过其他监管设备认定
        /// </summary>
        public bool IsDESAuth()
        {
            // Bit 8 (0x100).
            return (mark & 0x100) != 0;
        }
    }
}
