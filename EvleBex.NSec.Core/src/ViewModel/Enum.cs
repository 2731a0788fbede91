namespace EvleBex.NSec.Core.ViewModel
{
    /// <summary>
    /// 网站库树的节点类型（WebBanListData 的 type 列）
    /// </summary>
    public enum EnumWebBanType
    {
        Root = 1,
        Category = 2,
        Web = 3
    }

    /// <summary>
    /// 软件库树的节点类型（SoftBanListData 的 type 列）
    /// </summary>
    public enum EnumSoftBanType
    {
        Root = 1,
        Category = 2,
        App = 3
    }
}
