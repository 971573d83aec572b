/*
 * A user control that shows a team name above an mm:ss timer. Each constructor builds the designer
 * layout first and then calls SetFormat, which reads position, size, fonts, colours and a
 * background from ini settings keyed by the control's sequence number. The context-menu handlers
 * write fonts, colours and the background back under the same sections and keys that SetFormat
 * reads. The one-second timer advances the minute and second fields and redraws the text.
 * Bool_Edit attaches or detaches the drag-to-move mouse handlers.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
namespace MyProject
{
    public partial class Control_Time : UserControl
    {
        public Control_Time()
        {
            // These styles make the control paint itself through an off-screen buffer, which stops
            // flicker when the timer text is redrawn every second.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                    ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//选项是频闪的关键，一定要 设置
            this.DoubleBuffered = true;//设置本窗体
            this.UpdateStyles();
            // InitializeComponent must run before Str_name is set, because that setter writes to
            // Lb_Name.
            InitializeComponent();

            // xuhao is still 0 here, so SetFormat reads the ini keys "left0" and "top0".
            Str_name = "1号代表队";
            SetFormat();
        }
        MyModule MyMc = new MyModule();
        public Control_Time(DataRow row,Int32 int_xuhao)
        {
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                    ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);//选项是频闪的关键，一定要 设置
            this.DoubleBuffered = true;//设置本窗体 
            this.UpdateStyles();      
            InitializeComponent();
            Str_name = row["名称"].ToString();
            ID = int.Parse(row["id"].ToString());
            tb_score.Text = "00:00";
            // xuhao must be set before SetFormat, because it picks the ini keys "left"+xuhao and
            // "top"+xuhao and the default left position.
            xuhao = int_xuhao;
            SetFormat();
        }

        public void SetFormat()
        {
            try
            {
                // The default left places controls side by side. For example, with a width of 188
                // and xuhao 2, the default is 376.
                Int32 left = Class_Function.ReadIniInt("计时器", "left" + xuhao, (this.Width * xuhao).ToString());
                Int32 top = Class_Function.ReadIniInt("计时器", "top" + xuhao, "0");
                Int32 width = Class_Function.ReadIniInt("计时器", "width", this.Width.ToString());
                Int32 height = Class_Function.ReadIniInt("计时器", "height", this.Height.ToString());
                Int32 int_x = Class_Function.ReadIniInt("分辨率","x","1366");
                Int32 int_y = Class_Function.ReadIniInt("分辨率","y","768");
                // A width or height at least as large as the stored resolution is cut to three
                // quarters of it. For 1366, 1366 × 0.75 = 1024.5, and Convert.ToInt32 rounds that
                // half to the even value 1024.
                if (width >= int_x)
                    width = Convert.ToInt32(int_x * 0.75);
                if (height >= int_y)
                    height = Convert.ToInt32(int_y * 0.75);
                // A left or top value beyond the resolution is moved so the control ends at the
                // screen edge. A negative value is clamped to 0.
                if (left > int_x)
                    left = int_x - width;
                if (left < 0)
                    left = 0;
                if (top > int_y)
                    top = int_y - height;
                if (top < 0)
                    top = 0;
                this.SetBounds(left, top, width, height);

                Lb_Name.ForeColor = Class_Function.ReadIniColor("计时器", "颜色", "Black");
                Lb_Name.Font = Class_Function.ReadIniFont("计时器", "字体",
                            "微软雅黑, 14pt, style=Bold");

                tb_score.ForeColor = Class_Function.ReadIniColor("计时器时间", "颜色", "Black");
                tb_score.Font = Class_Function.ReadIniFont("计时器时间", "字体",
                            "微软雅黑, 14pt, style=Bold");

                // Tag becomes the sequence number, which replaces the designer value.
                this.Tag = xuhao.ToString();
                Class_Function.SetPhoto(panel2, "12", "背景图片");
            }
            catch (Exception ex)
            {
                // Any failure while reading settings only shows a message, so the control keeps
                // whatever bounds and styles were already applied.
                MessageBox.Show(ex.Message, "提示！");
            }
        }

        private String _str_name;
        [Description("评委姓名"), DefaultValue("1号评委")]
        [Category("附加数据")]

        public String Str_name
        {
            get { return _str_name; }
            set
            {
                _str_name = value;
                Lb_Name.Text = value;
            }
        }

        private Double _str_score;

        [Description("评委打分"), DefaultValue(true)]
        [Category("分数")]
        public Double Str_Score
        {
            get { return _str_score; }
            set
            {
                _str_score = value;
                // A score of 0 shows an empty label rather than "0".
                if (value != 0)
                    tb_score.Text = value.ToString();
                else
                    tb_score.Text = "";
            }
        }

        public Int32 ID;
        public Int32 xuhao;

        private Class_Move move;

        private bool _bool_Edit;


        [Category("附加数据"), Description("是否可编辑"), DefaultValue(false)]
        public bool Bool_Edit
        {
            get { return _bool_Edit; }
            set
            {
                // A mover is created on first use if Load has not yet made one.
                if (move == null)
                    move = new Class_Move(this.ParentForm);
                // Handlers are attached only on a false-to-true change and removed only on a
                // true-to-false change, so setting the same value again never subscribes twice.
                if (value == true && _bool_Edit == false)
                {
                    this.BackColor = Color.Red;
                    this.BorderStyle = BorderStyle.FixedSingle;
                    this.MouseDown += move.MyMouseDown;
                    this.MouseLeave += move.MyMouseLeave;
                    this.MouseMove += move.MyMouseMove;
                }
                if (value == false && _bool_Edit == true)
                {
                    this.BackColor = Color.Transparent;
                    this.BorderStyle = BorderStyle.None ;
                    this.MouseDown -= move.MyMouseDown;
                    this.MouseLeave -= move.MyMouseLeave;
                    this.MouseMove -= move.MyMouseMove;
                }
                _bool_Edit = value;
            }
        }

        private void Control_Time_Load(object sender, EventArgs e)
        {
            // By Load the control sits on a form, so ParentForm refers to the hosting window.
            move = new Class_Move(this.ParentForm);
        }

        private void 设置姓名字体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetFont("计时器", "字体", Lb_Name);
        }

        private void 设置姓名颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetColor("计时器", "颜色", Lb_Name);
        }

        private void 更换姓名底图ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.ChangePhoto(panel2, "12", "背景图片");
        }

        private void 设置时间字体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetFont("计时器时间", "字体", tb_score);
        }

        private void 设置时间颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetColor("计时器时间", "颜色", tb_score);
        }

        //记录分
        public double feng;
        //记录秒
        public double miao;

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick is one second, because the designer sets the interval to 1000 ms. For
            // example, with 1 minute and 59 seconds, the next tick makes miao 60, resets it to 0,
            // raises feng to 2, and shows "02:00".
            miao++;
            if (miao == 60)
            {
                miao = 0;
                feng++;
                this.tb_score.Text = feng.ToString().PadLeft(2, '0') + ":" + miao.ToString().PadLeft(2, '0');
            }
            else
            {
                // PadLeft only pads to two digits, so minutes above 99 show three digits.
                tb_score.Text = feng.ToString().PadLeft(2, '0') + ":" + miao.ToString().PadLeft(2, '0');  
            }
        }

    }
}
