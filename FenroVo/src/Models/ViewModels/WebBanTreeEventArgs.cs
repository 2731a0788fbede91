/*
 * Copies a website tree node's row values (category name, item id, name, keyword) and its checked
 * state into an EventArgs when the object is constructed. The public fields and the properties
 * refer to the same storage.
 */
using DevExpress.XtraTreeList.Nodes;
using System;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// WebBanTreeEventArgs组件自定义事件数据类
    /// </summary>
    public class WebBanTreeEventArgs : EventArgs
    {
        #region 字段
        private TreeListNode node;
        public string typeName;
        public string itemId;
        public string name;
        public string keyword;
        public bool check;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="node">点击的节点</param>
        public WebBanTreeEventArgs(TreeListNode node)
        {
            this.node = node;
            // A root row has no typename, so its DBNull becomes "".
            typeName = node.GetValue("typename").ToString();
            itemId = node.GetValue("itemid").ToString();
            name = node.GetValue("name").ToString();
            // On a category row, the keyword holds the ';'-separated item IDs built by
            // WebBanListData.
            keyword = node.GetValue("keyword").ToString();
            // The checked state is taken once; later toggles on the node are not seen.
            check = node.Checked;
        }

        #region 构造函数参数
        /// <summary>
        /// 类别名称
        /// </summary>
        public string TypeName
        {
            get { return typeName; }
            set { typeName = value; }
        }

        /// <summary>
        /// ItemId
        /// </summary>
        public string ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }

        /// <summary>
        /// 网站名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 网站关键字
        /// </summary>
        public string Keyword
        {
            get { return keyword; }
            set { keyword = value; }
        }

        /// <summary>
        /// 是否选中
        /// </summary>
        public bool Check
        {
            get { return check; }
            set { check = value; }

        }
        #endregion
    }
}
