/*
 * Builds a score panel from three docked parts: a name bar on top, an answer strip at the bottom
 * and a score label filling the middle. Clicks on the name or the score raise
 * UserControlBtnClicked with the panel and a sign. FormatFont restyles all parts from four
 * LocSizeImg values.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace MyWinformControl
{
    /// <summary>
    /// 一个代表队的分数面板：名称（单击加分）、分数（单击减分）、答题器答案
    /// </summary>
    public class Control_Score : UserControl
    {
        public delegate void BtnClickHandle(Control_Score control, string plusoradd);
        /// <summary>
        /// 单击名称为"+"，单击分数为"-"
        /// </summary>
        public event BtnClickHandle UserControlBtnClicked;

        public Label Lb_Name;
        public Label tb_score;
        public Panel pl_answer;
        public Label lab_answer;

        public Control_Score()
        {
            lab_answer = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            pl_answer = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            pl_answer.Controls.Add(lab_answer);
            tb_score = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Text = "0" };
            Lb_Name = new Label { Dock = DockStyle.Top, Height = 32, TextAlign = ContentAlignment.MiddleCenter };
            // The fill label is added first, so WinForms lays out the top and bottom bars before
            // it and gives it only the space they leave.
            Controls.Add(tb_score);
            Controls.Add(pl_answer);
            Controls.Add(Lb_Name);
            BackgroundImageLayout = ImageLayout.Stretch;
            // The default height of 86, minus the 32 name bar and the 30 answer strip, leaves 24
            // for the score.
            Size = new Size(128, 86);
            Lb_Name.Click += Lb_Name_Click;
            tb_score.Click += tb_score_Click;
        }

        public Control_Score(DataRow row, int xuhao) : this()
        {
            Lb_Name.Text = row["名称"].ToString();
            tb_score.Text = row["得分"].ToString();
            // The row must have 名称, 得分, id and 答题器编号 columns; a non-integer id makes int.Parse
            // throw.
            ID = int.Parse(row["id"].ToString());
            str_biaoshi = row["答题器编号"].ToString();
            this.xuhao = xuhao;
        }

        public int xuhao;
        public int ID { get; set; }
        /// <summary>
        /// 答题器编号
        /// </summary>
        public string str_biaoshi = "";
        public string Str_Answer;
        /// <summary>
        /// 保存位置的配置节
        /// </summary>
        public string StrSign;

        public bool ShowAnswer
        {
            set
            {
                // True shows the stored answer; false also clears Str_Answer and the answer
                // colour.
                if (value)
                {
                    lab_answer.Text = Str_Answer;
                }
                else
                {
                    Str_Answer = null;
                    lab_answer.Text = "";
                    lab_answer.BackColor = Color.Transparent;
                }
            }
        }

        public void Lb_Name_Click(object sender, EventArgs e)
        {
            UserControlBtnClicked?.Invoke(this, "+");
        }

        public void tb_score_Click(object sender, EventArgs e)
        {
            UserControlBtnClicked?.Invoke(this, "-");
        }

        public void FormatFont(LocSizeImg team, LocSizeImg name, LocSizeImg score, LocSizeImg answer)
        {
            // Only team sets the panel's bounds; the other three give each label its font, colours
            // and background.
            Location = team.loc;
            Size = team.size;
            BackgroundImage = team.img;
            BackColor = team.backcolor;
            FormatLabel(Lb_Name, name);
            FormatLabel(tb_score, score);
            FormatLabel(lab_answer, answer);
            // Name and answer heights come from their sizes and the score takes the rest, e.g. 86
            // - 32 - 30 = 24.
            Lb_Name.Height = name.size.Height;
            pl_answer.Height = answer.size.Height;
        }

        private static void FormatLabel(Label label, LocSizeImg l)
        {
            label.Font = l.font;
            label.ForeColor = l.fontcolor;
            label.TextAlign = l.align;
            label.BackColor = l.backcolor;
            label.BackgroundImage = l.img;
            label.BackgroundImageLayout = ImageLayout.Stretch;
        }
    }
}
