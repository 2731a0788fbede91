namespace NSEC.Core.Models.DesktopManagement
{
    /// <summary>
    /// 应用库中的一项（apps.xml 的 item）
    /// </summary>
    public class SoftInfoItem
    {
        public string Cat { get; set; }
        public string ID { get; set; }
        public string Name { get; set; }
        public string Sig { get; set; }
        /// <summary>
        /// 0 进程名，1 窗口名，2 MD5
        /// </summary>
        public string Softtype { get; set; }
        public string Keyword { get; set; }
    }
}
