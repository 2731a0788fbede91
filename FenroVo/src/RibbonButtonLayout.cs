using System.Xml;

namespace FenroVo
{
    /// <summary>
    /// 功能区按钮布局（layout_net.xml 中 CH 下的一个元素）
    /// </summary>
    class RibbonButtonLayout
    {
        /// <summary>
        /// The node must be an element, otherwise the cast throws InvalidCastException.
        /// </summary>
        public RibbonButtonLayout(XmlNode node)
        {
            XmlElement ele = (XmlElement)node;
            ID = ele.GetAttribute("ID");
            Text = ele.GetAttribute("Text");
            Page = ele.GetAttribute("Page");
            Group = ele.GetAttribute("Group");
            View = ele.GetAttribute("View");
            //文件中的次序，决定按钮的排列
            for (XmlNode n = node.PreviousSibling; n != null; n = n.PreviousSibling)
            {
                // Counts every preceding sibling node, comments included, not only elements: the
                // first child gets 0, the third element gets 2.
                Index++;
            }
        }

        public string ID { get; private set; }
        //按钮名称
        public string Text { get; private set; }
        //所在页
        public string Page { get; private set; }
        //所在组
        public string Group { get; private set; }
        //模块视图类型名
        public string View { get; private set; }
        public int Index { get; private set; }
    }
}
