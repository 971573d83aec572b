/*
 * A UserControl whose text is a Label docked to fill it, so nearly all mouse input lands on that
 * label and is forwarded. Clicks on either the label or the control raise UserControlBtnClicked
 * with the control as sender. In edit mode, a press on the label drives a Class_Move drag of the
 * whole control. Format applies a LocSizeImg, and lab_MouseLeave writes the new bounds into the
 * StrSign section with keys suffixed by xuhao.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyProject;

namespace MyWinformControl
{
    /// <summary>
    /// 比赛画面上的标签和按钮：文字显示在 lab 中，格式由 LocSizeImg 给出；编辑状态下可拖动，位置保存到格式的配置节
    /// </summary>
    public class Control_Biaoqian : UserControl
    {
        public delegate void BtnClickHandle(object sender, EventArgs e);
        /// <summary>
        /// 单击标签
        /// </summary>
        public event BtnClickHandle UserControlBtnClicked;

        public Label lab;
        /// <summary>
        /// Created on the first edit-mode press, when FindForm can return the hosting form.
        /// </summary>
        private Class_Move move;

        public Control_Biaoqian()
        {
            lab = new Label();
            lab.Dock = DockStyle.Fill;
            lab.BackColor = Color.Transparent;
            lab.Click += Control_Biaoqian_Click;
            lab.MouseDown += lab_MouseDown;
            lab.MouseMove += lab_MouseMove;
            lab.MouseLeave += lab_MouseLeave;
            lab.Paint += lab_Paint;
            Controls.Add(lab);
            BackgroundImageLayout = ImageLayout.Stretch;
            // Clicks on areas the label does not cover go to the same handler.
            Click += Control_Biaoqian_Click;
        }

        public Control_Biaoqian(DataRow row, int xuhao, string strSign, string imageId) : this()
        {
            SetRow(row);
            this.xuhao = xuhao;
            StrSign = strSign;
            ImageId = imageId;
        }

        public Control_Biaoqian(DataRow row, int xuhao, string partName, string childPartName, ControlType controlType, string imageId) : this()
        {
            SetRow(row);
            this.xuhao = xuhao;
            PartName = partName;
            ChildPartName = childPartName;
            this.controlType = controlType;
            ImageId = imageId;
        }

        private void SetRow(DataRow row)
        {
            if (row.Table.Columns.Contains("名称"))
            {
                Str_name = row["名称"].ToString();
                // StrChildPartname is set only here, so it stays null when the row has no 名称
                // column.
                StrChildPartname = Str_name;
            }
        }

        [DefaultValue(null)]
        public string PartName { get; set; }
        [DefaultValue(null)]
        public string ChildPartName { get; set; }
        public ControlType controlType { get; set; }
        [DefaultValue(null)]
        public string ImageId { get; set; }
        public int xuhao { get; set; }
        [DefaultValue(null)]
        public string str_timuid { get; set; }
        /// <summary>
        /// 保存位置的配置节
        /// </summary>
        [DefaultValue(null)]
        public string StrSign { get; set; }
        /// <summary>
        /// 按钮对应的环节或子环节名称
        /// </summary>
        public string StrChildPartname { get; private set; }

        public string Str_name
        {
            get { return lab.Text; }
            set { lab.Text = value; }
        }

        public ContentAlignment TextAlign
        {
            get { return lab.TextAlign; }
            set { lab.TextAlign = value; }
        }

        /// <summary>
        /// 位置、大小、背景与文字格式
        /// </summary>
        public LocSizeImg Myformat
        {
            // Write-only: there is no getter, and setting it runs Format.
            set { Format(value); }
        }

        /// <summary>
        /// 只设文字格式
        /// </summary>
        public LocSizeImg MyLabFormat
        {
            // Only font, colour and alignment change; position, size and background are left as
            // they are.
            set
            {
                lab.Font = value.font;
                lab.ForeColor = value.fontcolor;
                lab.TextAlign = value.align;
            }
        }

        public void Format(LocSizeImg l)
        {
            // StrSign is replaced by the format's section, overriding any value given to the
            // constructor.
            StrSign = l.Directory;
            // With ShowImg false, the control keeps its bounds and background and only the text
            // format is applied.
            if (l.ShowImg)
            {
                Location = l.loc;
                Size = l.size;
                BackgroundImage = l.img;
                BackColor = l.backcolor;
            }
            MyLabFormat = l;
        }

        private bool _bool_Edit;
        /// <summary>
        /// 编辑状态：红色边框，可拖动
        /// </summary>
        [DefaultValue(false)]
        public bool Bool_Edit
        {
            get { return _bool_Edit; }
            set
            {
                _bool_Edit = value;
                // Repaints the label so the border appears or disappears at once.
                lab.Invalidate();
            }
        }

        public void Control_Biaoqian_Click(object sender, EventArgs e)
        {
            UserControlBtnClicked?.Invoke(this, e);
        }

        private void lab_Paint(object sender, PaintEventArgs e)
        {
            if (Bool_Edit)
            {
                ControlPaint.DrawBorder(e.Graphics, lab.ClientRectangle, Color.Red, ButtonBorderStyle.Solid);
            }
        }

        /// <summary>
        /// Set only when an edit-mode press reached the mover, so a leave without a drag writes
        /// nothing and move is never null here.
        /// </summary>
        private bool dragged;
        private void lab_MouseDown(object sender, MouseEventArgs e)
        {
            if (!Bool_Edit) return;
            if (move == null)
            {
                move = new Class_Move(FindForm());
            }
            // The control, not the label, is passed so the whole control moves; the label sits at
            // 0,0, so e's coordinates fit both.
            move.MyMouseDown(this, e);
            dragged = true;
        }

        private void lab_MouseMove(object sender, MouseEventArgs e)
        {
            if (Bool_Edit && move != null)
            {
                move.MyMouseMove(this, e);
            }
        }

        /// <summary>
        /// 拖动结束，位置和大小写入配置节（按钮按序号保存）
        /// </summary>
        private void lab_MouseLeave(object sender, EventArgs e)
        {
            if (!dragged) return;
            dragged = false;
            // The label is the sender here, so the mover resets the label's cursor and ends its
            // drag.
            move.MyMouseLeave(sender, e);
            if (string.IsNullOrEmpty(StrSign)) return;
            // Position keys carry the index, e.g. xuhao 3 writes left3 and top3 and xuhao 0 writes
            // plain left and top; width and height are shared by the whole section.
            string n = xuhao == 0 ? "" : xuhao.ToString();
            Class_Function.WriteIni(StrSign, "left" + n, Left.ToString());
            Class_Function.WriteIni(StrSign, "top" + n, Top.ToString());
            Class_Function.WriteIni(StrSign, "width", Width.ToString());
            Class_Function.WriteIni(StrSign, "height", Height.ToString());
        }
    }
}
