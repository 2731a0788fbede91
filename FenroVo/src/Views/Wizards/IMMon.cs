namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建IM监控策略（策略种类 2）
    /// </summary>
    public class IMMon : PolicyWizard
    {
        /// <summary>
        /// No settings page: base defaults save only the tbl_policy row.
        /// </summary>
        public IMMon()
            : base(NSEC.Core.Models.PolicyId.IMMON, "IM监控")
        {
        }
    }
}
