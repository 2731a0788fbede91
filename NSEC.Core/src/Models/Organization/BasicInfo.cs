namespace NSEC.Core.Models.Organization
{
    /// <summary>
    /// 终端基本信息（UserInfo.GetUserBasicInfo）
    /// </summary>
    public class BasicInfo
    {
        /// <summary>
        /// Fields start empty rather than null, so they are null only when explicitly set to null.
        /// </summary>
        public string user = string.Empty;
        public string cpu = string.Empty;
        public string ram = string.Empty;
        public string os = string.Empty;
        public string pcName = string.Empty;
        public string ip = string.Empty;
        public string version = string.Empty;
        public string state = string.Empty;
        public string Web = string.Empty;
        public string Leak = string.Empty;
        public string Mail = string.Empty;
    }
}
