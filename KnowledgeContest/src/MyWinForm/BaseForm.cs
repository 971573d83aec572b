using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using MyProject;
using MyWinformControl;

namespace MyWinForm
{
    /// <summary>
    /// 比赛画面的基类：比赛时无边框置顶铺满画面，预览（bool_yulan）时为普通窗口，可更换背景、拖动标签
    /// </summary>
    public class BaseForm : Form
    {
        public FormType Formtype { get; private set; }
        public bool bool_yulan { get; private set; }
        public string PartName { get; private set; }
        public string ChildPartName { get; private set; }
        /// <summary>
        /// 按钮、标签的类型（配置节名称的一部分）
        /// </summary>
        protected ControlType controlType { get; private set; }
        /// <summary>
        /// 按钮、标签的背景图片id
        /// </summary>
        protected string BtnImageId { get; private set; }
        /// <summary>
        /// 画面的背景图片id
        /// </summary>
        private string BackImageId;
        public string OperationTips { get; private set; }
        protected MyModule MyMc = new MyModule();
        protected List<Control_Biaoqian> list = new List<Control_Biaoqian>();
        protected Button btn_close;
        protected Button button1;
        private Point point;

        public BaseForm()
        {
            // KeyPreview lets the form receive key presses before the focused control does.
            KeyPreview = true;
            BackgroundImageLayout = ImageLayout.Stretch;
            btn_close = new Button { Text = "关  闭", Size = new Size(88, 36), Visible = false, TabStop = false };
            btn_close.Click += (sender, e) => Close();
            // This zero-size button is the CancelButton, so ESC clicks it and runs btn_back_Click.
            button1 = new Button { FlatStyle = FlatStyle.Flat, Size = new Size(0, 0), TabStop = false };
            button1.Click += btn_back_Click;
            Controls.Add(btn_close);
            Controls.Add(button1);
            CancelButton = button1;
            KeyPress += BaseForm_KeyPress;
        }

        public BaseForm(FormType formType, bool preview, Point point) : this(formType, preview, point, null, null)
        {
        }

        public BaseForm(FormType formType, bool preview, Point point, string partname, string childpartname) : this()
        {
            Formtype = formType;
            bool_yulan = preview;
            this.point = point;
            PartName = partname;
            ChildPartName = childpartname;
            controlType = ControlType.标签;
            BackImageId = "2";
            // Settings are chosen by the runtime type name, so a renamed subclass silently falls
            // back to 标签 with background "2".
            switch (GetType().Name)
            {
                case "Frm_Home":
                    controlType = ControlType.Img;
                    OperationTips = "单击鼠标进入环节选择";
                    break;
                case "Frm_Guize":
                    controlType = ControlType.Img;
                    BtnImageId = "4";
                    BackImageId = "17";
                    OperationTips = "单击鼠标进入下一步，按ESC键返回";
                    break;
                case "Frm_Choose":
                    // For example, a ButtonForm chooser gets button image "10" and background
                    // "18".
                    BtnImageId = formType == FormType.BaseForm ? "5" : formType == FormType.ButtonForm ? "10" : "3";
                    BackImageId = formType == FormType.BaseForm ? "2" : formType == FormType.ButtonForm ? "18" : "15";
                    OperationTips = "单击按钮进入，按ESC键返回";
                    break;
                case "Frm_TitleChou":
                    BtnImageId = "13";
                    BackImageId = "14";
                    OperationTips = "空格键开始/停止抽题，回车键开始答题，按ESC键返回";
                    break;
                case "Frm_Title":
                    OperationTips = "方向键：左 开始答题/抢答，上 开始计时，下 暂停，右 下一题；按ESC键返回";
                    break;
                case "Frm_Data":
                    // With a null background id, BaseForm_Load leaves the background alone, and
                    // changing it uses id "2".
                    BackImageId = null;
                    OperationTips = "单击画面返回";
                    break;
                case "Frm_Rank":
                    BackImageId = "16";
                    OperationTips = "单击画面返回";
                    break;
            }
            // Preview is a normal, centred window with a visible close button. The contest is
            // borderless and top-most, placed by hand at the screen location.
            if (preview)
            {
                StartPosition = FormStartPosition.CenterScreen;
                btn_close.Visible = true;
            }
            else
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.Manual;
                TopMost = true;
            }
        }

