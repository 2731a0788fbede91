namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建上网时间控制策略（策略种类 21）
    /// </summary>
    public class NetTimeCtrl : PolicyWizard
    {
        /// <summary>
        /// The policy kind comes from the caller; base defaults save only the tbl_policy row.
        /// </summary>
        public NetTimeCtrl(int bbiFlg)
            : base(bbiFlg, "上网时间控制")
        {
        }
    }
}
