using System;
using System.Collections.Generic;

namespace NSEC.View.Collection1.Backup
{
    /// <summary>
    /// One backup rule; CreatXML writes every field except name, and GetData never fills name.
    /// </summary>
    public class BackupInfo
    {
        /// <summary>
        /// 规则名
        /// </summary>
        public String name { get; set; }
        /// <summary>
        /// 最小文件
        /// </summary>
        public decimal size_start { get; set; }
        /// <summary>
        /// 最大文件
        /// </summary>
        public decimal size_end { get; set; }
        /// <summary>
        /// 备份失效时间（天)
        /// </summary>
        public decimal time_span { get; set; }
        /// <summary>
        /// 备份流量
        /// </summary>
        public decimal flow { get; set; }
        /// <summary>
        /// 备份时间
        /// </summary>
        public String time_start { get; set; }
        /// <summary>
        /// 备份时间
        /// </summary>
        public String time_end { get; set; }
        /// <summary>
        /// 最大备份文件个数
        /// </summary>
        public decimal MaxVersion { get; set; }

        #region 备份条件
        /// <summary>
        /// 备份后缀
        /// </summary>
        public List<String> contain = new List<string>();
        /// <summary>
        /// 备份除外
        /// </summary>
        public List<String> except = new List<string>();
        #endregion
    }
}
