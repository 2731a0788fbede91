namespace NSEC.Core.Models.DLP
{
    /// <summary>
    /// 加密应用规则（tbl_dlp_apprule 的一行）；Icon16 为 Base64 图标，L1Ctrl/L2Ctrl 为 ";" 分隔的控制链
    /// </summary>
    public class AppRuleData
    {
        public string Guid { get; set; }
        public string Name { get; set; }
        public string Type { get; set; }
        public string Process { get; set; }
        public string Des { get; set; }
        public string Version { get; set; }
        /// <summary>
        /// 导入时库中已有的版本
        /// </summary>
        public string VersionOld { get; set; }
        public string Filetype { get; set; }
        public string Icon16 { get; set; }
        public string L1Ctrl { get; set; }
        public string L2Ctrl { get; set; }
        public string Sha256 { get; set; }
        public string Sha256Official { get; set; }
        public string ControlAttributes { get; set; }
        public int ValidationType { get; set; }
        public int Official { get; set; }

        public byte[] Icon
        {
            // Decoded again on every read. The result is null when Icon16 is empty, and invalid
            // Base64 throws here.
            get { return string.IsNullOrEmpty(Icon16) ? null : System.Convert.FromBase64String(Icon16); }
        }

        /// <summary>
        /// 认证图标列的值 "0"/"1"
        /// </summary>
        public string OfficialImg
        {
            // Only the digits of Official are passed through, for example 1 gives "1".
            get { return Official.ToString(); }
        }
    }

    /// <summary>
    /// 高级规则的控制属性（各项 "0"/"1"），存为 control_attributes 列的 XML
    /// </summary>
    public class ControlAttributes
    {
        /// <summary>
        /// DLPType.CreateXml and GetControlAttributes use these field names, through reflection, as
        /// XML attribute names. Renaming a field therefore changes the stored format. Every public
        /// field must be a string, because CreateXml casts each value to string.
        /// </summary>
        public string Application = "0";
        public string DirQuery = "0";
        public string ChildInherit = "0";
        public string ChildClose = "0";
        public string ParentInherit = "0";
        public string ChildRemove = "0";
        public string ParentVerify = "0";
        public string Explorer = "0";
        public string Svchost = "0";
        public string Trigger = "0";
        public string Global = "0";
        public string ProcessDir = "0";
        public string OpenFile = "0";
    }
}
