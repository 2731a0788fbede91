namespace NSEC.Core.Models.DLP
{
    /// <summary>
    /// 授权软件树勾选/取消的一项
    /// </summary>
    public class DlpRuleTreeData
    {
        /// <summary>
        /// Check marks the item as selected and UnCheck as cleared.
        /// </summary>
        public enum OperationType
        {
            Check,
            UnCheck
        }

        public OperationType Flg { get; set; }

        public string ItemId { get; set; }
    }
}
