namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建软件操作日志策略（策略种类 10）
    /// </summary>
    public class SoftLog : PolicyWizard
    {
        /// <summary>
        /// bbiFlg goes straight to the base wizard; this wizard adds no settings page of its own.
        /// </summary>
        public SoftLog(int bbiFlg)
            : base(bbiFlg, "软件操作日志")
        {
        }
    }
}
