/*
 * Shows one numbered tile per question row of the current round and sub-round, places the tiles on
 * a grid or at saved positions, and passes the chosen number to the matching question form.
 * initialize must run first, since it fills list, listint, dt and per_geshu, which the layout
 * refresh, the key handling and the rotation all read. A question is picked by clicking a tile, by
 * typing its number and pressing Enter, or by starting the rotation, stopping it and confirming
 * with btn_dati. The rotation keeps intshu and listint between timer ticks, and a tile that is
 * picked while it runs is taken out of listint.
 */
using MyWinformControl;
using DataClass;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using MyProject;
using System.Data;
using System.Drawing;
using System.IO.Ports;

namespace KnowledgeContest
{
    public partial class Frm_TitleChoose : Form
    {
        /// <summary>
        /// Takes its size from MyModule.size. When bool_start is set, it uses the shared image
        /// Img_xuanzeformback, or Img_img if that is null, and keeps the designer background if
        /// both are null. Otherwise it reads the stored photo under key "15" and falls back to key
        /// "2".
        /// </summary>
        public Frm_TitleChoose()
        {
            InitializeComponent();
            this.Size = MyModule.size;
            if (MyModule.bool_start)
            {
                if (MyModule.Img_xuanzeformback != null)
                {
                    this.BackgroundImage = MyModule.Img_xuanzeformback;
                }
                else if (MyModule.Img_img != null)
                {
                    this.BackgroundImage = MyModule.Img_img;
                }
            }
            else
            {
                Image backImage = Class_Function.ReadPhoto("15", "背景图片");
                if (backImage == null)
                {
                    backImage = Class_Function.ReadPhoto("2", "背景图片");
                }
                this.BackgroundImage = backImage;
            }

        }
        /// <summary>
        /// Writes under the same "15"/"背景图片" key that the constructor reads when bool_start is
        /// false.
        /// </summary>
        private void 更换背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.ChangePhoto(this, "15", "背景图片");
        }

