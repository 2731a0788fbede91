using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace NSEC.Controls
{
    /// <summary>
    /// 模块视图基类：主窗口内容区(WindowLayout.panel)显示的页面
    /// </summary>
    public class BaseModule : UserControl
    {
        /// <summary>
        /// 缩放比例（设计器设置）
        /// </summary>
        public float ZoomFactor { get; set; } = 1F;

        /// <summary>
        /// 把内容区面板交给视图（视图放入面板之后调用）
        /// </summary>
        public virtual void Panel(PanelControl panel)
        {
        }

        /// <summary>
        /// 视图放入内容区之后调用
        /// </summary>
        public virtual void PostOnShow()
        {
        }

        /// <summary>
        /// 保存（设置页）
        /// </summary>
        public virtual void Save()
        {
        }
    }
}
