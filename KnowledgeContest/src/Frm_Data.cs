/*
 * Shows the response records for one round, picked by respondid, either as a read-only grid or as
 * a bar chart; the view is chosen each time the form is activated, from a display-mode value read
 * with Class_Function.ReadIniStr. The constructor restores grid fonts, colors, header and row
 * heights and bounds from the "排名" ini section, keeps the bounds on the primary screen and gives
 * the chart the same bounds. Context-menu handlers restyle the grid through Class_Function, and
 * height changes are written back to the same section. Grid dragging uses the shared Class_Move
 * handlers, attached by one menu item and removed by another. respondid must be set before
 * activation, because both queries insert it then.
 */
using DataClass;
using MyWinformControl;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyWinForm;
using MyProject;
using KnowledgeContest.Properties;

namespace KnowledgeContest
{
    public partial class Frm_Data : BaseForm
    {
        /// <summary>
        /// Null until a preview construction or the first edit click; the height menu item does
        /// nothing while it is still null.
        /// </summary>
        private Class_Move move;
        private int top;
        private int left;

        /// <summary>
        /// Round id that both queries filter on; it is written straight into the SQL text as a
        /// number.
        /// </summary>
        public long respondid;

        private void 编辑表格ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // One Class_Move is created per form and reused, so attaching and detaching work with
            // the same handler instances. Any copy already attached, by an earlier click or in
            // preview, is taken off first, so one detach always ends dragging.
            if (move == null)
            {
                move = new Class_Move(this);
            }

            this.dataGridView1.MouseDown -= move.MyMouseDown;
            this.dataGridView1.MouseLeave -= move.MyMouseLeave;
            this.dataGridView1.MouseMove -= move.MyMouseMove;
            this.dataGridView1.MouseDown += move.MyMouseDown;
            this.dataGridView1.MouseLeave += move.MyMouseLeave;
            this.dataGridView1.MouseMove += move.MyMouseMove;
        }

        /// <summary>
        /// Ends drag editing by taking the Class_Move handlers off the grid; when move was never
        /// created, nothing can be attached, so it returns early.
        /// </summary>
        private void 编辑表格高度ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (move == null)
            {
                return;
            }

