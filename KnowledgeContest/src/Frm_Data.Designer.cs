namespace KnowledgeContest
{
    partial class Frm_Data
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Col_xuhao = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_name = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_spantime = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Col_state = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.设置表格头字体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置表格头颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置表格头字体颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.设置表格字体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置表格背景ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置表格文字颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更换背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑表格高度ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.编辑表格ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.contextMenuStrip2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Raised;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Col_xuhao,
            this.Col_name,
            this.Col_spantime,
            this.Col_state});
            this.dataGridView1.ContextMenuStrip = this.contextMenuStrip2;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.Location = new System.Drawing.Point(51, 173);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowTemplate.Height = 23;
            this.dataGridView1.RowTemplate.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(1263, 520);
            this.dataGridView1.TabIndex = 47;
            this.dataGridView1.Tag = "排名";
            this.dataGridView1.Visible = false;
            this.dataGridView1.ColumnHeadersHeightChanged += new System.EventHandler(this.dataGridView1_ColumnHeadersHeightChanged);
            this.dataGridView1.RowHeightChanged += new System.Windows.Forms.DataGridViewRowEventHandler(this.dataGridView1_RowHeightChanged);
            this.dataGridView1.RowPrePaint += new System.Windows.Forms.DataGridViewRowPrePaintEventHandler(this.dataGridView1_RowPrePaint);
            // 
            // Col_xuhao
            // 
            this.Col_xuhao.DataPropertyName = "序号";
            this.Col_xuhao.FillWeight = 10F;
            this.Col_xuhao.HeaderText = "序号";
            this.Col_xuhao.Name = "Col_xuhao";
            this.Col_xuhao.ReadOnly = true;
            this.Col_xuhao.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_xuhao.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_name
            // 
            this.Col_name.DataPropertyName = "名称";
            this.Col_name.FillWeight = 30F;
            this.Col_name.HeaderText = "代表队名称";
            this.Col_name.Name = "Col_name";
            this.Col_name.ReadOnly = true;
            this.Col_name.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_spantime
            // 
            this.Col_spantime.DataPropertyName = "SpanTime";
            this.Col_spantime.FillWeight = 15F;
            this.Col_spantime.HeaderText = "抢答时间";
            this.Col_spantime.Name = "Col_spantime";
            this.Col_spantime.ReadOnly = true;
            this.Col_spantime.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Col_spantime.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Col_state
            // 
            this.Col_state.DataPropertyName = "State";
            this.Col_state.FillWeight = 15F;
            this.Col_state.HeaderText = "抢答状态";
            this.Col_state.Name = "Col_state";
            this.Col_state.ReadOnly = true;
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.设置表格头字体ToolStripMenuItem,
            this.设置表格头颜色ToolStripMenuItem,
            this.设置表格头字体颜色ToolStripMenuItem,
            this.toolStripSeparator1,
            this.设置表格字体ToolStripMenuItem,
            this.设置表格背景ToolStripMenuItem,
            this.设置表格文字颜色ToolStripMenuItem});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(185, 142);
            // 
            // 设置表格头字体ToolStripMenuItem
            // 
            this.设置表格头字体ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.字体;
            this.设置表格头字体ToolStripMenuItem.Name = "设置表格头字体ToolStripMenuItem";
            this.设置表格头字体ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格头字体ToolStripMenuItem.Text = "设置表格头字体";
            this.设置表格头字体ToolStripMenuItem.Click += new System.EventHandler(this.设置表格头字体ToolStripMenuItem_Click);
            // 
            // 设置表格头颜色ToolStripMenuItem
            // 
            this.设置表格头颜色ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.文本颜色;
            this.设置表格头颜色ToolStripMenuItem.Name = "设置表格头颜色ToolStripMenuItem";
            this.设置表格头颜色ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格头颜色ToolStripMenuItem.Text = "设置表格头背景颜色";
            this.设置表格头颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置表格头颜色ToolStripMenuItem_Click);
            // 
            // 设置表格头字体颜色ToolStripMenuItem
            // 
            this.设置表格头字体颜色ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.文字背景颜色;
            this.设置表格头字体颜色ToolStripMenuItem.Name = "设置表格头字体颜色ToolStripMenuItem";
            this.设置表格头字体颜色ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格头字体颜色ToolStripMenuItem.Text = "设置表格头文字颜色";
            this.设置表格头字体颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置表格头字体颜色ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // 设置表格字体ToolStripMenuItem
            // 
            this.设置表格字体ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.字体;
            this.设置表格字体ToolStripMenuItem.Name = "设置表格字体ToolStripMenuItem";
            this.设置表格字体ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格字体ToolStripMenuItem.Text = "设置表格字体";
            this.设置表格字体ToolStripMenuItem.Click += new System.EventHandler(this.设置表格字体ToolStripMenuItem_Click);
            // 
            // 设置表格背景ToolStripMenuItem
            // 
            this.设置表格背景ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.文本颜色;
            this.设置表格背景ToolStripMenuItem.Name = "设置表格背景ToolStripMenuItem";
            this.设置表格背景ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格背景ToolStripMenuItem.Text = "设置表格背景颜色";
            this.设置表格背景ToolStripMenuItem.Click += new System.EventHandler(this.设置表格背景ToolStripMenuItem_Click);
            // 
            // 设置表格文字颜色ToolStripMenuItem
            // 
            this.设置表格文字颜色ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.文字背景颜色;
            this.设置表格文字颜色ToolStripMenuItem.Name = "设置表格文字颜色ToolStripMenuItem";
            this.设置表格文字颜色ToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.设置表格文字颜色ToolStripMenuItem.Text = "设置表格文字颜色";
            this.设置表格文字颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置表格文字颜色ToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更换背景图片ToolStripMenuItem,
            this.编辑表格高度ToolStripMenuItem,
            this.编辑表格ToolStripMenuItem,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 92);
            // 
            // 更换背景图片ToolStripMenuItem
            // 
            this.更换背景图片ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.图片编辑;
            this.更换背景图片ToolStripMenuItem.Name = "更换背景图片ToolStripMenuItem";
            this.更换背景图片ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.更换背景图片ToolStripMenuItem.Text = "更换背景图片";
            this.更换背景图片ToolStripMenuItem.Click += new System.EventHandler(this.更换背景图片ToolStripMenuItem_Click);
            // 
            // 编辑表格高度ToolStripMenuItem
            // 
            this.编辑表格高度ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.高度;
            this.编辑表格高度ToolStripMenuItem.Name = "编辑表格高度ToolStripMenuItem";
            this.编辑表格高度ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.编辑表格高度ToolStripMenuItem.Text = "编辑表格高度";
            this.编辑表格高度ToolStripMenuItem.Click += new System.EventHandler(this.编辑表格高度ToolStripMenuItem_Click);
            // 
            // 编辑表格ToolStripMenuItem
            // 
            this.编辑表格ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.表格;
            this.编辑表格ToolStripMenuItem.Name = "编辑表格ToolStripMenuItem";
            this.编辑表格ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.编辑表格ToolStripMenuItem.Text = "编辑表格";
            this.编辑表格ToolStripMenuItem.Click += new System.EventHandler(this.编辑表格ToolStripMenuItem_Click);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.关闭1;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // chart1
            // 
            this.chart1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.AxisX.IsLabelAutoFit = false;
            chartArea1.AxisX.LabelStyle.Font = new System.Drawing.Font("微软雅黑", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisX.LineColor = System.Drawing.Color.White;
            chartArea1.AxisX.MajorGrid.Enabled = false;
            chartArea1.AxisY.IsLabelAutoFit = false;
            chartArea1.AxisY.LabelStyle.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            chartArea1.AxisY.LineColor = System.Drawing.Color.White;
            chartArea1.AxisY.MajorGrid.Enabled = false;
            chartArea1.BackColor = System.Drawing.Color.Transparent;
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.Location = new System.Drawing.Point(305, 106);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.Font = new System.Drawing.Font("微软雅黑", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            series1.IsValueShownAsLabel = true;
            series1.IsVisibleInLegend = false;
            series1.LabelForeColor = System.Drawing.Color.White;
            series1.Name = "Series1";
            series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.String;
            this.chart1.Series.Add(series1);
            this.chart1.Size = new System.Drawing.Size(754, 554);
            this.chart1.TabIndex = 78;
            this.chart1.Text = "chart1";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(682, 377);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 80;
            // 
            // Frm_Data
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1364, 766);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.dataGridView1);
            this.Name = "Frm_Data";
            this.Activated += new System.EventHandler(this.Frm_Data_Activated);
            this.Click += new System.EventHandler(this.Frm_Data_Click);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.dataGridView1, 0);
            this.Controls.SetChildIndex(this.chart1, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.contextMenuStrip2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        public System.Windows.Forms.DataGridView dataGridView1;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.ToolStripMenuItem 设置表格头字体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置表格头颜色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置表格头字体颜色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem 设置表格字体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置表格背景ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置表格文字颜色ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更换背景图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑表格高度ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 编辑表格ToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_xuhao;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_name;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_spantime;
        private System.Windows.Forms.DataGridViewTextBoxColumn Col_state;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.Label label1;
    }
}
