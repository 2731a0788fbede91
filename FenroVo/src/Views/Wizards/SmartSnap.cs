namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建智能抓拍策略（策略种类 18）
    /// </summary>
    public class SmartSnap : PolicyWizard
    {
        /// <summary>
        /// bbiFlg goes straight to the base wizard; this wizard adds no settings page of its own.
        /// </summary>
        public SmartSnap(int bbiFlg)
            : base(bbiFlg, "智能抓拍")
        {
        }
    }
}
