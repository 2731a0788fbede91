using DevExpress.XtraEditors;

namespace FenroVo.Views
{
    /// <summary>
    /// 策略编辑等对话框的基类
    /// </summary>
    public class BaseForm : XtraForm
    {
    }
}
