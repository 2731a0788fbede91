namespace FenroVo
{
    /// <summary>
    /// 功能区按钮的 Tag：按钮的模块ID
    /// </summary>
    public class BarButtonItemTagObject
    {
        /// <summary>
        /// Fixed at construction. ControllerCH.CurrentID returns this ID for the pressed button.
        /// </summary>
        public BarButtonItemTagObject(string id)
        {
            ID = id;
        }

        public string ID { get; private set; }
    }
}
