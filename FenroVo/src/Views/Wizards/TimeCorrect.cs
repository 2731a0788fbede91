namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建时间校正策略（策略种类 22）
    /// </summary>
    public class TimeCorrect : PolicyWizard
    {
        /// <summary>
        /// bbiFlg goes straight to the base wizard; this wizard adds no settings page of its own.
        /// </summary>
        public TimeCorrect(int bbiFlg)
            : base(bbiFlg, "时间校正")
        {
        }
    }
}
