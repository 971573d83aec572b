/*
 * Runs one question screen of a contest part. The constructor reads the part's flags from a
 * DataRow: responder, hints, countdown mode, points per click and answer devices. BaseForm_Load
 * fills dt from 题库, and each later assignment to xuhao moves to a question and redraws it through
 * ShowData. The countdown lives in feng and miao and drops on each timer1 tick. The start, pause,
 * show-answer and time-out paths also open or close the answer channel chosen by UploadStyle: 0
 * uses SunVote, 1 uses SWApi and 2 publishes MQTT messages. Label and score-card positions are
 * read from and written to ini sections keyed by a prefix plus PartName and ChildPartName.
 */
using DataClass;
using DataClass.EncryptStr;
using DataClass.PlayMp3;
using DataClass.Utils;
using HidApiClass;
using KnowledgeContest.Properties;
using MQTTnet.Core;
using MQTTnet.Core.Client;
using MQTTnet.Core.Protocol;
using MyProject;
using MyWinForm;
using MyWinformControl;
using Paway.Windows.Forms;
using RespondDll;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Media;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Script.Serialization;
using System.Windows.Forms;

namespace KnowledgeContest
{
    public partial class Frm_Title : BaseForm
    {
        /// <summary>
        /// Builds only the designer controls. Every part flag keeps its default of false, and no
        /// question data is loaded here.
        /// </summary>
        public Frm_Title()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Zero-based index into dt.Rows of the question on screen.
        /// </summary>
        private int _xuhao;
        /// <summary>
        /// The setter clamps the value and then always calls ShowData, so any assignment, even of
        /// the current value, redraws the question and resets the hint and answer counters. With 5
        /// rows, setting 5 stores 4 and setting -3 stores 0.
        /// </summary>
        public int xuhao
        {
            get
            {
                return _xuhao;
            }

            set
            {
                // When dt is null, the lifted comparison with a null count is false, so only the
                // floor of 0 applies.
                if (value >= dt?.Rows?.Count)
                {
                    value = value - 1;
                }
                if (value <= 0)
                {
                    value = 0;
                }
                _xuhao = value;
                ShowData();
            }
        }
        /// <summary>
        /// Questions of the current part in display order. BaseForm_Load fills it, and
        /// MaxTitleOrAnswer replaces it with a length-sorted set.
        /// </summary>
        public DataTable dt;
        /// <summary>
        /// Score cards in the order of the shown 代表队信息 rows sorted by id. Frm_Title_Activated
        /// relies on card i matching row i. The list is created only when bool_tf is on.
        /// </summary>
        public List<Control_Score> listscore { get; set; }
        bool _bool_tishi;
        bool _bool_time;
        bool _bool_respond;
        /// <summary>
        /// Keeps btn_tishi in step with the flag. Turning it on hides btn_respond, and because the
        /// constructor sets bool_respond first, hint mode wins when both are set.
        /// </summary>
        bool bool_tishi
        {
            get
            {
                return _bool_tishi;
            }

            set
            {
                _bool_tishi = value;
                btn_tishi.Visible = value;
                if (value)
                {
                    btn_respond.Visible = false;
                }
            }
        }
        /// <summary>
        /// Shows or hides the start button, the pause button and the countdown label together.
        /// </summary>
        bool bool_time
        {
            get
            {
                return _bool_time;
            }

            set
            {
                btn_start.Visible = value;
                btn_zt.Visible = value;
                ct_time.Visible = value;
                _bool_time = value;
            }
        }
        /// <summary>
        /// Shows or hides the respond button and the ct_ts label together.
        /// </summary>
        public bool bool_respond
        {
            get
            {
                return _bool_respond;
            }

            set
            {
                _bool_respond = value;
                btn_respond.Visible = value;
                ct_ts.Visible = value;
            }
        }
        bool bool_rand;
        bool bool_choose;
        bool bool_chou;
        /// <summary>
        /// Taken from the 是否答题器 column. Together with bool_tf it gates device start and stop,
        /// answer colouring on the cards and second-screen score syncing.
        /// </summary>
        public bool bool_datiqi;
        /// <summary>
        /// Second part and child names used as the fallback key whenever a layout section for this
        /// part is missing.
        /// </summary>
        public string str_defaultpart, str_defaultchild;
        public string ID;
        /// <summary>
        /// Holds the digits typed on the keyboard. The key combination in ProcessCmdKey turns it
        /// into a 1-based team number, and Space clears it.
        /// </summary>
        string TeamPressStr;
        public Respond respond;
        public SWApi swapi;
        /// <summary>
        /// Each flag column must hold text that bool.Parse accepts (True or False), and 分值 must
        /// parse as a double. Otherwise construction throws before the form exists.
        /// </summary>
        public Frm_Title(FormType formType, bool preview, Point point, DataRow dr) : base(formType, preview, point, dr["环节名称"].ToString(), dr["名称"].ToString())
        {
            InitializeComponent();
            ID = dr["id"].ToString();
            bool_respond = bool.Parse(dr["抢答"].ToString());
            if (dr.Table.Columns.Contains("是否提示"))
            {
                bool_tishi = bool.Parse(dr["是否提示"]?.ToString());//是否提示列不存在，则变量值为false
            }
            bool_rand = bool.Parse(dr["是否随机"].ToString());
            bool_choose = bool.Parse(dr["是否显示答题卡"].ToString());
            bool_chou = bool.Parse(dr["抽题"].ToString());
            bool_datiqi = bool.Parse(dr["是否答题器"].ToString());

            bool_time = bool.Parse(dr["是否倒计时"].ToString());
            dou_fz = double.Parse(dr["分值"].ToString());
            // 时间 and 计时模式 are read only when the countdown is on. Otherwise int_time stays 30 and
            // the mode stays 读完题目后计时.
            if (bool_time)
            {
                if (!string.IsNullOrEmpty(dr["时间"].ToString()))
                {
                    int_time = int.Parse(dr["时间"].ToString());
                }
                if (!string.IsNullOrEmpty(dr["计时模式"].ToString()))
                {
                    // The stored integer is cast in enum declaration order, so 0, 1 and 2 map to
                    // the three TimingMode members.
                    int_timestyle = (TimingMode)int.Parse(dr["计时模式"].ToString());
                }
            }
            // str_defaultpart and str_defaultchild form the second key passed with each layout
            // lookup. With several rows for this part, the first row's names are used. With
            // exactly one row, the first top-level part in 环节设置 supplies both.
            DataTable dt_name = MyMc.getDataTable("select 名称,环节名称 from 系统设置 where 环节名称='" + dr["环节名称"].ToString().Replace("'", "''") + "' order by id");
            if (dt_name.Rows.Count > 1)
            {
                str_defaultpart = dt_name.Rows[0]["环节名称"].ToString();
                str_defaultchild = dt_name.Rows[0]["名称"].ToString();
            }
            else if (dt_name.Rows.Count == 1)
            {
                // This reuses dt_name for a second query. If no top-level part exists, both names
                // stay null, and null concatenates as empty in the layout keys.
                dt_name = MyMc.getDataTable("select 名称 from 环节设置 where 子环节=false order by 序号");
                if (dt_name?.Rows.Count > 0)
                {
                    str_defaultpart = str_defaultchild = dt_name.Rows[0]["名称"].ToString();
                }
            }
            // A responder is built when either the respond flag or the hint flag is on.
            // btn_tishi_Click depends on this, because it uses respond without a null check.
            if (bool_respond || bool_tishi)
            {
                if (QuizshowRegClass.PublicRegVar.BoolNet)
                {
                    int num;
                    new MyClass().getnumsql("select count(*) from Money where 订单id=" + QuizshowRegClass.PublicRegVar.orderid + " and 名称 like 'BL抢答器%'", out num);
                }

                // The default is the 主机抢答器 type. A wired-port entry in the device list is checked
                // first and wins over the 02 port entry, and the first instance is disposed before
                // it is replaced.
                respond = new Respond(ct_timu, ct_ts, int.Parse(ID), !bool_yulan, ResponderType.主机抢答器);
                if (RespondClass.FindComboboxItems("有线抢答器通过端口", PublicVar.Frm_main.EditTeam.list_Device, out List<string> str_items))
                {
                    respond.Dispose();
                    respond = new Respond(ct_timu, ct_ts, int.Parse(ID), !bool_yulan, ResponderType.有线抢答器, str_items);
                }
                else
                {
                    if (RespondClass.FindComboboxItems("02型抢答器主机通过端口", PublicVar.Frm_main.EditTeam.list_Device, out string rePortname))
                    {
                        respond.Dispose();
                        respond = new Respond(ct_timu, ct_ts, int.Parse(ID), !bool_yulan, ResponderType.分体式抢答器, rePortname);
                    }
                }
                // Lets the responder restart the countdown through TimeBegin.
                respond.countdowndelegate += TimeBegin;
            }
            // In preview, ct_ts is filled with one line per team so the label shows sample content
            // for layout work.
            if (bool_respond && bool_yulan && respond != null)
            {
                foreach (TeamInfo item in respond.list_dbd)
                {
                    ct_ts.Str_name += item.Str_Name + "抢答犯规" + Environment.NewLine;
                }
            }
            if (bool_time && bool_respond && respond.bool_respondtime)//判断当前环节抢答器有没有设置显示答题剩余时间
            {

                btn_start.Visible = false;
            }
            // The data button needs a live screen with a responder.
            btn_data.Visible = !bool_yulan && bool_respond;
            if (bool_time)
            {
                // Modes other than 读完题目后计时 start through btn_kaishi rather than btn_start.
                if (int_timestyle == TimingMode.题目一出现计时 || int_timestyle == TimingMode.整个答题过程倒计时)
                {
                    btn_start.Visible = false;
                    btn_kaishi.Visible = true;
                }
                if (int_timestyle == TimingMode.整个答题过程倒计时)
                {
                    // The whole-process mode is preset here once. ShowData and btn_start_Click
                    // skip resetting it, so the remaining time carries across questions.
                    feng = int_time - 1;
                    miao = 10;
                    ct_time.Str_name = int_time.ToString().PadLeft(2, '0') + ":00";
                }
            }
            // The ranking button appears only on a live screen with scoring on.
            btn_result.Visible = !bool_yulan && bool_tf;
        }
        enum TimingMode
        {
            读完题目后计时,
            题目一出现计时,
            整个答题过程倒计时,
        }
        TimingMode int_timestyle = TimingMode.读完题目后计时;
        int int_time = 30;
        /// <summary>
        /// Read once per form. It gates the team score cards, device answer handling, the ranking
        /// button and MQTT messages.
        /// </summary>
        bool bool_tf = Class_Function.ReadIniBool("系统设置", "统分", "False");
        /// <summary>
        /// Placeholders that BaseForm_Load replaces with references to the live labels themselves,
        /// so ShowData passes the same objects as the format source.
        /// </summary>
        Control_Biaoqian old_ct_timu = new Control_Biaoqian();
        Control_Biaoqian old_ct_daan = new Control_Biaoqian();
        Control_Biaoqian old_ct_tihao = new Control_Biaoqian();
        Control_Biaoqian old_ct_time = new Control_Biaoqian();
        Control_Biaoqian old_ct_ts = new Control_Biaoqian();
        /// <summary>
        /// Arrow keys mirror the visible buttons: Left starts answering and/or responding, Up
        /// starts the timer, Down pauses and Right goes to the next question. Every key still
        /// passes to the base handler afterward.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Left)
            {
                if (btn_kaishi.Visible)
                {
                    btn_kaishi_Click(btn_kaishi, new EventArgs());
                }
                if (btn_respond.Visible)
                {
                    btn_respond_Click(btn_respond, new EventArgs());
                }
            }
            if (keyData == Keys.Up && btn_start.Visible)
            {
                btn_start_Click(btn_start, new EventArgs());
            }
            if (keyData == Keys.Down && btn_zt.Visible)
            {
                btn_zt_Click(btn_zt, new EventArgs());
            }
            if (keyData == Keys.Right && btn_next.Visible)
            {
                btn_next_Click(btn_next, new EventArgs());
            }
            if (keyData == Keys.Space)
            {
                TeamPressStr = "";
                if (bool_respond && respond != null)
                {
                    respond.InterInfo = null;
                }
            }
            // Needs digits in TeamPressStr and a responder that has not started responding. For
            // example, "3" selects list_dbd[2]. Numbers outside 1..Count are dropped but still
            // clear the buffer, and text that fails to parse stays.
            if (keyData == (Keys.LButton | Keys.ShiftKey | Keys.Control) && respond != null && !respond.bool_startrespond && !string.IsNullOrEmpty(TeamPressStr))//鼠标侧键2+shift+cotrol抢答.shift模拟按下空格键，ctrl在安装时对应0号按键
            {
                if (int.TryParse(TeamPressStr, out int key_num))
                {
                    if (key_num > 0 && key_num <= respond.list_dbd?.Count)
                    {
                        respond.InterInfo = respond.list_dbd[key_num - 1];
                    }
                    TeamPressStr = "";
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Digits build the team number, and a leading zero is ignored, so typing 0 then 1 gives
        /// "1". Any other key goes to the responder as an upper-case letter.
        /// </summary>
        public override void BaseForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                if (string.IsNullOrEmpty(TeamPressStr) && e.KeyChar == '0') return;
                TeamPressStr += e.KeyChar.ToString();
                return;
            }
            respond?.RespondSuccess(e.KeyChar.ToString().ToUpper());//包含小写字母a与大写字母A按下是一样
        }
        /// <summary>
        /// Invoked through respond.countdowndelegate. It does nothing unless the countdown is on.
        /// Otherwise it resets to the full time, makes sure the looping background music plays, and
        /// enables the timer while disabling start and enabling pause.
        /// </summary>
        public void TimeBegin()
        {
            if (bool_time)
            {
                feng = int_time - 1;
                miao = 10;
                ct_time.Str_name = int_time.ToString().PadLeft(2, '0') + ":00";

                // A player that is already playing is kept, so the music continues. A stopped or
                // paused one is disposed and replaced with a fresh loop of 背景.mp3.
                if (Audio == null || Audio.PlayState != PlayState.Playing)
                {
                    Audio?.Dispose();
                    Audio = new AudioPlay(new AudioModel(Application.StartupPath + "\\背景.mp3", Guid.NewGuid().ToString()));
                    Audio.IsSingleLoop = true;
                    Audio.Open();
                    Audio.Play();
                }
                timer1.Enabled = true;
                btn_start.Enabled = false;
                btn_zt.Enabled = true;
            }
        }
        /// <summary>
        /// "+" adds dou_fz and anything else subtracts it. For example, score 10 with dou_fz 5 and
        /// "-" gives 5. The new value goes to the text box, to the main window at the zero-based
        /// card index (xuhao - 1, since cards count from 1), and to the database row by id.
        /// Non-numeric text in tb_score makes double.Parse throw.
        /// </summary>
        private void control_Score1_UserControlBtnClicked(Control_Score control, string plusoradd)
        {
            double fen = (plusoradd == "+") ? double.Parse(control.tb_score.Text) + dou_fz : double.Parse(control.tb_score.Text) - dou_fz;
            control.tb_score.Text = fen.ToString();
            PublicVar.Frm_main.EditTeam.ShowScore(control.xuhao - 1, control.tb_score.Text);
            string str_sql = " update 代表队信息 set  得分=" + fen.ToString() + " where id =" + control.ID.ToString();
            MyMc.getsqlcom(str_sql);
            if (Class_Function.ReadIniBool("系统设置", "播放音乐", "False"))
            {
                AudioPlay audiotea = new AudioPlay(new AudioModel(Application.StartupPath + "\\" + (plusoradd == "+" ? "加分" : "减分") + ".wav", Guid.NewGuid().ToString()));
                audiotea.Open();
                audiotea.Play();
            }

            // Rows.Find needs a primary key on EditTeam.dt. Writing 得分 into the in-memory row lets
            // the second screen show the score at once.
            if (bool_datiqi && bool_tf && Screen.AllScreens.Length > 1)
            {
                //同步控制第二屏幕实时计分
                var find_dr = PublicVar.Frm_main.EditTeam.dt.Rows.Find(control.ID);
                if (find_dr != null)
                {
                    find_dr["得分"] = fen;
                }
            }
        }
        /// <summary>
        /// Order matters here. The base load runs first, then the part names are copied onto each
        /// label. Next come the label formats and their load-time positions, then the question
        /// query, and finally the first question is shown or the screen waits for btn_kaishi.
        /// </summary>
        protected override void BaseForm_Load(object sender, EventArgs e)
        {
            base.BaseForm_Load(sender, e);
            foreach (object cl in Controls)
            {
                if (cl.GetType().Name == "Control_Biaoqian")
                {
                    Control_Biaoqian ct = (Control_Biaoqian)cl;
                    ct.PartName = PartName;
                    ct.ChildPartName = ChildPartName;
                }
            }
            // Each label's format comes from the section "<type>"+PartName+ChildPartName, falling
            // back to the same type with str_defaultpart+str_defaultchild.
            ct_timu.Myformat = Class_Function.GetLocSizeImg("题目" + PartName + ChildPartName, "题目" + str_defaultpart + str_defaultchild, "6", ct_timu);
            ct_daan.Myformat = Class_Function.GetLocSizeImg("答案" + PartName + ChildPartName, "答案" + str_defaultpart + str_defaultchild, "7", ct_daan);
            ct_tihao.Myformat = Class_Function.GetLocSizeImg("题号" + PartName + ChildPartName, "题号" + str_defaultpart + str_defaultchild, "8", ct_tihao);
            ct_time.Myformat = Class_Function.GetLocSizeImg("时间" + PartName + ChildPartName, "时间" + str_defaultpart + str_defaultchild, "9", ct_time);
            ct_ts.Myformat = Class_Function.GetLocSizeImg("提示" + PartName + ChildPartName, "提示" + str_defaultpart + str_defaultchild, "11", ct_ts);
            // These positions are captured after the ini formats are applied. 恢复默认位置 therefore
            // restores the positions as they were at load, not the designer positions.
            point_timu = ct_timu.Location;
            point_daan = ct_daan.Location;
            point_tihao = ct_tihao.Location;
            point_time = ct_time.Location;
            point_ts = ct_ts.Location;
            // These are reference assignments, not copies, so the old_ct fields track any later
            // change to the labels.
            old_ct_daan = ct_daan;
            old_ct_tihao = ct_tihao;
            old_ct_time = ct_time;
            old_ct_timu = ct_timu;
            old_ct_ts = ct_ts;
            UploadStyle = Class_Function.ReadIniInt("系统设置", "答题模式", "0");
            bool_koufeng = Class_Function.ReadIniBool("系统设置", "是否扣分", "False");
            // Single quotes in the part names are doubled so the names stay inside the SQL string
            // literals.
            string str_check = "select ID,序号, 题目,答案,照片,音频,视频 from 题库 where 题目类型='" + PartName?.Replace("'", "''") + "'  and 分类='" + ChildPartName?.Replace("'", "''") + "' ";//这是生成题目及答案的
            if (!bool_yulan)
            {
                btn_next.Visible = !bool_choose && !bool_chou;//如果显示答题卡则“下一题”按钮不可见 抽题环节没有下一题按钮
                str_check += (bool_rand) ? " ORDER BY Rnd(ID-timer())" : "  order by 序号";//Rnd函数可以直接随机出原表出现的数据列,Timer函数是以毫秒为基础产生的，你循环一次时间至少有一毫秒
            }
            else
            {
                str_check += " order by 序号 ";
            }
            dt = MyMc.getDataTable(str_check);

            // With no questions, every panel button except back is disabled and xuhao is never
            // set. Handlers that can still run check the row count first.
            if (dt.Rows.Count <= 0)
            {
                ct_timu.Str_name = "当前选择的题目数量为0,请添加相应题目或检查环节设置是否正确！";
                foreach (Control item in panel_button.Controls)
                {
                    if (item.Name != "btn_back")
                    {
                        item.Enabled = false;
                    }
                }
                return;
            }
            panel_button.Enabled = true;
            // The jump list is filled only in preview. Item index n matches row n, which
            // cmb_timuxuhao_SelectedIndexChanged relies on.
            if (bool_yulan)
            {
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    cmb_timuxuhao.Items.Add("第" + (i + 1).ToString() + "题");
                }
            }
            // On a live screen, question 0 appears at once only without a countdown or in mode
            // 读完题目后计时. The other modes wait for btn_kaishi, which sets xuhao. Preview calls
            // ShowData with xuhao still 0.
            if (!bool_yulan)
            {
                if (!bool_time)
                {
                    xuhao = 0;
                    return;
                }
                if (int_timestyle == TimingMode.读完题目后计时)
                {
                    xuhao = 0;
                    return;
                }
            }
            else
            {
                ShowData();
            }
        }
        /// <summary>
        /// Handles answers reported through SWApi's AnswerEvent. Contains is a substring test, so
        /// the first card in listscore order whose str_biaoshi includes the id wins. A match with
        /// the trimmed 答案 of the current row clicks the name and marks the card yellow. A mismatch
        /// optionally deducts through tb_score_Click and marks it red.
        /// </summary>
        public void ProcessDel(string str_biaoshi, string str_key)
        {
            var info = listscore.Find(s => s.str_biaoshi.Contains(str_biaoshi));
            if (info == null)
                return;
            info.Str_Answer = str_key;
            if (str_key == dt.Rows[xuhao]["答案"].ToString().Trim())
            {
                // The callback can arrive off the UI thread, so the card changes are marshalled
                // through Invoke.
                if (info.Lb_Name.InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        info.Lb_Name_Click(info.Lb_Name, new EventArgs());
                        info.lab_answer.BackColor = Color.Yellow;
                    }));
                }
            }
            else
            {
                if (info.Lb_Name.InvokeRequired)
                {
                    Invoke(new Action(() =>
                    {
                        if (bool_koufeng)
                        {
                            info.tb_score_Click(info.tb_score, new EventArgs());
                        }
                        info.lab_answer.BackColor = Color.Red;
                    }));
                }
            }
        }
        /// <summary>
        /// Appends a timestamped line to the main window's device list. The hh format gives a
        /// 12-hour clock.
        /// </summary>
        public void addLog(string info)
        {
            PublicVar.Frm_main.EditTeam.list_Device.Items.Add(DateTime.Now.ToString("hh:mm:ss") + "：" + info + "\r\n");
        }
        /// <summary>
        /// Handles SunVote key events. It finds the card by KeyID with the same substring match as
        /// ProcessDel, keeps only the first answer while Str_Answer is non-empty, and marks a
        /// correct answer green and a wrong one red. Any exception is logged instead of escaping
        /// into the callback.
        /// </summary>
        void KeyEventCallBackFunction(int iBaseID, int KeyID, string keySN, int iMode, float Time, string sInfo)
        {
            try
            {
                var info = listscore.Find(s => s.str_biaoshi.Contains(KeyID.ToString()));
                if (info == null)
                    return;
                if (info.Str_Answer != null && !string.IsNullOrEmpty(info.Str_Answer))
                    return;
                info.Str_Answer = sInfo;
                if (sInfo == dt.Rows[xuhao]["答案"].ToString().Trim())
                {
                    if (info.Lb_Name.InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            info.Lb_Name_Click(info.Lb_Name, new EventArgs());
                            info.lab_answer.BackColor = Color.FromArgb(0, 255, 0);
                        }));
                    }
                }
                else
                {
                    if (info.Lb_Name.InvokeRequired)
                    {
                        Invoke(new Action(() =>
                        {
                            if (bool_koufeng)
                            {
                                info.tb_score_Click(info.tb_score, new EventArgs());
                            }
                            info.lab_answer.BackColor = Color.Red;
                        }));
                    }

                }
            }
            catch (Exception ex)
            {
                addLog(ex.Message);
            }
        }
        /// <summary>
        /// Logs base-station state: "1" and "2" map to texts, and any other value logs an empty
        /// line. Invoke is attempted only once the window handle exists.
        /// </summary>
        void ConnectEventCallBackFunction(int iBaseID, int iMode, string sInfo)
        {
            if (this.IsHandleCreated)
            {
                Invoke(new EventHandler((e, m) =>
                {
                    string str = "";
                    if (sInfo == "1") str = "基站连接正常";
                    if (sInfo == "2") str = "基站已断开连接";
                    addLog(str);
                }));
            }
        }
        /// <summary>
        /// Builds the channel log text from both codes. For example, iMode 10 with sInfo "1" gives
        /// 答题通道开启成功.
        /// </summary>
        void VoteEventCallBackFunction(int iBaseID, int iMode, string sInfo)
        {
            Invoke(new EventHandler((e, m) =>
            {
                string str = "答题通道";
                if (iMode == 10) str += "开启";
                if (iMode == 0) str += "关闭";
                if (sInfo == "1") str += "成功";
                if (sInfo == "2") str += "失败";
                addLog(str);
            }));
        }
        /// <summary>
        /// Holding the callback delegates in fields keeps them reachable for as long as the form,
        /// after they are registered with SunVote.
        /// </summary>
        SunVoteDll.ConnectEventCallbackDelegate cecd;
        SunVoteDll.VoteEventCallbackDelegate vecd;
        public SunVoteDll.KeyEventCallbackDelegate kecd;
        public SunVoteDll SunVote;
        AudioPlay Audio;//环节背景音乐
        /// <summary>
        /// Countdown state. feng holds the whole units and miao ten steps within a unit. If timer1
        /// keeps its default 100 ms Interval, feng counts seconds and miao tenths.
        /// </summary>
        public double feng, miao;
        /// <summary>
        /// Read from the ini 答题模式 key. 0 drives SunVote, 1 drives SWApi and 2 publishes MQTT
        /// messages.
        /// </summary>
        public int UploadStyle;
        public double dou_fz { get; set; }
        bool bool_koufeng;
        AudioPlay Audiomp3;
        /// <summary>
        /// Number of extra question lines revealed by btn_tishi for the current question. ShowData
        /// resets it.
        /// </summary>
        public int time_tishi;
        /// <summary>
        /// Number of answer characters revealed by btn_section for the current question. ShowData
        /// resets it.
        /// </summary>
        public int int_daan;
        FormVideo frm;
        /// <summary>
        /// Draws row xuhao. It first resets the counters and the card answer flags, then rebuilds
        /// the countdown, number, question text, answer and picture. Per-question layouts and the
        /// MQTT subject message come next, and in mode 题目一出现计时 the timer starts automatically.
        /// </summary>
        private void ShowData()
        {
            time_tishi = 0;//提示
            int_daan = 0;//查看答案
            if (dt == null) return;
            if (dt.Rows.Count <= 0) return;
            if (bool_datiqi && bool_tf && listscore != null && listscore.Count > 0)
            {
                foreach (Control_Score item in listscore)
                {
                    item.ShowAnswer = false;
                }
            }
            // The whole-process mode is skipped so its time keeps running across questions.
            if (bool_time && int_timestyle != TimingMode.整个答题过程倒计时)
            {
                feng = int_time - 1;
                miao = 10;
                ct_time.Str_name = int_time.ToString().PadLeft(2, '0') + ":00";
            }
            // An ini value of 0 numbers questions by position (row 0 shows 1). Any other value
            // shows the row's own 序号 column.
            if (Class_Function.ReadIniInt("系统设置", "题目序号", "0") == 0)
            {
                ct_tihao.Str_name = (xuhao + 1).ToString();
            }
            else
            {
                ct_tihao.Str_name = dt.Rows[xuhao]["序号"].ToString();
            }
            btn_play.Visible = !string.IsNullOrEmpty(dt.Rows[xuhao]["音频"].ToString());
            btn_shiping.Visible = !string.IsNullOrEmpty(dt.Rows[xuhao]["视频"].ToString());
            // In hint mode the responder is reset for each question.
            if (bool_tishi)
            {
                respond?.IniRespond(true);
            }
            // Unregistered copies wrap the question in a notice. In hint mode only the first
            // CRLF-separated line of the decrypted question is shown, and btn_tishi reveals the
            // rest.
            if (!QuizshowRegClass.PublicRegVar.boolreg)
            {
                if (!bool_tishi)
                {
                    ct_timu.Str_name = "您目前使用的是试用版软件，如需正式版，请购买后联系买家为您开通软件使用权限！ " + QuizshowRegClass.PublicRegVar.proinfo.strtel + EncryptStr.Decrypt(dt.Rows[xuhao]["题目"].ToString()) + "您目前使用的是试用版软件";//试用版题目问题
                }
                else
                {
                    ct_timu.Str_name = "您目前使用的是试用版软件，如需正式版，请购买后联系买家为您开通软件使用权限！ " + QuizshowRegClass.PublicRegVar.proinfo.strtel + EncryptStr.Decrypt(dt.Rows[xuhao]["题目"].ToString()).Split(new string[] { "\r\n" }, StringSplitOptions.None)[0] + "您目前使用的是试用版软件";//试用版题目问题
                }
            }
            else
            {
                if (!bool_tishi)
                {
                    ct_timu.Str_name = EncryptStr.Decrypt(dt.Rows[xuhao]["题目"].ToString());
                }
                else
                {
                    ct_timu.Str_name = EncryptStr.Decrypt(dt.Rows[xuhao]["题目"].ToString()).Split(new string[] { "\r\n" }, StringSplitOptions.None)[0];
                }
            }
            // Preview shows the answer for layout work. A live screen clears both the answer and
            // hint labels, so btn_chakan can reveal the answer again.
            if (bool_yulan)
            {
                ct_daan.Str_name = dt.Rows[xuhao]["答案"].ToString();
            }
            else
            {
                ct_daan.Str_name = "";
                ct_ts.Str_name = "";
            }

            if (dt.Rows[xuhao]["照片"] == DBNull.Value)
            {
                pic_image.Visible = false;
            }
            else
            {
                pic_image.Visible = true;
                // The stream is left open because the picture keeps reading from it.
                MemoryStream stream = new MemoryStream((Byte[])dt.Rows[xuhao]["照片"]);
                pic_image.BackgroundImage = Image.FromStream(stream);
            }
            // Mirrors the question, with "n." prefixed, and the answer to the main window while
            // MyModule.bool_start is set.
            if (MyModule.bool_start && PublicVar.Frm_main != null)
            {
                PublicVar.Frm_main.txt_timu.Text = PartName + " " + ChildPartName + "  共" + dt.Rows.Count.ToString() + "题\r\n" + (xuhao + 1).ToString() + "." + ct_timu.Str_name;
                PublicVar.Frm_main.txt_daan.Text = dt.Rows[xuhao]["答案"].ToString();
            }
            // Question 1 gets an empty id, so it uses the part-level section. Later rows use
            // "题目"+PartName+ChildPartName+id and fall back to the part-level section.
            string str_timuid = xuhao == 0 ? "" : dt.Rows[xuhao]["id"].ToString();
            ct_timu.MyLabFormat = Class_Function.GetLocSizeImg("题目" + PartName + ChildPartName + str_timuid, "题目" + PartName + ChildPartName, "6", old_ct_timu, false, str_timuid);
            ct_timu.str_timuid = str_timuid;
            ct_daan.MyLabFormat = Class_Function.GetLocSizeImg("答案" + PartName + ChildPartName + str_timuid, "答案" + PartName + ChildPartName, "7", old_ct_daan, false, str_timuid);
            ct_daan.str_timuid = str_timuid;
            // The picture's bounds come from its own per-question section, with defaults of 0, 0,
            // 135 and 174. The section name is kept in Tag.
            if (dt.Rows[xuhao]["照片"] != DBNull.Value)
            {
                pic_image.Tag = "图片" + PartName + ChildPartName + str_timuid;
                int left = Class_Function.ReadIniInt("图片" + PartName + ChildPartName + str_timuid, "left", "0");
                int top = Class_Function.ReadIniInt("图片" + PartName + ChildPartName + str_timuid, "top", "0");
                int width = Class_Function.ReadIniInt("图片" + PartName + ChildPartName + str_timuid, "width", "135");
                int height = Class_Function.ReadIniInt("图片" + PartName + ChildPartName + str_timuid, "height", "174");
                pic_image.SetBounds(left, top, width, height);
            }
            if (bool_tf && UploadStyle == 2)
            {
                Message(DataType.subject);
            }
            if (!bool_yulan)
            {
                // Mode 题目一出现计时 restarts the countdown on every question shown.
                if (bool_time && int_timestyle == TimingMode.题目一出现计时)
                {
                    btn_start_Click(btn_start, new EventArgs());
                }
            }
        }
        /// <summary>
        /// Keeps the last message type requested while PublicVar.bool_isload was false.
        /// </summary>
        public DataType dataType = DataType.unknown;
        /// <summary>
        /// Serialises the current question as JSON ({datatype, data}) and publishes it over MQTT.
        /// Preview never sends, and an unloaded listener only records the type. Errors, including a
        /// non-numeric orderid, are logged.
        /// </summary>
        public void Message(DataType thistype)
        {
            try
            {
                if (bool_yulan) return;//预览界面 直接返回，不上传答题信息
                if (!PublicVar.bool_isload)
                {
                    dataType = thistype;//记录无法启动监听服务时的信息
                    return;
                }
                // For subject messages with answer devices, t classifies the answer. " B " gives
                // 0, "ACD" gives 1, "√" gives 2 with answer 正确, "×" gives 2 with 错误, and anything
                // else gives 3. Full-width letters are accepted. Every other message keeps 3.
                int t = 3;
                string answer = dt.Rows[xuhao]["答案"].ToString();//记录答案便于统计时改变答案格式
                if (thistype == DataType.subject && bool_datiqi)
                {
                    var daan = dt.Rows[xuhao]["答案"].ToString();
                    if (Regex.Match(daan, @"^\s*[ABCDEFGHＡＢＣＤＥＦＧＨ]\s*$").Success)
                    {
                        t = 0;
                    }
                    else if (Regex.Match(daan, @"^\s*[ＡＢＣＤＥＦＧＨABCDEFGH]{2,}\s*$").Success)
                    {
                        t = 1;
                    }
                    else if (Regex.Match(daan, @"^\s*(√|正确|对)\s*$").Success)
                    {
                        t = 2;
                        answer = "正确";
                    }
                    else if (Regex.Match(daan, @"^\s*(×|X|错误|错)\s*$").Success)
                    {
                        t = 2;
                        answer = "错误";
                    }
                    else
                    {
                        t = 3;
                    }
                }
                string str = "";
                // The picture is embedded as a base64 data URL with a jpg prefix.
                if (dt.Rows[xuhao]["照片"] != DBNull.Value)
                {
                    str = "data:image/jpg;base64," + Convert.ToBase64String((byte[])dt.Rows[xuhao]["照片"]);
                }
                var mytimu = new
                {
                    num = xuhao + 1,
                    partname = PartName,
                    childpartname = ChildPartName,
                    title = ct_timu.Str_name,
                    answer,
                    id = dt.Rows[xuhao]["id"].ToString(),
                    type = t,
                    image = str
                };
                var myresult = new { datatype = thistype.ToString(), data = mytimu };
                StringBuilder json = new StringBuilder();
                JavaScriptSerializer jsonSerializer = new JavaScriptSerializer();
                jsonSerializer.Serialize(myresult, json);
                // The base topic is "quizshow" plus the order id, or 0 when unregistered. Per-team
                // topics append "/" plus the card's ID.
                int intorderid = QuizshowRegClass.PublicRegVar.boolreg ? int.Parse(QuizshowRegClass.PublicRegVar.orderid) : 0;
                // A start message goes to every team index in EditTeam.listint when that list has
                // entries, and otherwise to the base topic once.
                if (thistype == DataType.start)
                {
                    if (PublicVar.Frm_main.EditTeam.listint != null && PublicVar.Frm_main.EditTeam.listint.Count > 0) //物联网参数
                    {
                        foreach (var i in PublicVar.Frm_main.EditTeam.listint)
                        {
                            var message = new MqttApplicationMessage("quizshow" + intorderid.ToString() + "/" + listscore[i].ID.ToString(), Encoding.UTF8.GetBytes(json.ToString()), MqttQualityOfServiceLevel.ExactlyOnce, false);
                            PublicVar.Frm_main.EditTeam.mqttClient?.PublishAsync(message);
                        }
                    }
                    else
                    {
                        var message = new MqttApplicationMessage("quizshow" + intorderid.ToString(), Encoding.UTF8.GetBytes(json.ToString()), MqttQualityOfServiceLevel.ExactlyOnce, false);
                        PublicVar.Frm_main.EditTeam.mqttClient?.PublishAsync(message);
                    }

                }
                else
                {
                    // Other types go to the base topic when uploadnum equals the card count, to
                    // the first uploadnum cards' topics when it is smaller (5 cards with uploadnum
                    // 3 gives cards 0 to 2), and nowhere when it is larger.
                    if (PublicVar.uploadnum == listscore.Count)
                    {
                        var message = new MqttApplicationMessage("quizshow" + intorderid.ToString(), Encoding.UTF8.GetBytes(json.ToString()), MqttQualityOfServiceLevel.ExactlyOnce, false);
                        PublicVar.Frm_main.EditTeam.mqttClient?.PublishAsync(message);
                    }
                    else if (PublicVar.uploadnum < listscore.Count)
                    {
                        for (int i = 0; i < PublicVar.uploadnum; i++)
                        {
                            var message = new MqttApplicationMessage("quizshow" + intorderid.ToString() + "/" + listscore[i].ID.ToString(), Encoding.UTF8.GetBytes(json.ToString()), MqttQualityOfServiceLevel.ExactlyOnce, false);
                            PublicVar.Frm_main.EditTeam.mqttClient?.PublishAsync(message);
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                LogHelper.AppendLog(ex);
            }
        }
        /// <summary>
        /// Leaving the screen stops the music, re-enables the main score box and stops the timer.
        /// It also resets the countdown to the full time, clears the answer and disposes the
        /// responder before OutForm takes over.
        /// </summary>
        public void bt_back_Click(object sender, EventArgs e)
        {
            TopMost = false;
            if (Audio != null && Audio.PlayState == PlayState.Playing)
            {
                Audio.Stop();
            }
            if (PublicVar.Frm_main != null)
            {
                PublicVar.Frm_main.EditTeam.txt_score.Enabled = true;
            }
            btn_zt.Text = "暂      停";
            timer1.Enabled = false;
            feng = int_time - 1;
            miao = 10;
            ct_time.Str_name = int_time.ToString().PadLeft(2, '0') + ":00";
            ct_daan.Str_name = "";
            respond?.Dispose();
            EnterAndOutForm.OutForm(Formtype, PartName, ChildPartName);
        }
        /// <summary>
        /// The increment goes through the setter, so at the last row xuhao + 1 is clamped back and
        /// the same question redraws. The split-type responder is restarted for the new question.
        /// </summary>
        public void btn_next_Click(object sender, EventArgs e)
        {
            if (xuhao >= dt.Rows?.Count)
                return;
            btn_zt.Text = "暂      停";
            xuhao++;
            if (bool_respond && respond.respondertype == ResponderType.分体式抢答器) btn_respond_Click(sender, e);
        }

        /// <summary>
        /// Only the first click per question acts, because the answer label is then non-empty. In
        /// preview the label already holds the answer, so the click returns. Outside the
        /// whole-process mode, the timer and music stop and the player is disposed so the next
        /// start makes a new one.
        /// </summary>
        public void btn_chakan_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(ct_daan.Str_name))
            {
                return;
            }
            ct_daan.Str_name = dt.Rows[xuhao]["答案"].ToString();
            if (bool_time && int_timestyle != TimingMode.整个答题过程倒计时)
            {
                if (Audio != null && Audio.PlayState == PlayState.Playing)
                {
                    Audio.Stop();
                    Audio.Dispose();
                    Audio = null;
                }
                timer1.Enabled = false;
            }
            DealMusic.PlayMusic("答案出现.mp3");
            if (bool_respond)
            {
                respond?.StopRespond();
            }
            // Closes the answer channel for the device mode and lets each card show its answer.
            if (bool_datiqi && bool_tf)
            {
                if (UploadStyle == 0)
                {
                    SunVote.VoteStop2A(0);
                }
                if (UploadStyle == 1)
                {
                    swapi.SWHid_ReleaseCloseDevice();
                }
                foreach (Control_Score item in listscore)
                {
                    item.ShowAnswer = true;
                }
            }
            if (bool_tf && UploadStyle == 2)
            {
                Message(DataType.showanswer);
            }
        }
        /// <summary>
        /// Each tick lowers miao. Wrapping past 0 sets it to 9 and lowers feng. With int_time 30
        /// the label reads 30:00, then 29:09 down to 29:00, then 28:09, and so on. After 300 ticks
        /// showing 00:00, the next tick stops the timer.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            miao -= 1;
            if (miao == -1)
            {
                miao = 9;
                feng -= 1;
                if (feng == -1)
                {
                    // Time up plays the alarm, stops the music and closes the device answer
                    // channel, or sends a stop message in MQTT mode. The early return leaves 00:00
                    // on screen.
                    timer1.Enabled = false;
                    SoundPlayer player = new SoundPlayer(Resources.时间到);
                    player.Play();

                    if (Audio != null && Audio.PlayState == PlayState.Playing)
                    {
                        Audio.Stop();
                    }

                    if (bool_datiqi && bool_tf)
                    {
                        if (UploadStyle == 0)
                        {
                            SunVote.VoteStop2A(0);
                        }
                        if (UploadStyle == 1)
                        {
                            swapi.SWHid_ReleaseCloseDevice();
                        }
                        if (UploadStyle == 2)
                        {
                            Message(DataType.stop);
                        }
                    }
                    return;
                }
            }
            // For example, feng 5 and miao 3 give "05:03".
            ct_time.Str_name = feng.ToString().PadLeft(2, '0') + ":" + miao.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Opens the answer channel for the device mode. An SWApi open failure is only shown to the
        /// operator, and the timer still starts.
        /// </summary>
        public void btn_start_Click(object sender, EventArgs e)
        {
            if (bool_datiqi && bool_tf)
            {
                if (UploadStyle == 0)
                {
                    SunVote.VoteStart2A(0, 10, "1,0,0,0,10,10");
                }
                if (UploadStyle == 1)
                {
                    var state = swapi.OpenDevice();
                    if (state != SWApi.BaseState.正常)
                        Frm_msg.show("提示！", state.ToString());
                }
                if (UploadStyle == 2)
                {
                    Message(DataType.start);
                }
            }
            // Restarting resets to the full time except in the whole-process mode, which keeps
            // counting down.
            if (bool_time && int_timestyle != TimingMode.整个答题过程倒计时)
            {
                feng = int_time - 1;
                miao = 10;
                ct_time.Str_name = int_time.ToString().PadLeft(2, '0') + ":00";
            }

            if (Audio == null || Audio.PlayState != PlayState.Playing)
            {
                Audio?.Dispose();
                Audio = new AudioPlay(new AudioModel(Application.StartupPath + "\\背景.mp3", Guid.NewGuid().ToString()));
                Audio.IsSingleLoop = true;
                Audio.Open();
                Audio.Play();
            }
            timer1.Enabled = true;
            btn_zt.Text = "暂      停";
        }
        /// <summary>
        /// The button text is the pause state. Comparisons need the exact spaced text, and other
        /// handlers reset it to 暂停.
        /// </summary>
        public void btn_zt_Click(object sender, EventArgs e)
        {
            if (btn_zt.Text == "暂      停")
            {
                btn_zt.Text = "继      续";
                timer1.Enabled = false;
                if (Audio != null && Audio.PlayState == PlayState.Playing)
                {
                    Audio.Pause();
                }
            }
            else
            {
                btn_zt.Text = "暂      停";
                timer1.Enabled = true;
                if (Audio != null && Audio.PlayState == PlayState.Pause)
                {
                    Audio.Play();
                }
            }
        }

        private void 答案字最多的题目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MaxTitleOrAnswer("答案");
        }

        private void 题目字最多的题目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MaxTitleOrAnswer("题目");
        }

        /// <summary>
        /// Reloads dt with all of the part's questions sorted by the length of the given column,
        /// longest first, and redraws from the first row so the layout can be checked against the
        /// longest text. Later navigation follows this order.
        /// </summary>
        private void MaxTitleOrAnswer(string titleOranswer)
        {
            string str_check = " select  * ,len(" + titleOranswer + ") as 字数 from 题库 where 题目类型='" + PartName?.Replace("'", "''") + "'  and 分类='" + ChildPartName?.Replace("'", "''") + "' order by len(" + titleOranswer + ") desc";
            dt = MyMc.getDataTable(str_check);
            if (dt.Rows.Count <= 0)
            {
                ct_timu.Str_name = "当前选择的题目数量为0,请添加相应题目或检查环节设置是否正确！";
                btn_chakan.Enabled = false;
                btn_next.Enabled = false;
                return;
            }
            xuhao = 0;
        }

        /// <summary>
        /// Close runs first. The music is stopped afterward.
        /// </summary>
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
            if (Audio != null && Audio.PlayState == PlayState.Playing)
            {
                Audio.Stop();
            }
        }

        /// <summary>
        /// Picks the responder type from the detected devices, with the 02 port overriding the 01
        /// host when both are present. It then starts responding with the current question text and
        /// logs the result.
        /// </summary>
        public void btn_respond_Click(object sender, EventArgs e)
        {
            SetCap.SetCapsLock(true);
            if (PublicVar.Frm_main.EditTeam.CheckDevice("1A86", "E010", "01型抢答器主机"))
            {
                respond.respondertype = ResponderType.主机抢答器;
            }
            if (RespondClass.FindComboboxItems("02型抢答器主机通过端口", PublicVar.Frm_main.EditTeam.list_Device, out string rePortname))
            {
                respond.PortName = rePortname;
                respond.respondertype = ResponderType.分体式抢答器;
            }
            addLog(respond.StartRespond(ct_timu.Str_name));
        }

        /// <summary>
        /// Cards 2..n are placed in a row from card 1, each overlapping the last by 5 px. With left
        /// 100 and width 128, card 2 lands at 223 and card 3 at 346. A card past the form's width
        /// is pinned to Width - width and counted. Each card's position is written to left{i} and
        /// top{i}, and card 1 is not moved.
        /// </summary>
        private void 分数标签水平对齐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int left = listscore[0].Location.X;
            int top = listscore[0].Location.Y;
            int width = listscore[0].Width;
            int int_right = 0;
            for (int i = 2; i <= listscore.Count; i++)
            {
                int left2 = left + (width - 5) * (i - 1);
                if (left2 > Width)
                {
                    left2 = Width - width;
                    int_right++;
                }
                if (left2 < 0)
                {
                    left2 = 0;
                }
                Point p = new Point(left2, top);
                listscore[i - 1].Location = p;
                Class_Function.WriteIni(PartName + ChildPartName + "代表队", "left" + i.ToString(), p.X.ToString());
                Class_Function.WriteIni(PartName + ChildPartName + "代表队", "top" + i.ToString(), p.Y.ToString());
            }
            if (int_right > 0)
            {
                Frm_msg.show("提示！", "有" + int_right.ToString() + "个分数标签处于界面最右边", 1);
            }
        }

        /// <summary>
        /// Same as the horizontal version, with a step of height - 12. With top 100 and height 86,
        /// card 2 lands at 174 and card 3 at 248.
        /// </summary>
        private void 分数标签垂直对齐ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int left = listscore[0].Location.X;
            int top = listscore[0].Location.Y;
            int height = listscore[0].Height;
            int int_bottom = 0;
            for (int i = 2; i <= listscore.Count; i++)
            {
                int top2 = top + (height - 12) * (i - 1);
                if (top2 > Height)
                {
                    top2 = Height - height;
                    int_bottom++;
                }
                if (top2 < 0)
                {
                    top2 = 0;
                }
                Point p = new Point(left, top2);
                listscore[i - 1].Location = p;
                Class_Function.WriteIni(PartName + ChildPartName + "代表队", "left" + i.ToString(), p.X.ToString());
                Class_Function.WriteIni(PartName + ChildPartName + "代表队", "top" + i.ToString(), p.Y.ToString());
            }
            if (int_bottom > 0)
            {
                Frm_msg.show("提示！", "有" + int_bottom.ToString() + "个分数标签处于界面最下边", 1);
            }
        }

        /// <summary>
        /// The first click starts from question 0. In the whole-process mode it relabels the button
        /// 重新答题, and in mode 题目一出现计时 it disables the button. A restart click resets the countdown
        /// itself, because btn_start_Click skips that reset in the whole-process mode.
        /// </summary>
        public void btn_kaishi_Click(object sender, EventArgs e)
        {
            if (btn_kaishi.Text == "开始答题")
            {
                if (bool_time && int_timestyle == TimingMode.整个答题过程倒计时)
                {
                    btn_kaishi.Text = "重新答题";
                }
                if (bool_time && int_timestyle == TimingMode.题目一出现计时)
                {
                    btn_kaishi.Enabled = false;
                }
                xuhao = 0;
                btn_start_Click(sender, e);
                return;
            }
            if (btn_kaishi.Text == "重新答题")
            {
                feng = int_time - 1;
                miao = 10;
                ct_time.Str_name = int_time.ToString().PadLeft(2, '0') + ":00";
                xuhao = 0;
                btn_start_Click(sender, e);
            }
        }

        /// <summary>
        /// On each activation of a live scoring screen, the card scores are reloaded from the
        /// database by position. This is skipped when there are fewer cards than shown teams. In
        /// SunVote mode a new SunVote instance is created and connected each time.
        /// </summary>
        private void Frm_Title_Activated(object sender, EventArgs e)
        {
            if (bool_tf && !bool_yulan)
            {
                var dt_team = MyMc.getDataTable("select * from 代表队信息 where 是否显示=true order by id");
                if (this.listscore == null || this.listscore.Count < dt_team.Rows.Count)
                {
                    return;
                }
                for (int i = 0; i < dt_team.Rows.Count; i++)
                {
                    listscore[i].tb_score.Text = dt_team.Rows[i]["得分"].ToString();
                }

                if (bool_datiqi && UploadStyle == 0)
                {
                    try
                    {
                        SunVote = SunVoteDll.Is64Exe() ? new SunVoteDll64() : new SunVoteDll();
                        SunVote.LicenseA(1);
                        SunVote.SetLogOnA(0);
                        cecd = new SunVoteDll.ConnectEventCallbackDelegate(ConnectEventCallBackFunction);
                        vecd = new SunVoteDll.VoteEventCallbackDelegate(VoteEventCallBackFunction);
                        kecd = new SunVoteDll.KeyEventCallbackDelegate(KeyEventCallBackFunction);
                        SunVote.SetConnectEventCallBackA(cecd);
                        SunVote.SetVoteEventCallBackA(vecd);
                        SunVote.SetKeyEventCallBackA(kecd);
                        SunVote.ConnectA(1, "");
                    }
                    catch (Exception ex)
                    {
                        addLog(ex.Message);
                    }
                }
            }
        }

        private void 更换背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetImage();
        }

        private void 重置背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetNullImage();
        }

        /// <summary>
        /// The button text holds the state. Files are looked up under 音乐 beside the executable, and
        /// a missing file is reported without changing the text.
        /// </summary>
        public void btn_play_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count <= 0)
                return;
            if (btn_play.Text == "播放音频")
            {
                if (string.IsNullOrEmpty(dt.Rows[xuhao]["音频"].ToString()))
                {
                    return;
                }
                if (!File.Exists(Application.StartupPath + "\\音乐\\" + dt.Rows[xuhao]["音频"].ToString()))
                {
                    Frm_msg.show("提示！", "您选择的文件不存在！");
                    return;
                }
                Audiomp3 = new AudioPlay(new AudioModel(Application.StartupPath + "\\音乐\\" + dt.Rows[xuhao]["音频"].ToString(), Guid.NewGuid().ToString()));
                Audiomp3.Open();
                Audiomp3.Play();
                btn_play.Text = "停止播放";
            }
            else
            {
                if (Audiomp3 != null && Audiomp3.PlayState == PlayState.Playing)
                {
                    Audiomp3.Stop();
                }
                btn_play.Text = "播放音频";
            }
        }

        public void btn_tishi_Click(object sender, EventArgs e)
        {
            time_tishi += 1;
            var lines = EncryptStr.Decrypt(dt.Rows[xuhao]["题目"].ToString()).Split(new string[] { "\r\n" }, StringSplitOptions.None);
            if (lines.Length <= time_tishi)
            {
                return;
            }
            ct_timu.Str_name = "";
            for (int i = 0; i <= time_tishi; i++)
            {
                ct_timu.Str_name += lines[i] + Environment.NewLine;
            }
            if (bool_tf && UploadStyle == 2)
            {
                Message(DataType.subject);
            }
            TeamInfo team = respond.list_dbd.Find(s => s.respondState == RespondState.正常);
            if (team != null)
            {
                team.respondState = RespondState.开始抢答;
            }

            addLog(respond.StartRespond(false));
        }

        /// <summary>
        /// Mirrors btn_next_Click. It returns at question 0 and restarts the split-type responder
        /// after moving back.
        /// </summary>
        public void btn_up_Click(object sender, EventArgs e)
        {
            if (xuhao <= 0)
                return;
            btn_zt.Text = "暂      停";

            xuhao--;
            if (bool_respond && respond.respondertype == ResponderType.分体式抢答器) btn_respond_Click(sender, e);
        }

        /// <summary>
        /// The previous button appears only together with the next button.
        /// </summary>
        private void btn_next_VisibleChanged(object sender, EventArgs e)
        {
            btn_up.Visible = btn_next.Visible;
        }

        /// <summary>
        /// Reveals the answer one character at a time. For "ABCD" the clicks show A, AB and ABC,
        /// and further clicks change nothing.
        /// </summary>
        private void btn_section_Click(object sender, EventArgs e)
        {
            int_daan++;
            string daan = dt.Rows[xuhao]["答案"].ToString();
            if (int_daan > daan.Length - 1)
            {
                return;
            }
            ct_daan.Str_name = daan.Substring(0, int_daan);
        }

        private void btn_result_Click(object sender, EventArgs e)
        {
            EnterAndOutForm.FindForm(FormType.显示排名);
        }

        /// <summary>
        /// Opens the question video from 视频 beside the executable in a FormVideo that covers the
        /// form's position and size. The button text toggles between play and stop, and errors are
        /// shown to the operator.
        /// </summary>
        public void btn_shiping_Click(object sender, EventArgs e)
        {
            try
            {
                if (dt == null || dt.Rows.Count <= 0) return;
                if (string.IsNullOrEmpty(dt.Rows[xuhao]["视频"].ToString()))
                {
                    return;
                }
                if (!File.Exists(Application.StartupPath + "\\视频\\" + dt.Rows[xuhao]["视频"].ToString()))
                {
                    Frm_msg.show("提示！", "您选择的文件不存在！");
                    return;
                }
                if (btn_shiping.Text == "播放视频")
                {
                    btn_shiping.Text = "停止视频";
                    frm = new FormVideo();
                    frm.Location = Location;
                    frm.Size = Size;
                    frm.Ini(Application.StartupPath + "\\视频\\" + dt.Rows[xuhao]["视频"].ToString());
                    frm.Show();
                }
                else
                {
                    btn_shiping.Text = "播放视频";
                    frm?.Close();
                }
            }
            catch (Exception ex)
            {
                Frm_msg.show("提示！", ex.Message);
            }
        }

        /// <summary>
        /// Reapplies the saved team card layout and renumbers the cards from 1. The default
        /// position for card i is x = 103 + 118 * i, top 100, when neither the part section nor the
        /// fallback section has a value.
        /// </summary>
        private void 刷新界面ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bool_tf)
            {
                LocSizeImg teamFormat = Class_Function.GetLocSizeImg(PartName + ChildPartName + "代表队", str_defaultpart + str_defaultchild + "代表队", "19", new Size(128, 86));
                LocSizeImg nameFormat = Class_Function.GetLocSizeImg("代表队名称", "12", new Size(128, 32), Color.Black, Color.LightGray);
                LocSizeImg scoreFormat = Class_Function.GetLocSizeImg("代表队分数", "19", new Size(128, 30), Color.Black, Color.White);
                LocSizeImg answerFormat = Class_Function.GetLocSizeImg("代表队答案", "99", new Size(128, 30), Color.Black, Color.White);
                for (int i = 0; i < listscore.Count; i++)
                {
                    listscore[i].xuhao = i + 1;
                    int x = 103 + 118 * i;
                    int left = Class_Function.ReadIniInt(PartName + ChildPartName + "代表队", "left" + (i + 1).ToString(), str_defaultpart + str_defaultchild + "代表队", x);
                    int top = Class_Function.ReadIniInt(PartName + ChildPartName + "代表队", "top" + (i + 1).ToString(), str_defaultpart + str_defaultchild + "代表队", 100);
                    teamFormat.loc = new Point(left, top);
                    listscore[i].FormatFont(teamFormat, nameFormat, scoreFormat, answerFormat);

                }
            }

        }

        /// <summary>
        /// Writes the load-time positions of the five labels back to their ini sections, then
        /// rebuilds the team cards.
        /// </summary>
        private void 恢复默认位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ct_timu.Location = point_timu;
            Class_Function.WriteIni("题目" + PartName + ChildPartName, "left", point_timu.X.ToString());
            Class_Function.WriteIni("题目" + PartName + ChildPartName, "top", point_timu.Y.ToString());
            ct_daan.Location = point_daan;
            Class_Function.WriteIni("答案" + PartName + ChildPartName, "left", point_daan.X.ToString());
            Class_Function.WriteIni("答案" + PartName + ChildPartName, "top", point_daan.Y.ToString());
            ct_tihao.Location = point_tihao;
            Class_Function.WriteIni("题号" + PartName + ChildPartName, "left", point_tihao.X.ToString());
            Class_Function.WriteIni("题号" + PartName + ChildPartName, "top", point_tihao.Y.ToString());
            ct_time.Location = point_time;
            Class_Function.WriteIni("时间" + PartName + ChildPartName, "left", point_time.X.ToString());
            Class_Function.WriteIni("时间" + PartName + ChildPartName, "top", point_time.Y.ToString());
            ct_ts.Location = point_ts;
            Class_Function.WriteIni("提示" + PartName + ChildPartName, "left", point_ts.X.ToString());
            Class_Function.WriteIni("提示" + PartName + ChildPartName, "top", point_ts.Y.ToString());
            // Erasing the team section lets the refresh fall back to the str_defaultpart +
            // str_defaultchild section or the defaults.
            Class_Function.EraseSection(PartName + ChildPartName + "代表队");
            刷新界面ToolStripMenuItem_Click(sender, e);
        }
        public Point point_timu, point_daan, point_tihao, point_time, point_ts;
        /// <summary>
        /// Returns true at or past the last row. As a side effect it also stops the music and the
        /// timer.
        /// </summary>
        public bool BoolLast()
        {
            if (xuhao >= dt.Rows.Count - 1)
            {
                if (Audio != null && Audio.PlayState == PlayState.Playing)
                {
                    Audio.Stop();
                }
                timer1.Enabled = false;
                return true;
            }
            return false;
        }
        /// <summary>
        /// Acts only when a 显示抢答数据 form is already open. It shows that form's tips, passes the
        /// current respond number and brings the form forward.
        /// </summary>
        public void btn_data_Click(object sender, EventArgs e)
        {
            BaseForm frm_data = EnterAndOutForm.baseForms.Find(s => s.Formtype == FormType.显示抢答数据);
            if (frm_data != null)
            {
                EnterAndOutForm.ShowTipsEvent?.Invoke(frm_data, frm_data.OperationTips);
                (frm_data as Frm_Data).respondid = respond.RespondNum;
                frm_data.Activate();
            }
        }

        private void 题目ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ct_timu.Focus();
        }

        private void 答案ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ct_daan.Focus();
        }

        private void 题目序号ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ct_tihao.Focus();
        }

        private void 倒计时ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ct_time.Focus();
        }

        private void 抢答提示ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ct_ts.Focus();
        }

        /// <summary>
        /// Card 1 gets focus, and the click is skipped when there are no cards.
        /// </summary>
        private void 分数标签ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listscore != null && listscore.Count > 0)
            {
                listscore[0].Focus();
            }
        }

        /// <summary>
        /// In preview the picture becomes draggable. With scoring on, one card is built per shown
        /// team, its saved position is clamped to the form and it is added behind the labels. The
        /// device for the answer mode is then opened.
        /// </summary>
        private void Frm_Title_Load(object sender, EventArgs e)
        {
            SuspendLayout();
            if (bool_yulan)
            {
                Class_Move cm = new Class_Move(this);
                pic_image.MouseDown += cm.MyMouseDown;
                pic_image.MouseLeave += cm.MyMouseLeave;
                pic_image.MouseMove += cm.MyMouseMove;
            }
            if (bool_tf)
            {
                if (bool_yulan)
                {
                    刷新界面ToolStripMenuItem.Visible = true;
                    分数标签水平对齐ToolStripMenuItem.Visible = true;
                    分数标签垂直对齐ToolStripMenuItem.Visible = true;
                    分数标签水平居中ToolStripMenuItem.Visible = true;
                    分数标签垂直居中ToolStripMenuItem.Visible = true;
                }
                LocSizeImg teamFormat = Class_Function.GetLocSizeImg(PartName + ChildPartName + "代表队", str_defaultpart + str_defaultchild + "代表队", "20", new Size(128, 86));
                LocSizeImg nameFormat = Class_Function.GetLocSizeImg("代表队名称", "12", new Size(128, 32), Color.Black, Color.LightGray);
                LocSizeImg scoreFormat = Class_Function.GetLocSizeImg("代表队分数", "19", new Size(128, 30), Color.Black, Color.White);
                LocSizeImg answerFormat = Class_Function.GetLocSizeImg("代表队答案", "99", new Size(128, 30), Color.Black, Color.White);
                listscore = new List<Control_Score>();
                var dt_team = MyMc.getDataTable("select * from 代表队信息 where 是否显示=true order by id");
                // Suspends nest. This inner pair wraps card creation, and the outer
                // ResumeLayout(true) at the end performs the pending layout.
                SuspendLayout();
                for (int i = 0; i < dt_team.Rows.Count; i++)
                {
                    int x = 103 + 118 * i;
                    int left = Class_Function.ReadIniInt(PartName + ChildPartName + "代表队", "left" + (i + 1).ToString(), str_defaultpart + str_defaultchild + "代表队", x);
                    int top = Class_Function.ReadIniInt(PartName + ChildPartName + "代表队", "top" + (i + 1).ToString(), str_defaultpart + str_defaultchild + "代表队", 100);
                    var control_score = new Control_Score(dt_team.Rows[i], i + 1);
                    control_score.StrSign = PartName + ChildPartName + "代表队";
                    control_score.pl_answer.Visible = bool_datiqi;
                    if (bool_datiqi && bool_yulan)
                    {
                        control_score.lab_answer.Text = "A";
                    }
                    control_score.UserControlBtnClicked += control_Score1_UserControlBtnClicked;
                    // A saved position beyond the form is pulled back by the card size, and a
                    // negative one becomes 0. With Width 1386, a left of 1500 becomes 1386 minus
                    // the card width.
                    if (left > Width)
                    {
                        left = Width - teamFormat.size.Width;
                    }
                    if (left < 0)
                    {
                        left = 0;
                    }
                    if (top > Height)
                    {
                        top = Height - teamFormat.size.Height;
                    }
                    if (top < 0)
                    {
                        top = 0;
                    }
                    teamFormat.loc = new Point(left, top);
                    control_score.FormatFont(teamFormat, nameFormat, scoreFormat, answerFormat);
                    listscore.Add(control_score);
                    Controls.Add(control_score);
                    // Sending each card to the back keeps the question labels drawn above the
                    // cards.
                    control_score.SendToBack();
                }
                ResumeLayout(false);
                // In preview the toolbar gets the same card list.
                if (bool_yulan) MyModule.toolbar.listscore = listscore;
            }

            if (bool_datiqi && bool_tf)
            {
                try
                {
                    if (UploadStyle == 0)
                    {
                        SunVote = SunVoteDll.Is64Exe() ? new SunVoteDll64() : new SunVoteDll();
                        SunVote.LicenseA(1);
                        SunVote.SetLogOnA(0);
                        cecd = new SunVoteDll.ConnectEventCallbackDelegate(ConnectEventCallBackFunction);
                        vecd = new SunVoteDll.VoteEventCallbackDelegate(VoteEventCallBackFunction);
                        kecd = new SunVoteDll.KeyEventCallbackDelegate(KeyEventCallBackFunction);
                        SunVote.SetConnectEventCallBackA(cecd);
                        SunVote.SetVoteEventCallBackA(vecd);
                        SunVote.SetKeyEventCallBackA(kecd);
                        SunVote.ConnectA(1, "");
                    }
                    if (UploadStyle == 1)
                    {
                        // Answers from SWApi flow to ProcessDel.
                        swapi = new SWApi(SWApi.DeviceType.阿尔法Ⅳ代, SWApi.DataType.选项)
                        {
                            AnswerEvent = new Action<string, string>((str_biaoshi, str_key) =>
                            {
                                this.ProcessDel(str_biaoshi, str_key);
                            }),
                        };
                    }
                }
                catch (Exception ex)
                {
                    addLog(ex.Message);
                }

            }

            ResumeLayout(true);
        }

        /// <summary>
        /// Moves the picture to the form's corner without saving the new position to the ini file.
        /// </summary>
        private void 恢复图片位置ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            pic_image.Location = new Point(0, 0);
        }

        /// <summary>
        /// The selected item's index is the row index. A cleared selection (-1) is ignored.
        /// </summary>
        private void cmb_timuxuhao_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cmb_timuxuhao.SelectedIndex < 0)
                return;
            xuhao = cmb_timuxuhao.SelectedIndex;
        }

        /// <summary>
        /// Lines the cards up, measures the span from the first card's left edge to the last card's
        /// right edge, and moves card 1 so the span is centred. With Width 1386 and a span of 600,
        /// left becomes 393. It saves left1 and aligns again so the other cards follow.
        /// </summary>
        private void 分数标签水平居中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listscore != null && listscore.Count > 0)
            {
                分数标签水平对齐ToolStripMenuItem_Click(sender, e);
                int width = listscore[listscore.Count - 1].Location.X + listscore[listscore.Count - 1].Width - listscore[0].Location.X;
                int left = (Width - width) / 2;
                listscore[0].Location = new Point(left, listscore[0].Location.Y);
                Class_Function.WriteIni(PartName + ChildPartName + "代表队", "left1", left.ToString());
                分数标签水平对齐ToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// The vertical version of centring. It uses top1 and the span from the first card's top to
        /// the last card's bottom.
        /// </summary>
        private void 分数标签垂直居中ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (listscore != null && listscore.Count > 0)
            {
                分数标签垂直对齐ToolStripMenuItem_Click(sender, e);
                int height = listscore[listscore.Count - 1].Location.Y + listscore[listscore.Count - 1].Height - listscore[0].Location.Y;
                int top = (Height - height) / 2;
                listscore[0].Location = new Point(listscore[0].Location.X, top);
                Class_Function.WriteIni(PartName + ChildPartName + "代表队", "top1", top.ToString());
                分数标签垂直对齐ToolStripMenuItem_Click(sender, e);
            }
        }

        /// <summary>
        /// Releases the responder when the form closes.
        /// </summary>
        private void Frm_Title_FormClosed(object sender, FormClosedEventArgs e)
        {
            respond?.Dispose();
        }
        /// <summary>
        /// Passes both arguments straight to ProcessDel.
        /// </summary>
        void AnswerEventCallBackFunction(string str_biaoshi, string str_key)
        {
            this.ProcessDel(str_biaoshi, str_key);
        }
    }
}
