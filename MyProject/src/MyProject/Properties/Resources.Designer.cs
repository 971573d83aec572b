namespace MyProject.Properties
{
    /// <summary>
    /// 强类型资源类（图片和声音为空白占位）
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
                    resourceMan = new global::System.Resources.ResourceManager("MyProject.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap nophoto
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("nophoto", resourceCulture); }
        }

        internal static System.Drawing.Bitmap parent
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("parent", resourceCulture); }
        }

        internal static System.Drawing.Bitmap child
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("child", resourceCulture); }
        }

        internal static System.Drawing.Bitmap blank
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("blank", resourceCulture); }
        }
    }
}
