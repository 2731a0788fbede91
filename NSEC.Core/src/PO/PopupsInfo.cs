namespace NSEC.Core.PO
{
    /// <summary>
    /// 一条弹出提示
    /// </summary>
    public class PopupsInfo
    {
        /// <summary>
        /// AddPopups copies these fields one by one, so a new field must be added there as well.
        /// </summary>
        public string title;
        public string content;
        public string uid;
        public PopupsImage image;
        public PopusType type;
    }
}
