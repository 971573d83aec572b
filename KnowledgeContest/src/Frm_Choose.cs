/*
 * Builds a contest selection screen of Control_Biaoqian buttons, one per row of a table chosen by
 * form type: 环节设置 for the base form, 系统设置 rows of a part for a button form, or the 题库 questions of
 * a part and category for a content form. MakeControls places each button from ini positions and
 * wires its click to control_BtnClicked, which restyles the button and opens the next form through
 * EnterAndOutForm. When the ini turns on 按钮转动, the start and stop buttons run timer1, which moves
 * a highlight over the buttons listed in listint while background music plays. 开始答题 then opens the
 * highlighted button. intshu is the cursor shared by the tick, the click handler and 开始答题.
 */
using MyProject;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Paway.Windows.Forms;
using DataClass;
using MyWinformControl;
using MyWinForm;
using DataClass.EncryptStr;


namespace KnowledgeContest
{
    public partial class Frm_Choose : BaseForm
    {
        Image image_normal;
        Image image_highlight;
        //播放背景音乐
        AudioPlay Audio;
        /// <summary>
        /// Position in listint of the highlighted button, or -1 when none is highlighted.
        /// </summary>
        int intshu = -1;

        /// <summary>
        /// Indices into list of the buttons still taking part in the cycle; chosen ones are removed
        /// by value.
        /// </summary>
        List<int> listint = new List<int>();
        public Frm_Choose()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Creates one button per row, in row order, so list[i] always matches data.Rows[i];
        /// callers rely on this.
        /// </summary>
        private List<Control_Biaoqian> MakeControls(DataTable data)
        {
            List<Control_Biaoqian> templist = new List<Control_Biaoqian>();
            // A null or empty table yields an empty list and adds nothing to the form.
            if (data == null || data.Rows.Count <= 0)
            {
                return templist;
            }
            // One format is read per section, keyed by part, child part and control type, and
            // every button takes its size and image from it.
            LocSizeImg myFormat = Class_Function.GetLocSizeImg(PartName + ChildPartName + controlType.ToString(), BtnImageId);
            Control_Biaoqian btn;
            // The screen size comes from the ini 分辨率 section, defaulting to 1366 x 768, and bounds
            // the saved positions.
            int screenwidth = Class_Function.ReadIniInt("分辨率", "x", "1366");
            int screenheight = Class_Function.ReadIniInt("分辨率", "y", "768");
            for (int i = 0; i < data.Rows.Count; i++)
            {
                btn = new Control_Biaoqian(data.Rows[i], i + 1, PartName, ChildPartName,controlType, BtnImageId);
                // With no saved position, a 155-wide button is centred and rows step 56 px down
                // from 150; on a 1366-wide form the third row (i = 2) lands at left 605, top 262.
                int defaultleft = (this.Size.Width - 155) / 2;
                int defaulttop = 150 + 56 * i;
                // Saved positions use 1-based keys left1/top1, left2/top2, matching the button
                // numbers.
                int left = Class_Function.ReadIniInt(PartName + ChildPartName + controlType.ToString(), "left" + (i + 1).ToString(),controlType.ToString(), defaultleft);
                int top = Class_Function.ReadIniInt(PartName + ChildPartName + controlType.ToString(), "top" + (i + 1).ToString(),controlType.ToString(), defaulttop);
                // Only a start past the screen edge is pulled back: left 1400 on a 1366 screen
                // with width 155 becomes 1211, while left 1300 is kept.
                if (left > screenwidth)
                {
                    left = screenwidth - myFormat.size.Width;
                }
                if (left < 0)
                {
                    left = 0;
                }
                if (top > screenheight)
                {
                    top = screenheight - myFormat.size.Height;
                }
                if (top < 0)
                {
                    top = 0;
                }
                myFormat.loc = new Point(left, top);
                btn.Myformat = myFormat;
                // In preview the buttons get no click handler, so clicking them does nothing.
                if (!bool_yulan)
                {
                    btn.UserControlBtnClicked += new Control_Biaoqian.BtnClickHandle(control_BtnClicked);
                }
                templist.Add(btn);
                Controls.Add(btn);
                // Brought to the front so the buttons draw over controls the base form added
                // first.
                btn.BringToFront();
            }
            return templist;
        }
        public Frm_Choose(FormType formType, bool preview, Point point)
            : base(formType, preview, point)
        {
            InitializeComponent();
            DataTable table = MyMc.getDataTable("select * from 环节设置 order by 序号");
            list = MakeControls(table);
            btn_exit.BringToFront();
            // The exit button only shows outside preview, on the base form, with a single screen.
            if (!bool_yulan && Formtype == FormType.BaseForm)
            {
                if (Screen.AllScreens.Count() < 2)
                {
                    btn_exit.Visible = true;
                }
            }
        }
        public Frm_Choose(FormType formType, bool preview, Point point, string partname, string childpartname)
               : base(formType, preview, point, partname, childpartname)
        {
            InitializeComponent();
            string CMDstring = "";
            // Doubling single quotes keeps a name containing an apostrophe from ending the SQL
            // string literal early.
            string safePartname = partname == null ? null : partname.Replace("'", "''");
            string safeChildpartname = childpartname == null ? null : childpartname.Replace("'", "''");
            if (formType == FormType.ButtonForm)
            {
                CMDstring = "select * from 系统设置 where 环节名称='" + safePartname + "' order by id";
            }
            else if (formType == FormType.ContentForm)
            {
                CMDstring = "select id,题目 from 题库 where 题目类型='" + safePartname + "' and 分类='" + safeChildpartname + "'";
            }
            DataTable table = MyMc.getDataTable(CMDstring);
            list = MakeControls(table);
            if (formType == FormType.ContentForm)
            {
                if (list.Count > 0)
                {
                    // 样式2 labels each button with four characters of its decrypted question,
                    // starting at the second; text shorter than five characters makes Substring
                    // throw ArgumentOutOfRangeException.
                    string str=Class_Function.ReadIniStr(partname + childpartname+"选题显示模式", "样式","样式1");//选题数字按钮显示样式
                    for (int i = 0; i < list.Count; i++)
                    {
                        if (str == "样式2")
                        {
                            list[i].Str_name =EncryptStr.Decrypt( table.Rows[i]["题目"].ToString()).Substring(1,4);
                        }
                        else
                        {
                            // Otherwise buttons show their 1-based order.
                            list[i].Str_name = (i + 1).ToString();
                        }
                    }
                }
            }
            //是否选题模式下使用数字按钮滚动选题
            if (Class_Function.ReadIniBool(PartName + ChildPartName + "选题模式", "按钮转动","false"))
            {
                // The cycle starts with every button, listint = 0 … Count-1.
                for (int j = 0; j < list.Count; j++)
                {
                    listint.Add(j);
                }
                if (list != null && list.Count > 0)
                {
                    // image_normal is the first button's normal background and is restored on every
                    // button the highlight leaves. image_highlight is the highlight image.
                    image_normal = list[0].BackgroundImage;
                }

                 
                image_highlight = Class_Function.StrToImg(PartName + ChildPartName + "选题模式", "按钮样式4");
                // Shows the start, stop, 开始答题 and 返回 strip.
                panel_button.Visible = true;

                // Preview keeps start and stop so the cycle can be watched, but hides the buttons
                // that would leave the form.
                if (bool_yulan)
                {
                    btn_dati.Visible = false;
                    btn_back.Visible = false ;
                }
            }
        }
        private void 刷新ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.刷新();
        }
        /// <summary>
        /// Handles a click on any generated button, whether by the user or through btn_dati_Click.
        /// </summary>
        void control_BtnClicked(object sender, EventArgs e)
        {
            Control_Biaoqian biaoqian = (Control_Biaoqian)sender;
            // Buttons in edit mode are being moved or styled, so the click does not navigate.
            if (biaoqian.Bool_Edit)
            {
                return;
            }
            if (Formtype == FormType.ButtonForm || Formtype == FormType.ContentForm)
            {
                #region
                string str = "点击模式";
                if (Formtype == FormType.ContentForm)
                {
                    str = "选题模式";
                }
                // The clicked button's look comes from 按钮样式 under the 点击模式 or 选题模式 section: 2
                // hides its label, 3 clears its background, 4 sets the style-4 image; any other
                // value leaves it as is.
                int btnstyle = Class_Function.ReadIniInt(PartName + ChildPartName + str, "按钮样式", "1");
                if (btnstyle == 2)
                {
                    biaoqian.lab.Visible = false;
                }
                if (btnstyle == 3)
                {
                    biaoqian.BackgroundImage = null;
                }
                if (btnstyle == 4)
                {
                    biaoqian.BackgroundImage = Class_Function.StrToImg(this.PartName + this.ChildPartName + str, "按钮样式4");
                }
                // Once the cycle has run, the chosen button leaves later cycles, whether it was
                // the highlighted one or clicked directly. intshu then goes back to -1: no button
                // stays highlighted for 开始答题 until the next start.
                if (intshu != -1)//移除已经选中的按钮
                {
                    if (intshu < listint.Count)
                    {
                        // IndexOf gives the button's position in list, which is removed as a
                        // value: with listint [0, 2, 3], choosing list[2] leaves [0, 3].
                        listint.Remove(list.IndexOf(biaoqian));
                    }
                    intshu = -1;
                }

                #endregion
            }
            if (Formtype == FormType.BaseForm)
            {
                // From the base form, the button's child part name is passed as both the part and
                // the child part.
                EnterAndOutForm.EnterForm(Formtype, biaoqian.StrChildPartname, biaoqian.StrChildPartname);
            }
            if (Formtype == FormType.ButtonForm)
            {
                EnterAndOutForm.EnterForm(Formtype, this.PartName, biaoqian.StrChildPartname);
            }
            if (Formtype == FormType.ContentForm)
            {
                // For a question button, the new title form receives the button's xuhao minus one.
                EnterAndOutForm.EnterForm(Formtype, this.PartName, this.ChildPartName);
                //选题界面数字按钮传值
                if (EnterAndOutForm.TitleForm != null)
                {
                    ((Frm_Title)EnterAndOutForm.TitleForm).xuhao = biaoqian.xuhao - 1;
                }
            }

        }

