using System.Drawing;

namespace MyWinformControl
{
    /// <summary>
    /// 标签的位置、大小、图片、字体与颜色（由 Class_Function.GetLocSizeImg 读取）
    /// </summary>
    public class LocSizeImg
    {
        /// <summary>
        /// 配置节
        /// </summary>
        public string Directory;
        /// <summary>
        /// 备用配置节
        /// </summary>
        public string SubDirectory;
        /// <summary>
        /// 背景图片 id
        /// </summary>
        public string ImgId;
        public bool ShowImg;
        public string ID;
        public Point loc;
        public Size size;
        public Color backcolor;
        public Image img;
        public Color fontcolor;
        public Font font;
        public ContentAlignment align;
    }
}
