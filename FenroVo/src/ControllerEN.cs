namespace FenroVo
{
    /// <summary>
    /// 链接风格的控制器：当前选中的链接即当前显示的模块
    /// </summary>
    public class ControllerEN
    {
        static ControllerEN instance;

        public static ControllerEN GetInstance()
        {
            return instance = instance == null ? new ControllerEN() : instance;
        }

        public string GetSelectLinkID()
        {
            // Same as the pressed ribbon button's ID, and null before any module has been opened.
            return ControllerCH.GetInstance().CurrentID;
        }
    }
}
