namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建屏幕监控策略（策略种类 13）
    /// </summary>
    public class ScreenShots : PolicyWizard
    {
        /// <summary>
        /// bbiFlg goes straight to the base wizard; this wizard adds no settings page of its own.
        /// </summary>
        public ScreenShots(int bbiFlg)
            : base(bbiFlg, "屏幕监控")
        {
        }
    }
}
