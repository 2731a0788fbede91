namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建端口封堵策略（策略种类 20）
    /// </summary>
    public class PortBlocking : PolicyWizard
    {
        /// <summary>
        /// bbiFlg goes straight to the base wizard; this wizard adds no settings page of its own.
        /// </summary>
        public PortBlocking(int bbiFlg)
            : base(bbiFlg, "端口封堵")
        {
        }
    }
}
