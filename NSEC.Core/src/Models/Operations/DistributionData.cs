using System;
using System.Data;

namespace NSEC.Core.Models.Operations
{
    /// <summary>
    /// 分发任务（tbl_om_distribution 的一行）
    /// </summary>
    public class DistributionData
    {
        public string Guid { get; set; }
        public string Name { get; set; }
        public DistributionType Type { get; set; }
        public string RawName { get; set; }
        public string DstPath { get; set; }
        public RunasType Runas { get; set; }
        public string Uids { get; set; }
        public string Additional { get; set; }
        public DateTime Date { get; set; }
        public byte[] Icon16 { get; set; }
        public long Size { get; set; }
        /// <summary>
        /// 已完成（状态 2、3）的终端数
        /// </summary>
        public int Rate { get; set; }

        public DistributionData() { }

        /// <summary>
        /// The row must carry every column read below. rate must not be DBNull, because
        /// Convert.ToInt32 throws on it.
        /// </summary>
        public DistributionData(DataRow row)
        {
            Guid = row["guid"].ToString();
            Name = row["name"].ToString();
            // The type and runas integers are cast to the enums without a range check, so unknown
            // numbers are kept as they are.
            Type = (DistributionType)Convert.ToInt32(row["type"]);
            RawName = row["raw_name"].ToString();
            DstPath = row["dst_path"].ToString();
            Runas = (RunasType)Convert.ToInt32(row["runas"]);
            Uids = row["uids"].ToString();
            Additional = row["additional"].ToString();
            // A null date becomes DateTime.MinValue, a null icon an empty array, and a null size
            // 0.
            Date = row["date"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(row["date"]);
            // icon16 is stored as Base64 text; invalid text throws FormatException.
            Icon16 = row["icon16"] == DBNull.Value ? new byte[0] : Convert.FromBase64String(row["icon16"].ToString());
            Size = row["size"] == DBNull.Value ? 0 : Convert.ToInt64(row["size"]);
            Rate = Convert.ToInt32(row["rate"]);
        }
    }

    /// <summary>
    /// 分发任务的附加信息（additional 列中的 &lt;distribution&gt;）
    /// </summary>
    public class DisAdditional
    {
        public string note = string.Empty;
        public string msg = string.Empty;
        public string execute = string.Empty;
        public string cmd = string.Empty;
        public string os = string.Empty;
    }
}
