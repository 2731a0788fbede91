using System.Collections.Generic;
using NSEC.Util;

namespace FenroVo.Models.Monitor
{
    /// <summary>
    /// 即时通讯账号树的一个节点：通讯软件（根）或其下的本机账号
    /// </summary>
    public class IMMonList
    {
        public string ID { get; set; }
        public string ParentID { get; set; }
        public string policy { get; set; }
        public string ownaccount { get; set; }
    }

    /// <summary>
    /// 终端的即时通讯账号树数据
    /// </summary>
    public class IMMonTreeData
    {
        /// <summary>
        /// 服务器（TinyServer）不保存即时通讯记录，终端没有可列的账号，返回空表
        /// </summary>
        public List<IMMonList> GetDataSource(string uid)
        {
            // uid is ignored. Every call logs this line and returns a new empty list, never null.
            Logger.Log(LOG_LEVEL.LL_INFO, null, "TinyServer不支持即时通讯记录");
            return new List<IMMonList>();
        }
    }
}
