/*
 * Draws a question number at random from the question bank rows that match this form's PartName
 * and ChildPartName, then opens the question form on that number. The pool is loaded once in
 * BaseForm_Load as a DataTable of 序号 values, each with a 是否选择 flag set to 'False'. Start-draw
 * turns on timer1, which keeps showing a random 序号 on control_Biaoqian1, and plays background
 * music. Stop halts the timer and the music and enables start-answer. Start-answer takes the
 * number left on the label, removes it from the pool and passes it to the question form, so later
 * draws can't repeat it. Space starts or stops the draw and Enter starts answering.
 */
using MyProject;
using System;
using System.Linq;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using System.Threading;

using System.Runtime.InteropServices;

using System.Media;

using MyWinForm;
using MyWinformControl;
using MQTTnet;
using MQTTnet.Core;
using MQTTnet.Core.Client;
using MQTTnet.Core.Protocol;
using System.Collections.Concurrent;

namespace KnowledgeContest
{
    public partial class Frm_TitleChou : BaseForm
    {
        DataTable dt;
        DataClass.AudioPlay Audio;
        private Paway.Windows.Forms.QQButton btn_stop;
        private Paway.Windows.Forms.QQButton btn_kaishi;
        private System.Windows.Forms.Timer timer1;
        private Paway.Windows.Forms.QQButton btn_start;
        private ToolStripMenuItem 更换背景图片ToolStripMenuItem;
        private ToolStripMenuItem 重置背景图片ToolStripMenuItem;
        private Paway.Windows.Forms.QQButton btn_back;
        public System.Windows.Forms.FlowLayoutPanel panel_button;

        public Frm_TitleChou()
        {
            InitializeComponent();
        }

        //预览构造函数
        public Frm_TitleChou(MyWinForm.FormType formType, bool preview, Point point, string partname, string childpartname)
            : base(formType, preview, point, partname, childpartname)
        {
            InitializeComponent();
            control_Biaoqian1.PartName = partname;
            control_Biaoqian1.ChildPartName = childpartname;

            if (preview)
            {
                btn_start.Visible = false;
                btn_back.Visible = false;
            }
        }

        private static string SqlText(string value)
        {
            // Doubles each single quote so the value can sit inside a quoted SQL literal, for
            // example a'b becomes a''b; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        protected override void BaseForm_Load(object sender, EventArgs e)
        {
            base.BaseForm_Load(sender, e);
            // The layout and image are looked up under the key PartName + ChildPartName +
            // controlType.
            control_Biaoqian1.Myformat = Class_Function.GetLocSizeImg(PartName + ChildPartName + controlType.ToString(), "抽题", BtnImageId, control_Biaoqian1);
            // 是否选择 is a string column holding 'False' for every row, and btn_start_Click later
            // compares it as text.
            dt = MyMc.getDataTable("select 序号,'False' as 是否选择 from 题库 where 题目类型='" + SqlText(PartName) + "' and 分类='" + SqlText(ChildPartName) + "'");
        }

        private void 更换背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.SetImage();
        }

        private void 重置背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            base.SetNullImage();
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Audio != null && Audio.PlayState == DataClass.PlayState.Playing)
            {
                Audio.Stop();
            }
            this.Close();
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            Random r = new Random();
            // Next excludes its upper bound, so with 5 rows num is 0 to 4; the timer is only
            // started after btn_kaishi_Click has checked that the pool is not empty.
            int num = r.Next(0, dt.Rows.Count);
            control_Biaoqian1.Str_name = dt.Rows[num]["序号"].ToString();
        }


        public void btn_kaishi_Click(object sender, EventArgs e)
        {
            // With an empty pool nothing changes: the timer stays off and every button keeps its
            // state.
            if (dt.Rows.Count <= 0) { return; }
            // While numbers roll, only stop stays enabled, so the shown number can't be taken or
            // the form left mid-draw.
            btn_kaishi.Enabled = false;
            btn_stop.Enabled = true;
            btn_start.Enabled = false;
            btn_back.Enabled = false;
            timer1.Enabled = true;
            btn_close.Enabled = false;

            // Each draw opens a new player on the background music file and releases the one
            // before; stop, back and close stop it only while it is playing.
            Audio?.Dispose();
            Audio = new DataClass.AudioPlay(new DataClass.AudioModel(Application.StartupPath + "\\背景音乐.mp3", Guid.NewGuid().ToString(), null));
            Audio.Open();
            Audio.Play();
        }

        public void btn_stop_Click(object sender, EventArgs e)
        {
            if (dt.Rows.Count <= 0) { return; }
            timer1.Enabled = false;
            btn_kaishi.Enabled = true;
            btn_stop.Enabled = false;
            btn_back.Enabled = true;
            btn_start.Enabled = true;
            btn_close.Enabled = true;


            if (Audio != null && Audio.PlayState == DataClass.PlayState.Playing)
            {
                Audio.Stop();
            }
        }

        public void btn_start_Click(object sender, EventArgs e)
        {
            // Returns at once when bool_yulan is set.
            if (bool_yulan) { return; }

            if (dt.Rows.Count <= 0) { return; }
            int result;

            // Str_name holds the last number the timer showed; if it is not an integer, such as
            // the empty text the label starts with, nothing happens.
            if (int.TryParse(control_Biaoqian1.Str_name, out result))
            {
                DataRow[] drawn = dt.Select("序号 ='" + result + "'");
                if (drawn.Length == 0)
                {
                    return;
                }

                drawn[0]["是否选择"] = "True";

                // Rows taken by earlier draws are already gone from the pool, so this is every row
                // except the one just drawn; for a pool of 3, 7 and 9 with 7 drawn, 3 and 9
                // remain.
                DataRow[] rest = dt.Select("是否选择 ='False'");

                // Clone copies only the schema; the rows not yet drawn are then imported into it.
                // When the drawn row was the last one left, the pool is left empty.
                dt = dt.Clone();

                foreach (DataRow row in rest)
                {
                    dt.ImportRow(row);
                }

                EnterAndOutForm.EnterForm(Formtype, PartName, ChildPartName);

                // The question form's xuhao is set one below the drawn 序号, so 序号 7 gives 6.
                if (EnterAndOutForm.TitleForm != null)
                {
                    (EnterAndOutForm.TitleForm as Frm_Title).xuhao = result - 1;
                }
            }
        }


        public override void BaseForm_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Returns after starting the draw, because btn_kaishi_Click enables stop and the same
            // Space press would otherwise stop the draw at once.
            if (e.KeyChar == ' ' && btn_kaishi.Enabled)
            {
                btn_kaishi_Click(btn_kaishi, new EventArgs());
                return;
            }
            if (e.KeyChar == ' ' && btn_stop.Enabled)
            {
                btn_stop_Click(btn_stop, new EventArgs());
            }
            // Enter only acts after a draw has been stopped, since only btn_stop_Click enables
            // btn_start.
            if (e.KeyChar == '\r' && btn_start.Enabled)
            {
                btn_start_Click(btn_start, new EventArgs());
            }
        }

        private void btn_back_Click_1(object sender, EventArgs e)
        {
            // Stops the music before the base handler leaves the form.
            if (Audio != null && Audio.PlayState == DataClass.PlayState.Playing)
            {
                Audio.Stop();
            }
            base.btn_back_Click(sender, e);
        }




    }
}
