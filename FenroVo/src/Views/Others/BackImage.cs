using System.Drawing;
using System.Windows.Forms;

namespace FenroVo.Views.Others
{
    /// <summary>
    /// 背景图：盖在面板上的提示图片（无策略、无数据、请查询等）
    /// </summary>
    public class BackImage : PictureBox
    {
        public enum BackColorSetting
        {
            White,
            TransParent
        }

        //图片名（Properties/Resources 中的资源名）
        public const string NOPOLICY = "nopolicy";
        public const string NONOTICE = "nonotice";
        public const string PROMPT = "prompt";
        public const string NODATA = "nodata";
        public const string DBCLICK = "dbclick";
        public const string NORECDATA = "norecdata";
        public const string VIEWONLINE = "viewonline";

        public BackImage(Control host, BackColorSetting color)
        {
            // This style is required before BackColor can be Color.Transparent. Without it,
            // setting Transparent throws.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            //内容区(WindowLayout.panel)的页面顶部有 40 高的操作栏（新建策略、查询等），背景图不盖住它
            int top = host == WindowLayout.panel ? 40 : 0;
            // The height subtracts the same offset, so the bottom edge meets the host's. The
            // four-side anchor then follows host resizes.
            this.Bounds = new Rectangle(0, top, host.ClientSize.Width, host.ClientSize.Height - top);
            this.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.SizeMode = PictureBoxSizeMode.CenterImage;
            this.BackColor = color == BackColorSetting.White ? Color.White : Color.Transparent;
        }

        public void SetPicture(string name)
        {
            // ResourceManager.GetObject returns null for an unknown name, which clears the image.
            this.Image = (Image)Properties.Resources.ResourceManager.GetObject(name, Properties.Resources.Culture);
        }
    }
}
