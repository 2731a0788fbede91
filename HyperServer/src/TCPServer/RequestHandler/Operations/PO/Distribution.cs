namespace HyperServer.TCPServer.RequestHandler.Operations.PO
{
    /// <summary>
    /// 分发任务（tbl_om_distribution）
    /// </summary>
    public class Distribution_Task
    {
        /// <summary>
        /// Plain row holder. Values are not validated here.
        /// </summary>
        public string guid;
        public string name;
        public int type;
        public int runas;
        public string raw_name;
        /// <summary>
        /// long, so file sizes past 2 GB fit.
        /// </summary>
        public long size;
        public string dst_path;
        /// <summary>
        /// "*" means all terminals. Otherwise each uid is followed by ';'.
        /// </summary>
        public string uids;     // "*" 或 "uid;uid;"
        public string additional;
        public string date;
        public string icon16;   // base64
    }

    /// <summary>
    /// 终端执行分发任务的状态（tbl_om_distribution_process），state 2 为完成
    /// </summary>
    public class DistributionTaskState
    {
        public string guid;
        public string uid;
        public string source;
        public string begin_time;
        public string end_time;
        /// <summary>
        /// Only 2 is given a meaning (finished). Other values are not interpreted here.
        /// </summary>
        public int state;
    }

    /// <summary>
    /// 终端已安装软件
    /// </summary>
    public class InstalledSoftware
    {
        public string name;
        public string version;
        public string publisher;
        public string install;
        public string installed_time;
        /// <summary>
        /// long, so sizes beyond int range fit.
        /// </summary>
        public long size;
        public string help_url;
        public string support_url;
    }

    /// <summary>
    /// 终端的Windows更新
    /// </summary>
    public class WindowsUpdate_Data
    {
        public string title;
        public string description;
        public string deadline;
        public int type;
        public int installed;
        public string support_url;
        public string moreinfo_urls;
        public string revision_number;
        public string update_id;
        public string bundled_updates;
        public string msrc_severity;
        public string security_bulletin_ids;
        public string kbarticles_ids;
    }
}
