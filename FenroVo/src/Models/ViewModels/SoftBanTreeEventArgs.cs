/*
 * Copies the row values of a clicked tree node (category, item id, name, sig, software type) and
 * its checked state into an EventArgs when the object is constructed. Later changes to the node
 * are not reflected in it.
 */
using DevExpress.XtraTreeList.Nodes;
using System;

namespace FenroVo.Models.ViewModels
{
    /// <summary>
    /// SoftBanTree组件自定义事件数据类
    /// </summary>
    public class SoftBanTreeEventArgs : EventArgs
    {
        #region 私有字段
        private TreeListNode node;
        private string cat;
        private string itemId;
        private string name;
        private string sig;
        private string softtype;
        private bool check;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="node">点击的节点</param>
        public SoftBanTreeEventArgs(TreeListNode node)
        {
            this.node = node;

            // Each value goes through ToString. A DBNull cell, such as the columns that
            // SoftBanListData leaves unset on root and category rows, becomes an empty string. A
            // null value would throw NullReferenceException.
            cat = node.GetValue("cat").ToString();
            itemId = node.GetValue("itemid").ToString();
            name = node.GetValue("name").ToString();
            sig = node.GetValue("sig").ToString();
            softtype = node.GetValue("softtype").ToString();
            // The checked state is read once, at construction time.
            check = node.Checked;
        }

        #region 构造函数参数

        /// <summary>
        /// 软件目录
        /// </summary>
        public string Cat
        {
            get { return cat; }
            set { cat = value; }
        }

        /// <summary>
        /// 软件ID
        /// </summary>
        public string ItemId
        {
            get { return itemId; }
            set { itemId = value; }
        }

        /// <summary>
        /// 软件名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 软件程序名
        /// </summary>
        public string Sig
        {
            get { return sig; }
            set { sig = value; }
        }

        /// <summary>
        /// 软件类别(1:正常软件 0:异常软件 4:黑名单 16:游戏 32:非法软件)
        /// </summary>
        public string Softtype
        {
            get { return softtype; }
            set { softtype = value; }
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
