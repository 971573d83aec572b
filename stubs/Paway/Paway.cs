// Stand-in for the Paway.Windows.Forms control library (not available here): a Button that shows
// NormalImage, MoveImage or DownImage by mouse state, and Frm_msg, a message box.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Paway.Windows.Forms
{
    public class QQButton : Button
    {
        private Image normalImage;
        private bool mouseIn;

        public QQButton()
        {
            FlatStyle = FlatStyle.Flat;
            BackgroundImageLayout = ImageLayout.Stretch;
            IsShowBorder = true;
        }

        [DefaultValue(null)]
        public Image NormalImage
        {
            get { return normalImage; }
            set { normalImage = value; BackgroundImage = value; }
        }

        /// <summary>
        /// Kept apart from the layout: the text is drawn over the whole button.
        /// </summary>
        public new Padding Padding { get; set; }

        [DefaultValue(null)]
        public Image MoveImage { get; set; }

        [DefaultValue(null)]
        public Image DownImage { get; set; }

        [DefaultValue(true)]
        public bool IsShowBorder
        {
            get { return FlatAppearance.BorderSize > 0; }
            set { FlatAppearance.BorderSize = value ? 1 : 0; }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseIn = true;
            BackgroundImage = MoveImage ?? NormalImage;
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseIn = false;
            BackgroundImage = NormalImage;
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            BackgroundImage = DownImage ?? NormalImage;
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            BackgroundImage = mouseIn ? (MoveImage ?? NormalImage) : NormalImage;
            base.OnMouseUp(e);
        }
    }

    public class Frm_msg
    {
        public static DialogResult show(string title, string msg)
        {
            return show(title, msg, 0);
        }

        /// <summary>
        /// type 1 is information, any other value a warning
        /// </summary>
        public static DialogResult show(string title, string msg, int type)
        {
            return MessageBox.Show(msg, title, MessageBoxButtons.OK, type == 1 ? MessageBoxIcon.Information : MessageBoxIcon.Warning);
        }
    }
}
