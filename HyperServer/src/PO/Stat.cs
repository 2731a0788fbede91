namespace HyperServer.PO
{
    /// <summary>
    /// 终端一天的基本统计（tbl_stat_basic），type 为 2 时是增量
    /// </summary>
    public class BasicStat
    {
        public string uid;
        public string date;     //yyyy-MM-dd
        public int type;
        public int im;
        public int web;
        public int running;
        public int activeSessionIdle;
        public int terminalIdle;
        public int useactive;
        public bool bNew;

        /// <summary>
        /// Key is uid and date joined by "|", e.g. "A" and "D" give "A|D"; it is a string, so hash
        /// tables compare it by value.
        /// </summary>
        public object GetHash()
        {
            return uid + "|" + date;
        }
    }

    /// <summary>
    /// 终端当天的行为计数
    /// </summary>
    public class ActivityStat
    {
        public int webTotalCount;
        public int webRiskCount;
        public int mailCount;
        public int leakCount;
    }
}
