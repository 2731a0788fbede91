using System;
using System.Collections.Generic;

namespace NSEC.Core.Models.Monitor
{
    /// <summary>
    /// 报表查询条件：时间段（Date）、自定义时间范围、终端
    /// </summary>
    public class OperBackgroundPara
    {
        public int Date { get; set; }
        public DateTime Timestart { get; set; }
        public DateTime Timeend { get; set; }
        public List<string> Uids { get; set; }
    }

    /// <summary>
    /// 时间段，与报表 flg 相同：0 当天 1 近三天 2 近一周 3 近一月 5 时间范围
    /// </summary>
    public enum DatePeriod
    {
        DATE_NOW = 0,
        DATE_DAY = 1,
        DATE_WEEK = 2,
        DATE_MONTH = 3,
        DATE_CUSTOM = 5
    }
}
