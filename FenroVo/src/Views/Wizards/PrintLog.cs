namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建打印日志策略（策略种类 12）
    /// </summary>
    public class PrintLog : PolicyWizard
    {
        /// <summary>
        /// bbiFlg goes straight to the base wizard; this wizard adds no settings page of its own.
        /// </summary>
        public PrintLog(int bbiFlg)
            : base(bbiFlg, "打印日志")
        {
        }
    }
}
