namespace FenroVo.Views.Wizards
{
    /// <summary>
    /// 新建关键词屏蔽策略（策略种类 19）
    /// </summary>
    public class KeywordBan : PolicyWizard
    {
        /// <summary>
        /// The policy kind comes from the caller; base defaults save only the tbl_policy row.
        /// </summary>
        public KeywordBan(int bbiFlg)
            : base(bbiFlg, "关键词屏蔽")
        {
        }
    }
}
