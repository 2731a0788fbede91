using System;

namespace NSEC.Controls.Models
{
    /// <summary>
    /// 终端树（UserTreelist）双击事件数据：双击终端时为其uid，双击部门时为空
    /// </summary>
    public class TreeEventArgs : EventArgs
    {
        public string Uid { get; private set; }

        public TreeEventArgs(string uid)
        {
            // Null when a department node was double-clicked.
            Uid = uid;
        }
    }
}
