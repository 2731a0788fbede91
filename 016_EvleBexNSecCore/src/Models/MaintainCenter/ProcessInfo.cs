using System.Net.Sockets;
using EvleBex.NSec.Core.PO;
using EvleBex.NSec.Core.Util;
using EvleBex.NSec.Core.Services;
namespace EvleBex.NSec.Core.Models.MaintainCenter {
    /// <summary>
    /// 进程信息
    /// </summary>
    public class ProcessInfo {
        /// <summary>
        /// 进程名称
        /// </summary>
        public string procName { get; set; }
        /// <summary>
        /// 进程ID
        /// </summary>
        public int pid { get; set; }
        /// <summary>
        /// CPUY硬件占比
        /// </summary>
        public string cpu { get; set; }
        /// <summary>
        /// 工作集
        /// </summary>
        public double workingset { get; set; }
        /// <summary>
        /// 用户所用
        /// </summary>
        public string userName { get; set; }
        /// <summary>
        /// 描述
        /// </summary>
        public string des { get; set; }
        /// <summary>
        /// 路径
        /// </summary>
        public string path { get; set; }
    }
}
