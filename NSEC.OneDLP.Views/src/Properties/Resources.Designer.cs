namespace NSEC.OneDLP.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("NSEC.OneDLP.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        /// <summary>
        /// 类型栏各项的图钉图标
        /// </summary>
        internal static global::System.Drawing.Bitmap Pinned
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Pinned", resourceCulture); }
        }

        /// <summary>
        /// 新规则的默认进程图标
        /// </summary>
        internal static global::System.Drawing.Icon Project_16x16
        {
            get { return (global::System.Drawing.Icon)ResourceManager.GetObject("Project_16x16", resourceCulture); }
        }
    }
}
