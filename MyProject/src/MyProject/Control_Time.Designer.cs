namespace MyProject
{
    partial class Control_Time
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel2 = new System.Windows.Forms.Panel();
            this.Lb_Name = new System.Windows.Forms.Label();
            this.设置姓名字体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置姓名颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更换姓名底图ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tb_score = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.设置时间字体ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.设置时间颜色ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.Lb_Name);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(5, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(178, 102);
            this.panel2.TabIndex = 2;
            // 
            // Lb_Name
            // 
            this.Lb_Name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Lb_Name.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Bold);
            this.Lb_Name.ForeColor = System.Drawing.Color.White;
            this.Lb_Name.Location = new System.Drawing.Point(0, 0);
            this.Lb_Name.Name = "Lb_Name";
            this.Lb_Name.Size = new System.Drawing.Size(176, 100);
            this.Lb_Name.TabIndex = 0;
            this.Lb_Name.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // 设置姓名字体ToolStripMenuItem
            // 
            this.设置姓名字体ToolStripMenuItem.Name = "设置姓名字体ToolStripMenuItem";
            this.设置姓名字体ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.设置姓名字体ToolStripMenuItem.Text = "设置名称字体";
            this.设置姓名字体ToolStripMenuItem.Click += new System.EventHandler(this.设置姓名字体ToolStripMenuItem_Click);
            // 
            // 设置姓名颜色ToolStripMenuItem
            // 
            this.设置姓名颜色ToolStripMenuItem.Name = "设置姓名颜色ToolStripMenuItem";
            this.设置姓名颜色ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.设置姓名颜色ToolStripMenuItem.Text = "设置名称颜色";
            this.设置姓名颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置姓名颜色ToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更换姓名底图ToolStripMenuItem,
            this.设置姓名字体ToolStripMenuItem,
            this.设置姓名颜色ToolStripMenuItem,
            this.设置时间字体ToolStripMenuItem,
            this.设置时间颜色ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(153, 136);
            // 
            // 更换姓名底图ToolStripMenuItem
            // 
            this.更换姓名底图ToolStripMenuItem.Name = "更换姓名底图ToolStripMenuItem";
            this.更换姓名底图ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.更换姓名底图ToolStripMenuItem.Text = "更换底图";
            this.更换姓名底图ToolStripMenuItem.Click += new System.EventHandler(this.更换姓名底图ToolStripMenuItem_Click);
            // 
            // panel1
            // 
            this.panel1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.panel1.Controls.Add(this.tb_score);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(5, 114);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 3, 0, 0);
            this.panel1.Size = new System.Drawing.Size(178, 89);
            this.panel1.TabIndex = 3;
            // 
            // tb_score
            // 
            this.tb_score.BackColor = System.Drawing.Color.White;
            this.tb_score.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_score.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tb_score.Font = new System.Drawing.Font("微软雅黑", 32.75F, System.Drawing.FontStyle.Bold);
            this.tb_score.Location = new System.Drawing.Point(0, 3);
            this.tb_score.Name = "tb_score";
            this.tb_score.Size = new System.Drawing.Size(178, 86);
            this.tb_score.TabIndex = 0;
            this.tb_score.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // 设置时间字体ToolStripMenuItem
            // 
            this.设置时间字体ToolStripMenuItem.Name = "设置时间字体ToolStripMenuItem";
            this.设置时间字体ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.设置时间字体ToolStripMenuItem.Text = "设置时间字体";
            this.设置时间字体ToolStripMenuItem.Click += new System.EventHandler(this.设置时间字体ToolStripMenuItem_Click);
            // 
            // 设置时间颜色ToolStripMenuItem
            // 
            this.设置时间颜色ToolStripMenuItem.Name = "设置时间颜色ToolStripMenuItem";
            this.设置时间颜色ToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.设置时间颜色ToolStripMenuItem.Text = "设置时间颜色";
            this.设置时间颜色ToolStripMenuItem.Click += new System.EventHandler(this.设置时间颜色ToolStripMenuItem_Click);
            // 
            // Control_Time
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.DoubleBuffered = true;
            this.Name = "Control_Time";
            this.Padding = new System.Windows.Forms.Padding(5, 12, 5, 12);
            this.Size = new System.Drawing.Size(188, 215);
            this.Tag = "计时器";
            this.Load += new System.EventHandler(this.Control_Time_Load);
            this.panel2.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label Lb_Name;
        private System.Windows.Forms.ToolStripMenuItem 设置姓名字体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置姓名颜色ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 更换姓名底图ToolStripMenuItem;
        public System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Label tb_score;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem 设置时间字体ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 设置时间颜色ToolStripMenuItem;
    }
}
