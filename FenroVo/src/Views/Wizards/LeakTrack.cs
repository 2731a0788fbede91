namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建泄漏追踪策略（策略种类 17）
    /// </summary>
    public class LeakTrack : PolicyWizard
    {
        /// <summary>
        /// No settings page: base defaults save only the tbl_policy row.
        /// </summary>
        public LeakTrack()
            : base(NSEC.Core.Models.PolicyId.LEAKTRACK, "泄漏追踪")
        {
        }
    }
}
