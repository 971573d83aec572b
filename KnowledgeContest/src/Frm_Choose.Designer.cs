namespace KnowledgeContest
{
    partial class Frm_Choose
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStripMenuItem 垂直对齐ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 水平对齐ToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public Paway.Windows.Forms.QQButton btn_exit;
        public System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 更换背景图片ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重置背景图片ToolStripMenuItem;
        private Paway.Windows.Forms.QQButton btn_dati;
        private Paway.Windows.Forms.QQButton btn_back;
        private Paway.Windows.Forms.QQButton btn_stop;
        private Paway.Windows.Forms.QQButton btn_start;
        public System.Windows.Forms.Timer timer1;
        public System.Windows.Forms.FlowLayoutPanel panel_button;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Choose));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更换背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.垂直对齐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.水平对齐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_exit = new Paway.Windows.Forms.QQButton();
            this.btn_dati = new Paway.Windows.Forms.QQButton();
            this.btn_back = new Paway.Windows.Forms.QQButton();
            this.btn_stop = new Paway.Windows.Forms.QQButton();
            this.btn_start = new Paway.Windows.Forms.QQButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel_button = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1.SuspendLayout();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(646, 683);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更换背景图片ToolStripMenuItem,
            this.重置背景图片ToolStripMenuItem,
            this.垂直对齐ToolStripMenuItem,
            this.水平对齐ToolStripMenuItem,
            this.刷新ToolStripMenuItem,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 136);
            // 
            // 更换背景图片ToolStripMenuItem
            // 
            this.更换背景图片ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.更换背景;
            this.更换背景图片ToolStripMenuItem.Name = "更换背景图片ToolStripMenuItem";
            this.更换背景图片ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.更换背景图片ToolStripMenuItem.Text = "更换背景图片";
            this.更换背景图片ToolStripMenuItem.Click += new System.EventHandler(this.更换背景图片ToolStripMenuItem_Click);
            // 
            // 重置背景图片ToolStripMenuItem
            // 
            this.重置背景图片ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.重置;
            this.重置背景图片ToolStripMenuItem.Name = "重置背景图片ToolStripMenuItem";
            this.重置背景图片ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.重置背景图片ToolStripMenuItem.Text = "重置背景图片";
            this.重置背景图片ToolStripMenuItem.Click += new System.EventHandler(this.重置背景图片ToolStripMenuItem_Click);
            // 
            // 垂直对齐ToolStripMenuItem
            // 
            this.垂直对齐ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.垂直对齐;
            this.垂直对齐ToolStripMenuItem.Name = "垂直对齐ToolStripMenuItem";
            this.垂直对齐ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.垂直对齐ToolStripMenuItem.Text = "垂直对齐";
            this.垂直对齐ToolStripMenuItem.Click += new System.EventHandler(this.垂直对齐ToolStripMenuItem_Click);
            // 
            // 水平对齐ToolStripMenuItem
            // 
            this.水平对齐ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.水平对齐;
            this.水平对齐ToolStripMenuItem.Name = "水平对齐ToolStripMenuItem";
            this.水平对齐ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.水平对齐ToolStripMenuItem.Text = "水平对齐";
            this.水平对齐ToolStripMenuItem.Click += new System.EventHandler(this.水平对齐ToolStripMenuItem_Click);
            // 
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.刷新;
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.刷新ToolStripMenuItem.Text = "刷新界面";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.关闭1;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.btn_exit.BackColor = System.Drawing.Color.Transparent;
            this.btn_exit.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_exit.DownImage")));
            this.btn_exit.Image = null;
            this.btn_exit.IsShowBorder = true;
            this.btn_exit.Location = new System.Drawing.Point(638, 725);
            this.btn_exit.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_exit.MoveImage")));
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_exit.NormalImage")));
            this.btn_exit.Size = new System.Drawing.Size(88, 36);
            this.btn_exit.TabIndex = 73;
            this.btn_exit.TabStop = false;
            this.btn_exit.Text = "退出比赛";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Visible = false;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_dati
            // 
            this.btn_dati.BackColor = System.Drawing.Color.Transparent;
            this.btn_dati.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_dati.DownImage")));
            this.btn_dati.Enabled = false;
            this.btn_dati.Image = null;
            this.btn_dati.IsShowBorder = true;
            this.btn_dati.Location = new System.Drawing.Point(697, 5);
            this.btn_dati.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_dati.MoveImage")));
            this.btn_dati.Name = "btn_dati";
            this.btn_dati.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_dati.NormalImage")));
            this.btn_dati.Size = new System.Drawing.Size(88, 36);
            this.btn_dati.TabIndex = 107;
            this.btn_dati.TabStop = false;
            this.btn_dati.Tag = "2";
            this.btn_dati.Text = "开始答题";
            this.btn_dati.UseVisualStyleBackColor = true;
            this.btn_dati.Click += new System.EventHandler(this.btn_dati_Click);
            // 
            // btn_back
            // 
            this.btn_back.BackColor = System.Drawing.Color.Transparent;
            this.btn_back.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_back.DownImage")));
            this.btn_back.Image = null;
            this.btn_back.IsShowBorder = true;
            this.btn_back.Location = new System.Drawing.Point(791, 5);
            this.btn_back.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_back.MoveImage")));
            this.btn_back.Name = "btn_back";
            this.btn_back.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_back.NormalImage")));
            this.btn_back.Size = new System.Drawing.Size(88, 36);
            this.btn_back.TabIndex = 106;
            this.btn_back.TabStop = false;
            this.btn_back.Tag = "2";
            this.btn_back.Text = "返  回";
            this.btn_back.UseVisualStyleBackColor = true;
            this.btn_back.Click += new System.EventHandler(this.返回ToolStripMenuItem_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.BackColor = System.Drawing.Color.Transparent;
            this.btn_stop.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_stop.DownImage")));
            this.btn_stop.Enabled = false;
            this.btn_stop.Image = null;
            this.btn_stop.IsShowBorder = true;
            this.btn_stop.Location = new System.Drawing.Point(603, 5);
            this.btn_stop.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_stop.MoveImage")));
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_stop.NormalImage")));
            this.btn_stop.Size = new System.Drawing.Size(88, 36);
            this.btn_stop.TabIndex = 104;
            this.btn_stop.TabStop = false;
            this.btn_stop.Tag = "2";
            this.btn_stop.Text = "停  止";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_start
            // 
            this.btn_start.BackColor = System.Drawing.Color.Transparent;
            this.btn_start.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_start.DownImage")));
            this.btn_start.Image = null;
            this.btn_start.IsShowBorder = true;
            this.btn_start.Location = new System.Drawing.Point(509, 5);
            this.btn_start.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_start.MoveImage")));
            this.btn_start.Name = "btn_start";
            this.btn_start.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_start.NormalImage")));
            this.btn_start.Size = new System.Drawing.Size(88, 36);
            this.btn_start.TabIndex = 103;
            this.btn_start.TabStop = false;
            this.btn_start.Tag = "2";
            this.btn_start.Text = "开  始";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panel_button
            // 
            this.panel_button.BackColor = System.Drawing.Color.Transparent;
            this.panel_button.Controls.Add(this.btn_start);
            this.panel_button.Controls.Add(this.btn_stop);
            this.panel_button.Controls.Add(this.btn_dati);
            this.panel_button.Controls.Add(this.btn_back);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 719);
            this.panel_button.Name = "panel_button";
            this.panel_button.Padding = new System.Windows.Forms.Padding(506, 2, 2, 2);
            this.panel_button.Size = new System.Drawing.Size(1364, 47);
            this.panel_button.TabIndex = 112;
            this.panel_button.Visible = false;
            // 
            // Frm_Choose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(1364, 766);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.btn_exit);
            this.Controls.Add(this.panel_button);
            this.Name = "Frm_Choose";
            this.Controls.SetChildIndex(this.panel_button, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.btn_exit, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