            this.dataGridView1.MouseDown -= move.MyMouseDown;
            this.dataGridView1.MouseLeave -= move.MyMouseLeave;
            this.dataGridView1.MouseMove -= move.MyMouseMove;
        }

        /// <summary>
        /// Placeholder values; the main constructor replaces them with ini values and the primary
        /// screen size.
        /// </summary>
        private int width = 200;
        private int height = 100;
        private int screenwidth = 1366;
        private int screenheight = 768;

        /// <summary>
        /// Builds the controls only: no ini styling, bounds, drag handlers or background image are
        /// applied.
        /// </summary>
        public Frm_Data()
        {
            InitializeComponent();
        }

        public Frm_Data(FormType formType, Boolean preview, Point point) : base(formType, preview, point)
        {
            width = 200;
            height = 100;
            screenwidth = 1366;
            screenheight = 768;

            InitializeComponent();

            // When bool_yulan is true, dragging is on from the start, with no need for the edit
            // menu item.
            if (bool_yulan)
            {
                if (move == null)
                {
                    move = new Class_Move(this);
                }

                this.dataGridView1.MouseDown += move.MyMouseDown;
                this.dataGridView1.MouseLeave += move.MyMouseLeave;
                this.dataGridView1.MouseMove += move.MyMouseMove;
            }

            // Binding then fills only the four designer columns through their DataPropertyName;
            // without this, every field of the joined query would become its own column.
            dataGridView1.AutoGenerateColumns = false;

            dataGridView1.ColumnHeadersDefaultCellStyle.Font = Class_Function.ReadIniFont("排名", "表格头字体", "微软雅黑, 14pt, style=Bold");
            dataGridView1.ColumnHeadersDefaultCellStyle.BackColor = Class_Function.ReadIniColor("排名", "表格头背景颜色", "OrangeRed");
            dataGridView1.ColumnHeadersDefaultCellStyle.ForeColor = Class_Function.ReadIniColor("排名", "表格头文字颜色", "White");
            dataGridView1.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            dataGridView1.DefaultCellStyle.Font = Class_Function.ReadIniFont("排名", "表格字体", "微软雅黑, 10pt, style=Bold");
            dataGridView1.DefaultCellStyle.BackColor = Class_Function.ReadIniColor("排名", "表格背景颜色", "Gold");
            dataGridView1.DefaultCellStyle.ForeColor = Class_Function.ReadIniColor("排名", "表格文字颜色", "Black");
            dataGridView1.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // The empty area below the last row takes the cell color, so a short list shows no
            // second color.
            dataGridView1.BackgroundColor = dataGridView1.DefaultCellStyle.BackColor;

            dataGridView1.ColumnHeadersHeight = Class_Function.ReadIniInt("排名", "表头高", "35");
            dataGridView1.RowTemplate.Height = Class_Function.ReadIniInt("排名", "行高", "35");

            // The fourth argument passes the designer value for the same bound as text.
            left = Class_Function.ReadIniInt("排名", "left", dataGridView1.Location.X.ToString());
            top = Class_Function.ReadIniInt("排名", "top", dataGridView1.Location.Y.ToString());
            width = Class_Function.ReadIniInt("排名", "width", dataGridView1.Width.ToString());
            height = Class_Function.ReadIniInt("排名", "height", dataGridView1.Height.ToString());

            screenwidth = Screen.PrimaryScreen.Bounds.Width;
            screenheight = Screen.PrimaryScreen.Bounds.Height;

            // Oversized bounds shrink to three quarters of the screen; on a 1366×768 screen, a
            // saved width of 1400 becomes Convert.ToInt32(1024.5), which rounds to even, giving
            // 1024, and a height of 800 becomes 576.
            if (width >= screenwidth)
            {
                width = Convert.ToInt32(screenwidth * 0.75);
            }

            if (height >= screenheight)
            {
                height = Convert.ToInt32(screenheight * 0.75);
            }

            // A left edge past the screen is pulled back to screenwidth - width, e.g. 1500 with
            // width 1024 on 1366 gives 342; a left of 1000 is kept, even though the grid then runs
            // past the right edge.
            if (left > screenwidth)
            {
                left = screenwidth - width;
            }

            // Catches negative saved values and any negative result from the step above.
            if (left < 0)
            {
                left = 0;
            }

            if (top > screenheight)
            {
                top = screenheight - height;
            }

            if (top < 0)
            {
                top = 0;
            }
            
            dataGridView1.SetBounds(left, top, width, height);
            // The chart takes the grid's bounds, so either mode shows up in the same place.
            chart1.SetBounds(left, top, width, height);

            // Key "16" is read first, and key "2" is the fallback when ReadPhoto returns null.
            Image img = Class_Function.ReadPhoto("16", "背景图片");
            if (img == null)
            {
                img = Class_Function.ReadPhoto("2", "背景图片");
            }
            BackgroundImage = img;
        }

        private void dataGridView1_RowPrePaint(object sender, DataGridViewRowPrePaintEventArgs e)
        {
            //去掉边框上的虚线，修改 去掉Focus标志即可
            e.PaintParts ^= DataGridViewPaintParts.Focus;

            // Every pre-paint of any row clears the selection on all rows, so no highlighted row
            // ever shows; the work grows with rows painted times row count.
            for (int i = 0; i < dataGridView1.RowCount; i++)
            {
                dataGridView1.Rows[i].Selected = false;
            }
        }

        private void 更换背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Saves under key "16", the key the constructor reads first.
            Class_Function.ChangePhoto(this, "16", "背景图片");
        }

        public void Initialize()
        {
            // The empty 序号 column is filled with a 1-based position in a.id order, so the first
            // response shows 1.
            DataTable table = MyMc.getDataTable("select '' as 序号, * from 抢答数据 a inner join 代表队信息 b on (a.userid=b.id and a.respondid=" + respondid + ") order by a.id");
            if (table != null && table.Rows.Count > 0)
            {
                for (int i = 0; i < table.Rows.Count; i++)
                {
                    table.Rows[i]["序号"] = (i + 1).ToString();
                }
            }

            // The table is bound even when it is null or empty, which clears the rows of an
            // earlier round.
            dataGridView1.DataSource = table;

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Rows whose state is 抢答犯规 turn red and those with 抢答成功 turn green; any other
                // state keeps the default cell color.
                if (dataGridView1["Col_state", i].Value.ToString() == "抢答犯规")
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Red;
                }
                else if (dataGridView1["Col_state", i].Value.ToString() == "抢答成功")
                {
                    dataGridView1.Rows[i].DefaultCellStyle.BackColor = Color.Green;
                }
            }
        }

        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void 设置表格头颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetColor("排名", "表格头背景颜色", dataGridView1.ColumnHeadersDefaultCellStyle, "1");
        }

        private void 设置表格头字体颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetColor("排名", "表格头文字颜色", dataGridView1.ColumnHeadersDefaultCellStyle, "2");
        }

        private void 设置表格头字体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetFont("排名", "表格头字体", dataGridView1.ColumnHeadersDefaultCellStyle);
        }

        private void 设置表格字体ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Class_Function.SetFont("排名", "表格字体", dataGridView1.DefaultCellStyle);
        }

        private void 设置表格背景ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only when SetColor returns true, the selection color and the empty area follow the
            // new color, so selected cells and the space below the rows match it.
            if (Class_Function.SetColor("排名", "表格背景颜色", dataGridView1.DefaultCellStyle, "1"))
            {
                dataGridView1.DefaultCellStyle.SelectionBackColor = dataGridView1.DefaultCellStyle.BackColor;
                dataGridView1.BackgroundColor = dataGridView1.DefaultCellStyle.BackColor;
            }
        }

        private void 设置表格文字颜色ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Class_Function.SetColor("排名", "表格文字颜色", dataGridView1.DefaultCellStyle, "2"))
            {
                // Selected cells keep the chosen text color instead of the system highlight text
                // color.
                dataGridView1.DefaultCellStyle.SelectionForeColor = dataGridView1.DefaultCellStyle.ForeColor;
            }
        }

        private void dataGridView1_ColumnHeadersHeightChanged(object sender, EventArgs e)
        {
            // Saved at once under the key that the constructor reads for the header height.
            Class_Function.WriteIni("排名", "表头高", dataGridView1.ColumnHeadersHeight.ToString());
        }

        private void dataGridView1_RowHeightChanged(object sender, DataGridViewRowEventArgs e)
        {
            // One row's new height is saved and copied to the template and to all rows; rows that
            // change raise this event again with the same height, so the repeats change nothing.
            Class_Function.WriteIni("排名", "行高", e.Row.Height.ToString());

            dataGridView1.RowTemplate.Height = e.Row.Height;

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                dataGridView1.Rows[i].Height = e.Row.Height;
            }
        }

        private void Frm_Data_Click(object sender, EventArgs e)
        {
            // Moves focus to the empty, zero-width label, so the grid no longer holds it.
            label1.Focus();
            EnterAndOutForm.OutForm(base.Formtype, "", "");
        }
        
        /// <summary>
        /// Public, so other code can refresh the view without an activation.
        /// </summary>
        public void Frm_Data_Activated(object sender, EventArgs e)
        {
            string str_mode = Class_Function.ReadIniStr("系统设置", "显示模式", "表格");
            if (str_mode == "表格")
            {
                dataGridView1.Visible = true;
                chart1.Visible = false;
            }
            else
            {
                dataGridView1.Visible = false;
                chart1.Visible = true;
            }

            if (str_mode == "表格")
            {
                Initialize();
            }
            else
            {
                // Same join as Initialize but without 序号; 名称 is bound as the X value and SpanTime
                // as the Y value, and "#VAL" shows that value above each bar.
                DataTable table = MyMc.getDataTable("select b.名称,a.SpanTime,a.State from 抢答数据 a inner join 代表队信息 b on (a.userid=b.id and a.respondid=" + respondid + ") order by a.id");

                chart1.DataSource = table;
                chart1.Series[0].XValueMember = "名称";
                chart1.Series[0].YValueMembers = "SpanTime";
                chart1.Series[0].Label = "#VAL";
                chart1.ChartAreas[0].AxisX.LabelStyle.Angle = 45;
                chart1.ChartAreas[0].AxisY.LabelStyle.ForeColor = Color.White;
                chart1.ChartAreas[0].AxisX.MajorGrid.LineColor = Color.White;
                chart1.ChartAreas[0].AxisY.MajorGrid.LineColor = Color.White;
                chart1.ChartAreas[0].AxisX.MajorTickMark.LineColor = Color.White;
                chart1.ChartAreas[0].AxisY.MajorTickMark.LineColor = Color.White;
                // Points exist only after DataBind, so coloring has to come after it; point i
                // matches table row i because both keep the query order.
                chart1.DataBind();

                if (table != null && table.Rows.Count > 0)
                {
                    for (int i = 0; i < table.Rows.Count; i++)
                    {
                        // Same state colors as the grid: red for 抢答犯规, green for 抢答成功, and any
                        // other state keeps the series default.
                        if (table.Rows[i]["State"].ToString() == "抢答犯规")
                        {
                            chart1.Series[0].Points[i].Color = Color.Red;
                        }
                        else if (table.Rows[i]["State"].ToString() == "抢答成功")
                        {
                            chart1.Series[0].Points[i].Color = Color.Green;
                        }
                    }
                }
            }
        }
    }
}