        private void 垂直对齐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.垂直对齐();
        }

        private void 水平对齐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.水平对齐();
        }

        /// <summary>
        /// btn_back is wired here too, so the menu item and the button both go through
        /// btn_back_Click.
        /// </summary>
        public void 返回ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            btn_back_Click(sender, e);
        }

        /// <summary>
        /// Closes every base form, ends the MQTT session if a client exists and is connected, then
        /// shows the main form and reloads its team data.
        /// </summary>
        private void 退出比赛ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            EnterAndOutForm.OverAllBaseForms();
            if (PublicVar.Frm_main.EditTeam.mqttClient != null && PublicVar.Frm_main.EditTeam.mqttClient.IsConnected)
            {
                OverMqtt.overthisMqtt();
            }
            PublicVar.Frm_main.Show();
            PublicVar.Frm_main.EditTeam.LoadData();
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            退出比赛ToolStripMenuItem_Click(sender, e);
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void 更换背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.SetImage();
        }

        private void 重置背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.SetNullImage();
        }

        /// <summary>
        /// With listint [0, 2, 3]: ticks light list[0], then list[2], then list[3]; the fourth tick
        /// finds intshu 3 ≥ 3, restores list[3] and lights list[0] again.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {

            // Ticks step a one-button highlight along listint: the previous button gets
            // image_normal back and the next gets image_highlight. Index -1 means nothing is lit
            // yet, so the first tick lights listint[0] only.
            intshu = intshu + 1;
            if (intshu == 0)
            {
                list[listint[0]].BackgroundImage = image_highlight;
            }
            else
            {
                // Past the end the highlight wraps to the first remaining button.
                if (intshu >= listint.Count)
                {
                    list[listint[intshu-1]].BackgroundImage = image_normal;
                    intshu = 0;
                    list[listint[intshu]].BackgroundImage = image_highlight;
                }
                else
                {
                    list[listint[intshu-1]].BackgroundImage = image_normal;
                    list[listint[intshu]].BackgroundImage = image_highlight;
                }
                
            }
        }

        public void btn_start_Click(object sender, EventArgs e)
        {
            // With no buttons left in listint there is nothing to cycle, so nothing changes.
            if (listint.Count <= 0)
            {
                return;
            }
            // Reset to -1 so the first tick lights listint[0], wherever an earlier cycle stopped.
            intshu = -1;
            // InitializeComponent sets no Interval, so ticks come at the Timer default of 100 ms.
            timer1.Enabled = true;
            btn_start.Enabled = false;
            btn_stop.Enabled = true;

            // Leaving or answering is blocked while the highlight moves, so the selection is only
            // used after stop.
            btn_dati.Enabled = false;
            btn_back.Enabled = false;
            btn_close.Enabled = false;

            // Each start builds a new player with a fresh Guid for the background music file in
            // the startup folder, and releases the one before.
            Audio?.Dispose();
            Audio = new AudioPlay(new AudioModel(Application.StartupPath + "\\背景音乐.mp3", Guid.NewGuid().ToString(), null));
            Audio.Open();
            Audio.Play();
        }

        public void btn_stop_Click(object sender, EventArgs e)
        {
            timer1.Enabled = false;
            btn_start.Enabled = true;
            btn_stop.Enabled = false;

            btn_dati.Enabled = true;
            btn_back.Enabled = true;
            btn_close.Enabled = true;
            // Music is only stopped when it is actually playing.
            if (Audio != null && Audio.PlayState == PlayState.Playing)
            {
                Audio.Stop();
            }
        }

        public void btn_dati_Click(object sender, EventArgs e)
        {
            // -1 means the cycle never ran since the last start, or its button was already chosen,
            // so there is no highlighted button to open.
            if (intshu == -1 || listint.Count <= 0)
            {
                return;
            }
            // Calls the highlighted button's own click method, as if the user had clicked it.
            list[listint[intshu]].Control_Biaoqian_Click(list[listint[intshu]], e);
        }

    }
}
