using System.Collections;
using System.Xml;
using System.IO;
using System.Windows.Forms;

namespace FenroVo
{
    class LayoutCH
    {
        static LayoutCH layout;

        Hashtable ribbonTable = new System.Collections.Hashtable();
        XmlDocument doc = new XmlDocument();

        #region ///  构造函数
        //构造函数
        LayoutCH()
        {
            //布局文件
            string filename = string.Format("{0}\\config\\layout_net.xml",
                        Path.GetDirectoryName(Application.ExecutablePath));

            //打开布局文件
            doc.Load(filename);

            //读属性
            try { text = doc.SelectSingleNode("Layout").Attributes["Text"].Value; }
            catch { }

            //层级特别处理
            //主标题
            XmlNodeList nodes = doc.SelectSingleNode("Layout").SelectSingleNode("CH").ChildNodes;
            //读子节点
            foreach (XmlNode child in nodes) 
            {
                // A duplicate ID throws ArgumentException, and a child without an ID attribute
                // throws, so the constructor and GetInstance fail.
                ribbonTable.Add(child.Attributes["ID"].Value, new RibbonButtonLayout(child));
            }
        }
        #endregion

        #region ///  公开的方法/变量

        public Hashtable RibbonTable { get { return ribbonTable;} }

        /// <summary>
        /// 通过主键获取名称
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public string GetModuleName(string id)
        {
            // An id that is not in the table yields null here, so reading Text throws; pass only
            // IDs from the layout file.
            RibbonButtonLayout button = ribbonTable[id] as RibbonButtonLayout;
            return button.Text;
        }

        //标题
        string text;
        public string Text { get { return text; } }

        /// <summary>
        /// 获取布局实例(独一)
        /// </summary>
        /// <returns></returns>
        public static LayoutCH GetInstance()
        {
            // The file is read on the first call only; later calls return the same instance.
            return layout = layout == null ? new LayoutCH() : layout;
        }
        #endregion
    }
}
