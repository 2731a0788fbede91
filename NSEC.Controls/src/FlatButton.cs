using DevExpress.XtraEditors;

namespace NSEC.Controls
{
    /// <summary>
    /// 平面按钮组：一排磁贴按钮，选中的按钮高亮
    /// </summary>
    public class FlatButton : TileControl
    {
    }
}
