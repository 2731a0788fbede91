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

        private bool enabledChanging;

        /// <summary>
        /// 窗口上次引发 EnabledChanged 时的 Enabled（Mono 在引发事件之前就 Refresh 窗口本身）
        /// </summary>
        private bool formEnabled = true;

        /// <summary>
        /// Mono 打开、关闭模态对话框时改变主窗口的 Enabled，再逐层 Refresh 子控件；Windows 上不会这样。
        /// 这时页面不引发 Invalidated（页面在 Invalidated 中重新读取数据，会丢掉选择）
        /// </summary>
        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            Form form = FindForm();
            if (form != null)
            {
                formEnabled = form.Enabled;
                form.EnabledChanged += (s, a) =>
                {
                    formEnabled = form.Enabled;
                    if (IsHandleCreated)
                    {
                        enabledChanging = true;
                        BeginInvoke((MethodInvoker)(() => enabledChanging = false));
                    }
                };
            }
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            Form form = FindForm();
            if (!enabledChanging && (form == null || form.Enabled == formEnabled))
            {
                base.OnInvalidated(e);
            }
        }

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
