/*
 * Collects shared constants: ports, the packet header size, online status values, special group
 * and uid GUID strings, the trial count, binary names and registry key paths. Also defines the
 * ServerState enum.
 */
namespace Common.PO
{
    public static class Def
    {
        public const int HBTS_PORT = 18988;
        public const int RTS_BROADCAST_PORT = 19006;
        public const int MSTS_S_PORT = 19009;//Server listen session from Client
        public const int MSTS_C_PORT = 19010;//Client listen session from Server
        /// <summary>
        /// Tiny传输协议( Tiny Transmission Protocol)数据包头大小
        /// </summary>
        public const int TS_HDR_SIZE = 512;
        public const int STATUS_ONLINE = 1;
        public const int STATUS_OFFLINE = 0;
        public const string DEFAULT_GROUP = "00000000-0000-0000-0000-000000000000";
        public const string DELETEPENDING_GROUP = "00000000-0000-0000-0000-000000000001";
        /// <summary>
        /// UNAUTH_GROUP and CONSOLE_UID are the same string, so comparing against one also matches
        /// the other.
        /// </summary>
        public const string UNAUTH_GROUP = "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF";
        /// <summary>
        /// 控制台UID
        /// </summary>
        public const string CONSOLE_UID = "FFFFFFFF-FFFF-FFFF-FFFF-FFFFFFFFFFFF";
        /// <summary>
        /// 服务器UID
        /// </summary>
        public const string SERVER_UID = "EEEEEEEE-EEEE-EEEE-EEEE-EEEEEEEEEEEE";
        public const int TRIAL_COUNT = 10;
        public const string BIN_TSHOST = "TSHost";
        public const string BIN_TSMGRSVC = "TSMgrSvc";
        public const string REG_TINYSERVER = "SOFTWARE\\EvleBex\\TinyServer";
        public const string REG_SERVER = "SOFTWARE\\EvleBex\\NSEC\\Server";
    }
    /// <summary>
    /// Each state has an explicit number, so the values keep their meaning when stored or compared
    /// as integers.
    /// </summary>
    public enum ServerState
    {
        Uninstalled=0,
        Running=1,
        Stopped=2,
        Pending=3,
        DBIniting=4
    }
}