        /// <summary>
        /// 画面自己的Load事件之后再布置画面
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event, so handlers in the subclasses run before this
            // layout.
            base.OnLoad(e);
            BaseForm_Load(this, e);
        }

        protected virtual void BaseForm_Load(object sender, EventArgs e)
        {
            if (!bool_yulan)
            {
                // Only contest forms take the screen's location and size. Preview keeps its own
                // size.
                Location = point;
                Size = MyModule.size;
            }
            if (BackImageId != null)
            {
                // Once the contest has started, images come from the cache, falling back to
                // Img_img. Before that, they are read from storage, falling back to id "2".
                Image img = MyModule.bool_start ? CachedImage(BackImageId) ?? MyModule.Img_img : null;
                if (!MyModule.bool_start)
                {
                    img = Class_Function.ReadPhoto(BackImageId, "背景图片") ?? Class_Function.ReadPhoto("2", "背景图片");
                }
                BackgroundImage = img;
            }
            if (bool_yulan)
            {
                // Only direct child labels become editable. Labels inside panels are not reached.
                foreach (Control control in Controls)
                {
                    Control_Biaoqian biaoqian = control as Control_Biaoqian;
                    if (biaoqian != null)
                    {
                        biaoqian.Bool_Edit = true;
                    }
                }
            }
        }

        /// <summary>
        /// Any id without its own cached image, "2" included, maps to Img_img.
        /// </summary>
        private static Image CachedImage(string id)
        {
            switch (id)
            {
                case "14": return MyModule.Img_choutiformback;
                case "15": return MyModule.Img_xuanzeformback;
                case "16": return MyModule.Img_paiming;
                case "17": return MyModule.Img_guizeform;
                case "18": return MyModule.Img_childformback;
                default: return MyModule.Img_img;
            }
        }

        /// <summary>
        /// This empty handler is subscribed in the constructor. Because it is virtual, a subclass
        /// override receives every key press.
        /// </summary>
        public virtual void BaseForm_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        protected void btn_back_Click(object sender, EventArgs e)
        {
            // OutForm only goes back when this form's type matches the top form's type.
            EnterAndOutForm.OutForm(Formtype, PartName, ChildPartName);
        }

        /// <summary>
        /// 更换背景图片
        /// </summary>
        protected void SetImage()
        {
            Class_Function.ChangePhoto(this, BackImageId ?? "2", "背景图片");
        }

        /// <summary>
        /// 重置背景图片
        /// </summary>
        protected void SetNullImage()
        {
            Class_Function.SetNullImage(this, BackImageId ?? "2", "背景图片", false);
        }

        private string Section
        {
            // The parts are simply joined, for example "第一轮" + "必答" + "标签" gives "第一轮必答标签". Null
            // parts add nothing.
            get { return PartName + ChildPartName + controlType.ToString(); }
        }

        /// <summary>
        /// 按配置重新排列按钮（默认居中一列）
        /// </summary>
        protected void 刷新()
        {
            for (int i = 0; i < list.Count; i++)
            {
                // Keys are numbered from 1. The default x centres a 155-wide button: a width of
                // 1920 gives 882. The default y puts the third button (i = 2) at 262.
                int x = Class_Function.ReadIniInt(Section, "left" + (i + 1), controlType.ToString(), (Size.Width - 155) / 2);
                int y = Class_Function.ReadIniInt(Section, "top" + (i + 1), controlType.ToString(), 150 + 56 * i);
                list[i].Location = new Point(x, y);
            }
        }

        /// <summary>
        /// 按钮排在第一个按钮下方
        /// </summary>
        protected void 垂直对齐()
        {
            Align(false);
        }

        /// <summary>
        /// 按钮排在第一个按钮右方
        /// </summary>
        protected void 水平对齐()
        {
            Align(true);
        }

        private void Align(bool horizontal)
        {
            if (list.Count == 0)
            {
                return;
            }
            Control first = list[0];
            // The spacing is taken from the first two buttons, with overlap clamped to 0. For
            // example, a first button with top 150 and height 40 and a second with top 206 give a
            // gap of 16, so the third lands at 262.
            int gap = list.Count < 2 ? 0 : Math.Max(0, horizontal ? list[1].Left - first.Right : list[1].Top - first.Bottom);
            for (int i = 0; i < list.Count; i++)
            {
                Point p = horizontal ? new Point(first.Left + i * (first.Width + gap), first.Top)
                    : new Point(first.Left, first.Top + i * (first.Height + gap));
                list[i].Location = p;
                // Each aligned position is written back, so 刷新 later reproduces it.
                Class_Function.WriteIni(Section, "left" + (i + 1), p.X.ToString());
                Class_Function.WriteIni(Section, "top" + (i + 1), p.Y.ToString());
            }
        }
    }
}
