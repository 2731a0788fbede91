namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建邮件收发策略（策略种类 16）
    /// </summary>
    public class MailBan : PolicyWizard
    {
        /// <summary>
        /// No settings page: base defaults save only the tbl_policy row.
        /// </summary>
        public MailBan()
            : base(NSEC.Core.Models.PolicyId.MAILCLOSURE, "邮件收发")
        {
        }
    }
}
