namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建网页监控策略（策略种类 1）
    /// </summary>
    public class WebMon : PolicyWizard
    {
        /// <summary>
        /// bbiFlg goes straight to the base wizard; this wizard adds no settings page of its own.
        /// </summary>
        public WebMon(int bbiFlg)
            : base(bbiFlg, "网页监控")
        {
        }
    }
}
