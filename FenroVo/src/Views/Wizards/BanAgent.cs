namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建SMTP-POP3代理策略（策略种类 14）
    /// </summary>
    public class BanAgent : PolicyWizard
    {
        /// <summary>
        /// The policy kind comes from the caller; base defaults save only the tbl_policy row.
        /// </summary>
        public BanAgent(int bbiFlg)
            : base(bbiFlg, "SMTP-POP3代理")
        {
        }
    }
}