        /// <summary>
        /// Clears the image stored under the "15" key. The constructor then falls back to the "2"
        /// key on later loads.
        /// </summary>
        private void 重置背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetNullImage(this, "15", "背景图片",false);
        }

        /// <summary>
        /// Holds one id row per question of the current round and sub-round. Its row count sets how
        /// many tiles initialize creates.
        /// </summary>
        public DataTable dt;
        /// <summary>
        /// Holds the tiles in creation order, so index i is the tile numbered i+1. The key lookup,
        /// the rotation and ShuaXin all index into it.
        /// </summary>
        List<Control_Biaoqian> list;

        MyModule MyMc = new MyModule();

        /// <summary>
        /// Doubles single quotes so the value can sit inside a quoted SQL literal, and turns null
        /// into an empty string. For example, O'Neil becomes O''Neil.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds a new set of tiles and adds them to the form's controls each time it runs. The
        /// form's Tag is set to the round name joined with the sub-round name.
        /// </summary>
        public void initialize()
        {
            this.Tag = MyModule.Str_huanjiename + MyModule.Str_childhuanjiename;
            this.dt = MyMc.getDataTable("select id from 题库 where 题目类型='" + SqlText(MyModule.Str_huanjiename) + "' and 分类='" + SqlText(MyModule.Str_childhuanjiename) + "'");
            DataTable dt_huanjie = MyMc.getDataTable("select * from 系统设置 where 环节名称='" + SqlText(MyModule.Str_huanjiename) + "' order by id");
            // With several settings rows, the fallback names come from the first row. With exactly
            // one row, they come from the first top-level round in 环节设置. With no rows,
            // str_defaultpart and str_defaultchild keep their previous values.
            if (dt_huanjie.Rows.Count > 1)
            {
                str_defaultpart = MyModule.PStr_huanjiename = dt_huanjie.Rows[0]["环节名称"].ToString();
                str_defaultchild = MyModule.Pstr_childhuanjiename = dt_huanjie.Rows[0]["名称"].ToString();
            }
            else if (dt_huanjie.Rows.Count == 1)
            {
                dt_huanjie = MyMc.getDataTable("select * from 环节设置 where 子环节=false order by 序号");
                if (dt_huanjie.Rows.Count > 0)
                {
                    string mingcheng = dt_huanjie.Rows[0]["名称"].ToString();
                    MyModule.PStr_huanjiename = mingcheng;
                    MyModule.Pstr_childhuanjiename = mingcheng;
                    str_defaultpart = this.str_defaultchild = mingcheng;
                }
            }
            // per_geshu is parsed from this row with int.Parse, so a missing or non-numeric value
            // throws. The grid math below divides by per_geshu, so it must be at least 1.
            DataRow dr_xitong = MyMc.getDataRow
    ("select * from 系统设置 where 环节名称='" + SqlText(MyModule.Str_huanjiename) + "' and 名称='" + SqlText(MyModule.Str_childhuanjiename) + "'"
    , "数据行");
            per_geshu = int.Parse(dr_xitong["每行个数"].ToString());

            LocSizeImg locsizeimg = Class_Function.GetLocSizeImg(
                MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "题目选择按钮",
                 str_defaultpart + str_defaultchild + "题目选择按钮", "5");
            int lastx = 0, lasty = 0;
            int w = locsizeimg.size.Width, h = locsizeimg.size.Height;

            // Centres per_geshu columns, each w+20 wide. Example: width 1366, per_geshu 5, w 100
            // gives (1366-5*120)/2 = 383. The row count is Rows.Count/per_geshu + 1, so 12
            // questions give 3 rows, and with h 50 that is (768-3*70)/2 = 279. An exact multiple
            // such as 10 still counts one extra row.
            int startx = (MyModule.size.Width - per_geshu * (w + 20)) / 2;
            int starty = (MyModule.size.Height - (dt.Rows.Count / per_geshu + 1) * (h + 20)) / 2;
            list = new List<Control_Biaoqian>();
            // These bounds come from the ini, with 1366 and 768 as defaults, and are used below to
            // clamp saved positions.
            int screenwidth = Class_Function.ReadIniInt("分辨率", "x", "1366");
            int screenheight = Class_Function.ReadIniInt("分辨率", "y", "768");

            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Control_Biaoqian control = new Control_Biaoqian(dt.Rows[i], i + 1, MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "题目选择按钮", "5");
                // Tile i goes in column i % per_geshu and row i / per_geshu. With the numbers
                // above, i=7 lands in column 2, row 1, at x = 383+240 = 623 and y = 279+70 = 349.
                lastx = startx + (w + 20) * (i % per_geshu);
                lasty = starty + (h + 20) * (i / per_geshu);
                // A saved left/top for tile i+1 wins. The current round's section is read first,
                // then the str_defaultpart+str_defaultchild section, then the computed grid position.
                int locx = Class_Function.ReadIniInt(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "题目选择按钮", "left" + (i + 1).ToString(), str_defaultpart + str_defaultchild + "题目选择按钮", lastx);
                int locy = Class_Function.ReadIniInt(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "题目选择按钮", "top" + (i + 1).ToString(), str_defaultpart + str_defaultchild + "题目选择按钮", lasty);

                // A left edge past screenwidth is pulled back to screenwidth-w. A left edge just
                // inside the limit is kept, even if the tile's right side runs past it.
                if (locx > screenwidth)
                {
                    locx = screenwidth - w;
                }
                if (locx < 0)
                {
                    locx = 0;
                }
                if (locy > screenheight)
                {
                    locy = screenheight - h;
                }
                if (locy < 0)
                {
                    locy = 0;
                }
                // The same LocSizeImg object is reused for each tile and only its loc changes
                // before Format reads it.
                locsizeimg.loc = new Point(locx, locy);
                control.Format(locsizeimg);
                // Tile clicks reach this form only when bool_start is set.
                if (MyModule.bool_start)
                {
                    control.UserControlBtnClicked += new Control_Biaoqian.BtnClickHandle(control_UserControlBtnClicked);
                }
                control.TabIndex = i;
                // The typed-number lookup in ProcessCmdKey matches against this string.
                control.Str_name = (i + 1).ToString();
                list.Add(control);
                this.Controls.Add(control);
                control.BringToFront();
                // listint starts with every tile index and is the pool the rotation walks through.
                listint.Add(i);
            }
            if (list != null && list.Count > 0)
            {
                // The first tile's background is the normal image that the rotation restores.
                // image_highlight is the highlight.
                image_normal = list[0].BackgroundImage;
            }


            image_highlight = Class_Function.StrToImg(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "选题模式", "按钮样式4");
            // The rotation buttons are shown only when the ini flag 按钮转动 is true and the system
            // reports at most one screen.
            pl_btn.Visible = Class_Function.ReadIniBool(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "选题模式", "按钮转动", "false") && (Screen.AllScreens.Length <= 1);
        }
        /// <summary>
        /// Passes the current tile list to the shared toolbar's ChangeLoc.
        /// </summary>
        public void userToolBar1_UserControlTextChange(object sender, EventArgs e)
        {
            MyModule.toolbar.ChangeLoc(list);
        }

        /// <summary>
        /// Columns per grid row, read from the settings row for the current round.
        /// </summary>
        private int per_geshu;

        /// <summary>
        /// The fallback ini section prefix, used when the current round has no saved tile layout.
        /// initialize fills it.
        /// </summary>
        private string str_defaultpart;
        private string str_defaultchild;


        /// <summary>
        /// Re-lays out the existing tiles without querying again. It renumbers xuhao, reapplies
        /// Format, and sets Location directly from the saved or computed position. Unlike
        /// initialize, the row count here comes from list.Count.
        /// </summary>
        private void ShuaXin()
        {
            LocSizeImg locsizeimg = Class_Function.GetLocSizeImg(
                MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "题目选择按钮",
            str_defaultpart + str_defaultchild + "题目选择按钮", "5");
            int lastx = 0, lasty = 0;
            int w = locsizeimg.size.Width, h = locsizeimg.size.Height;

            int startx = (MyModule.size.Width - per_geshu * (w + 20)) / 2;
            int starty = (MyModule.size.Height - (list.Count / per_geshu + 1) * (h + 20)) / 2;
            int screenwidth = Class_Function.ReadIniInt("分辨率", "x", "1366");
            int screenheight = Class_Function.ReadIniInt("分辨率", "y", "768");
            for (int i = 0; i < list.Count; i++)
            {
                list[i].xuhao = i + 1;
                list[i].Format(locsizeimg);

                lastx = startx + (w + 20) * (i % per_geshu);
                lasty = starty + (h + 20) * (i / per_geshu);
                int locx = Class_Function.ReadIniInt(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "题目选择按钮", "left" + (i + 1).ToString(), str_defaultpart + str_defaultchild + "题目选择按钮", lastx);
                int locy = Class_Function.ReadIniInt(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "题目选择按钮", "top" + (i + 1).ToString(), str_defaultpart + str_defaultchild + "题目选择按钮", lasty);

                if (locx > screenwidth)
                {
                    locx = screenwidth - w;
                }
                if (locx < 0)
                {
                    locx = 0;
                }
                if (locy > screenheight)
                {
                    locy = screenheight - h;
                }
                if (locy < 0)
                {
                    locy = 0;
                }
                list[i].Location = new System.Drawing.Point(locx, locy);
            }
        }
        /// <summary>
        /// Position within listint of the highlighted tile. -1 means no tile is highlighted.
        /// </summary>
        private int intshu = -1;
        /// <summary>
        /// Indexes into list that are still in the rotation pool. A picked tile's index is removed
        /// by value.
        /// </summary>
        private List<int> listint = new List<int>();
        /// <summary>
        /// Tiles in edit mode ignore the click. In start mode, the picked tile is marked according
        /// to the ini 按钮样式: style 2 hides its label, style 3 clears its background, and style 4
        /// sets the highlight image.
        /// </summary>
        void control_UserControlBtnClicked(object sender, EventArgs e)
        {
            Control_Biaoqian control = (Control_Biaoqian)sender;
            if (control.Bool_Edit)
            {
                return;
            }
            if (MyModule.bool_start)
            {
                int btnstyle = Class_Function.ReadIniInt(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "选题模式", "按钮样式", "1");
                if (btnstyle == 2)
                {
                    control.lab.Visible = false;
                }
                if (btnstyle == 3)
                {
                    control.BackgroundImage = null;
                }
                if (btnstyle == 4)
                {
                    control.BackgroundImage = Class_Function.StrToImg(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "选题模式", "按钮样式4");
                }
                // Once the rotation has run, the picked tile is dropped from it, and intshu goes
                // back to -1: no tile stays highlighted until the next start.
                if (intshu != -1)
                {
                    // list.IndexOf gives the tile's index in list, and Remove deletes that value
                    // from listint, not a position.
                    listint.Remove(list.IndexOf(control));
                    intshu = -1;
                }
            }

            // Str_name is the tile number, so int_tihao becomes 1 for the first tile.
            MyModule.int_tihao = int.Parse(control.Str_name);
            PressStr = "";
            // The question form is found by the same round-and-sub-round Tag. If no form matches,
            // Find returns null and the call below throws.
            Frm_Title titleform = PublicVar.list_title.Find(s => s.Tag.Equals(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename));
            titleform.initialize();
            titleform.Activate();



        }

        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShuaXin();
        }

        /// <summary>
        /// Stops music that is playing, hides the main form's pl_chouti in start mode, and
        /// activates the parent chooser: the sub-chooser tagged with the round name when bool_child
        /// is set, otherwise the main chooser. Any exception on this path closes this form instead.
        /// </summary>
        public void 返回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if (Audio != null && Audio.PlayState == PlayState.Playing)
                {
                    Audio.Stop();
                }
                if (PublicVar.Frm_main != null && MyModule.bool_start)
                {
                    PublicVar.Frm_main.pl_chouti.Visible = false;
                }
                if (MyModule.bool_child)
                {
                    Frm_Choose frmchoose = PublicVar.list_childchoose.Find(s => s.Tag.Equals(MyModule.Str_huanjiename));
                    frmchoose.Activate();
                }
                else
                {
                    PublicVar.Frm_choose.Activate();
                }

            }
            catch (Exception)
            {
                this.Close();
            }

        }
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Setting it to true centres the form and attaches the context menu. Setting it to false
        /// leaves both as they were.
        /// </summary>
        public bool bool_yulan
        {
            get { return _bool_yulan; }
            set
            {
                _bool_yulan = value;
                if (value)
                {
                    this.StartPosition = FormStartPosition.CenterScreen;
                    this.ContextMenuStrip = this.contextMenuStrip1;
                }
            }
        }
        private bool _bool_yulan;
        private Image image_normal, image_highlight;

        /// <summary>
        /// When boolreg is false, the shared ad control is added to this form, and a new one is
        /// created if it is null or disposed. Adding a WinForms control to a new parent takes it
        /// off its old parent.
        /// </summary>
        private void Frm_TitleChoose_Load(object sender, EventArgs e)
        {
            if (!MyModule.boolreg)
            {
                if (MyModule.adcontrol == null || MyModule.adcontrol.IsDisposed)
                {
                    MyModule.adcontrol = new AdControl();
                }
                this.Controls.Add(MyModule.adcontrol);
            }
        }

        /// <summary>
        /// This button is also the form's CancelButton, so it takes the same path as the return
        /// menu item.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            返回ToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Digits typed so far, with leading zeros dropped. Enter looks up the tile with this
        /// number, and Space or a tile pick clears it.
        /// </summary>
        public string PressStr;

        /// <summary>
        /// Enter with a typed number clicks the tile whose Str_name matches, if that tile is
        /// enabled. For example, typing 1 then 2 and pressing Enter opens tile 12. Every key is
        /// still passed on to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Return && !string.IsNullOrEmpty(this.PressStr))
            {
                Control_Biaoqian control =
                    list.Find(s => s.Str_name.Equals(this.PressStr));
                if (control != null && control.Enabled)
                {

                    control.Control_Biaoqian_Click(control, new EventArgs());
                }
            }
            if (keyData == System.Windows.Forms.Keys.Space)
            {
                this.PressStr = "";
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Escape goes back and then falls into the non-digit branch, where it is marked handled.
        /// </summary>
        public void Frm_TitleChoose_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == (char)Keys.Escape)
            {
                this.返回ToolStripMenuItem_Click(button1, new EventArgs());
            }
            // Only digits are added to the typed number. Any other key but Enter is swallowed.
            if (e.KeyChar < '0' || e.KeyChar > '9')
            {
                if (e.KeyChar != '\r')
                {
                    e.Handled = true;
                }
                return;
            }

            // A 0 as the first digit is ignored, so typing 0, 1, 2 gives "12".
            if (string.IsNullOrEmpty(this.PressStr) && e.KeyChar == '0')
            {
                return;
            }
            this.PressStr = this.PressStr + e.KeyChar.ToString();
        }

        /// <summary>
        /// On each activation, clears the typed number and registers this form as the current
        /// chooser. It also sets pl_chouti visibility from the same ini flag that shows the
        /// rotation buttons, and shows the keyboard help text.
        /// </summary>
        private void Frm_TitleChoose_Activated(object sender, EventArgs e)
        {
            this.PressStr = "";
            PublicVar.biaoshi = "选题";
            PublicVar.frmtitlechoose = this;
            PublicVar.Frm_main
                .pl_chouti.Visible = Class_Function.ReadIniBool
                (MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "选题模式", "按钮转动", "false");

            PublicVar.Frm_main.labeltip.Text =
"如果您想进入第一题，请按键盘上的数字1，然后按回车即可；" + Environment.NewLine +
"如果您想进入第二题，请按键盘上的数字2，然后按回车即可；" + Environment.NewLine +
"依次类推…………" + Environment.NewLine + "如果您不小心按错了数字，按空格键，然后重新输入即可;" + Environment.NewLine +
"如果想返回上一级界面，请按ESC键";
            MyModule.adcontrol.BringToFront();

        }

        /// <summary>
        /// Each tick moves the highlight one step through listint and wraps at the end. With 3
        /// entries, intshu runs 0, 1, 2, then 3 resets to 0. Each step restores the previous tile
        /// to image_normal.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // intshu indexes listint, and listint maps to positions in list. If listint becomes
            // empty while the timer runs, the first lookup throws.
            intshu++;
            if (intshu == 0)
            {
                list[listint[0]].BackgroundImage = image_highlight;
            }
            else if (intshu >= listint.Count)
            {
                list[listint[intshu - 1]].BackgroundImage = image_normal;
                intshu = 0;
                list[listint[intshu]].BackgroundImage = image_highlight;
            }
            else
            {
                list[listint[intshu - 1]].BackgroundImage = image_normal;
                list[listint[intshu]].BackgroundImage = image_highlight;
            }
        }

        /// <summary>
        /// Does nothing when no tiles remain in the pool. Resetting intshu to -1 makes the first
        /// tick highlight the first remaining tile.
        /// </summary>
        public void btn_start_Click(object sender, EventArgs e)
        {
            if (listint.Count <= 0)
            {
                return;
            }
            intshu = -1;
            this.timer1.Enabled = true;
            this.btn_start.Enabled = false;
            this.btn_stop.Enabled = true;
            // A new player is created on each start, and the one before is released. The music
            // file is read from the program folder.
            Audio?.Dispose();
            Audio = new AudioPlay(new AudioModel(Application.StartupPath + @"\背景音乐.mp3", Guid.NewGuid().ToString(), null));
            Audio.Open();
            Audio.Play();

        }

        /// <summary>
        /// Stops the timer, but intshu keeps the highlighted tile so that btn_dati can open it.
        /// </summary>
        public void btn_stop_Click(object sender, EventArgs e)
        {
            this.timer1.Enabled = false;
            this.btn_start.Enabled = true;
            this.btn_stop.Enabled = false;
            if (Audio != null && Audio.PlayState == PlayState.Playing)
            {
                Audio.Stop();
            }
        }
        /// <summary>
        /// Opens the highlighted tile through the tile's own click path. It does nothing before the
        /// rotation starts or after a pick has reset intshu.
        /// </summary>
        public void btn_dati_Click(object sender, EventArgs e)
        {
            if (intshu != -1)
                list[listint[intshu]].Control_Biaoqian_Click(list[listint[intshu]], e);
        }

        private void 恢复默认位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Erasing the saved positions makes ShuaXin fall back to the
            // str_defaultpart+str_defaultchild section or the computed grid.
            Class_Function.EraseSection(MyModule.Str_huanjiename + MyModule.Str_childhuanjiename + "题目选择按钮");
            ShuaXin();

        }

        /// <summary>
        /// The close button uses the same back navigation as the return menu item and does not
        /// close the form.
        /// </summary>
        private void btn_close_Click(object sender, EventArgs e)
        {
            返回ToolStripMenuItem_Click(sender, e);
        }
        /// <summary>
        /// The current background-music player. btn_start replaces it, and both stopping paths stop
        /// it only while it is playing.
        /// </summary>
        private AudioPlay Audio;
    }
}
