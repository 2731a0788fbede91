using DevExpress.XtraEditors;

namespace FenroVo
{
    /// <summary>
    /// 主窗口布局：模块视图所在的内容区面板
    /// </summary>
    public class WindowLayout
    {
        /// <summary>
        /// Shared static field; it stays null until something assigns it.
        /// </summary>
        public static PanelControl panel;
    }
}
