/*
 * Lets a control be dragged or resized with the left mouse button. MyMouseDown records the screen
 * cursor position and the control's bounds, and MyMouseMove applies the cursor offset to them.
 * MyMouseLeave ends the drag and saves the result under the section named by the control's Tag.
 * The three handlers share start, bounds, resize and moving, so MyMouseDown must run first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace MyProject
{
    /// <summary>
    /// 用鼠标在窗体内拖动控件，按住右下角时改变大小；鼠标离开时位置和大小写入以控件Tag为名的配置节
    /// </summary>
    public class Class_Move
    {
        /// <summary>
        /// A press within 8 pixels of the bottom-right corner resizes; for a width of 100 that
        /// means e.X of 92 or more.
        /// </summary>
        private const int Edge = 8;
        private Form form;
        private Point start;
        private Rectangle bounds;
        private bool resize;
        private bool moving;

        public Class_Move(Form form)
        {
            this.form = form;
        }

        public void MyMouseDown(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            // Screen coordinates are used because e.X shifts as the control moves under the
            // cursor.
            start = Control.MousePosition;
            bounds = control.Bounds;
            resize = e.X >= control.Width - Edge && e.Y >= control.Height - Edge;
            moving = e.Button == MouseButtons.Left;
        }

        public void MyMouseMove(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            if (!moving || e.Button != MouseButtons.Left)
            {
                control.Cursor = e.X >= control.Width - Edge && e.Y >= control.Height - Edge ? Cursors.SizeNWSE : Cursors.SizeAll;
                return;
            }
            int dx = Control.MousePosition.X - start.X;
            int dy = Control.MousePosition.Y - start.Y;
            if (resize)
            {
                // Size never drops below 16: a width of 100 dragged by -90 gives 10, which is
                // raised to 16.
                control.Size = new Size(Math.Max(Edge * 2, bounds.Width + dx), Math.Max(Edge * 2, bounds.Height + dy));
                return;
            }
            int left = bounds.X + dx;
            int top = bounds.Y + dy;
            if (form != null)
            {
                // The control is clamped inside the client area: with a client width of 800 and a
                // control width of 100, left 750 becomes 700.
                left = Math.Max(0, Math.Min(left, form.ClientSize.Width - control.Width));
                top = Math.Max(0, Math.Min(top, form.ClientSize.Height - control.Height));
            }
            control.Location = new Point(left, top);
        }

        public void MyMouseLeave(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            control.Cursor = Cursors.Default;
            if (!moving)
            {
                return;
            }
            moving = false;
            string section = control.Tag as string;
            if (section != null)
            {
                Class_Function.WriteIni(section, "left", control.Left.ToString());
                Class_Function.WriteIni(section, "top", control.Top.ToString());
                Class_Function.WriteIni(section, "width", control.Width.ToString());
                Class_Function.WriteIni(section, "height", control.Height.ToString());
            }
        }
    }
}
