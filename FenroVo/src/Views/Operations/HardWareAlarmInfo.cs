using System;

namespace FenroVo.Views.Operations
{
    /// <summary>
    /// One recorded hardware change on a managed computer. User, IP and department come from the
    /// computer at read time.
    /// </summary>
    public class HardWareAlarmInfo
    {
        /// <summary>
        /// id
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// 用户UID
        /// </summary>
        public string uid { get; set; }
        /// <summary>
        /// 用户名
        /// </summary>
        public string username { get; set; }
        /// <summary>
        /// 部门名称
        /// </summary>
        public string deptName { get; set; }
        /// <summary>
        /// IP地址
        /// </summary>
        public string ip { get; set; }
        /// <summary>
        /// 变更类型
        /// </summary>
        public string type { get; set; }
        /// <summary>
        /// 变更后
        /// </summary>
        public string after { get; set; }
        /// <summary>
        /// 变更前
        /// </summary>
        public string before { get; set; }
        /// <summary>
        /// 插入时间
        /// </summary>
        public DateTime time { get; set; }
    }
}
