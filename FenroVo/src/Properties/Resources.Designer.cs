namespace FenroVo.Properties
{
    /// <summary>
    /// 强类型资源类（Resources.resx）
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager("FenroVo.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static global::System.Drawing.Bitmap accountviewinfo
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("accountviewinfo", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap no_key
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("no_key", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ball
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ball", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ArrowLeft
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArrowLeft", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap ArrowRight
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArrowRight", resourceCulture); }
        }

        internal static global::System.Drawing.Bitmap frame
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("frame", resourceCulture); }
        }
    }
}
