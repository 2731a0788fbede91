using MySql.Data.MySqlClient;
using NSEC.Core.Services;
using NSEC.Core.Util;
using System.Collections.Generic;


namespace NSEC.Core2.ReportForm
{
    /// <summary>
    /// The same type is used both for single result rows and, through its three lists, as a
    /// container of rows.
    /// </summary>
    public class WorkefficiencyInfo
    {
        /// <summary>
        /// Callers that fill other fields pass null here; WebTypeCount always starts at 0.
        /// </summary>
        public WorkefficiencyInfo(string WebTypeName)
        {
            this.WebTypeName = WebTypeName;
            this.WebTypeCount = 0;
        }

        /// <summary>
        /// 活动状态
        /// </summary>
        public List<WorkefficiencyInfo> ActiveInfo = new List<WorkefficiencyInfo>();
        /// <summary>
        /// 应用软件
        /// </summary>
        public List<WorkefficiencyInfo> AppTimeInfo = new List<WorkefficiencyInfo>();
        /// <summary>
        /// 网站类型
        /// </summary>
        public List<WorkefficiencyInfo> WebTypeInfo = new List<WorkefficiencyInfo>();

        /// <summary>
        /// 活动
        /// </summary>
        public string Run { get; set; }
        /// <summary>
        /// 活动
        /// </summary>
        public int RunTime { get; set; }

        /// <summary>
        /// 离开
        /// </summary>
        public string Leave { get; set; }

        /// <summary>
        /// 离开
        /// </summary>
        public int LeaveTime { get; set; }

        /// <summary>
        /// 即时通讯
        /// </summary>
        public string im { get; set; }

        /// <summary>
        /// 即时通讯
        /// </summary>
        public int imTime { get; set; }

        /// <summary>
        /// 网页
        /// </summary>
        public string web { get; set; }

        /// <summary>
        /// 网页
        /// </summary>
        public int webTime { get; set; }
       /// <summary>
       /// 应用软件名称
       /// </summary>
        public string APPname { get; set; }

        /// <summary>
        /// 应用软件运行时长
        /// </summary>
        public int appTime { get; set; }
        /// <summary>
        /// 网站类型
        /// </summary>
        public string WebTypeName { get; set; }
        /// <summary>
        /// 网站类型计数
        /// </summary>
        public int WebTypeCount { get; set; }

    }
}
