namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建邮件收发监控策略（策略种类 3）
    /// </summary>
    public class MailMon : PolicyWizard
    {
        /// <summary>
        /// The policy kind comes from the caller; base defaults save only the tbl_policy row.
        /// </summary>
        public MailMon(int bbiFlg)
            : base(bbiFlg, "邮件收发监控")
        {
        }
    }
}
