namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建IM软件策略（策略种类 15）
    /// </summary>
    public class ChatBan : PolicyWizard
    {
        /// <summary>
        /// No settings page: base defaults save only the tbl_policy row.
        /// </summary>
        public ChatBan()
            : base(NSEC.Core.Models.PolicyId.CHATCLOSURE, "IM软件")
        {
        }
    }
}
