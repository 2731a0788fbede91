namespace FenroVo
{
    /// <summary>
    /// 界面风格
    /// </summary>
    public class UILayout
    {
        static UILayout instance;

        public static UILayout GetInstance()
        {
            return instance = instance == null ? new UILayout() : instance;
        }

        /// <summary>
        /// 功能区(CH)风格；控制台只有 layout_net.xml 的 CH 布局
        /// </summary>
        public bool RibbonStyle { get { return true; } }
    }
}
