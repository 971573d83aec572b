namespace KnowledgeContest.Properties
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
                    resourceMan = new global::System.Resources.ResourceManager("KnowledgeContest.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Bitmap 图片编辑
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("图片编辑", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 重置
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("重置", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 关闭
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("关闭", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 关闭1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("关闭1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 更换背景
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("更换背景", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 字体
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("字体", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 文本颜色
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("文本颜色", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 文字背景颜色
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("文字背景颜色", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 高度
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("高度", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 表格
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("表格", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 背景图片
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("背景图片", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 恢复__1_
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("恢复__1_", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 多
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("多", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 居中对齐1
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("居中对齐1", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 垂直居中
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("垂直居中", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 水平对齐
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("水平对齐", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 垂直对齐
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("垂直对齐", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 刷新
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("刷新", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 选择
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("选择", resourceCulture); }
        }

        internal static System.Drawing.Bitmap 取消
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("取消", resourceCulture); }
        }

        internal static System.IO.Stream 时间到
        {
            get { return ResourceManager.GetStream("时间到", resourceCulture); }
        }
    }
}
