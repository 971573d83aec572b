namespace KnowledgeContest
{
    partial class Frm_TitleChoose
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_TitleChoose));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更换背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复默认位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.返回ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.pl_btn = new System.Windows.Forms.Panel();
            this.btn_dati = new Paway.Windows.Forms.QQButton();
            this.btn_back = new Paway.Windows.Forms.QQButton();
            this.btn_stop = new Paway.Windows.Forms.QQButton();
            this.btn_start = new Paway.Windows.Forms.QQButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.btn_close = new Paway.Windows.Forms.QQButton();
            this.contextMenuStrip1.SuspendLayout();
            this.pl_btn.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更换背景图片ToolStripMenuItem,
            this.重置背景图片ToolStripMenuItem,
            this.刷新ToolStripMenuItem,
            this.恢复默认位置ToolStripMenuItem,
            this.返回ToolStripMenuItem,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 136);
            // 
            // 更换背景图片ToolStripMenuItem
            // 
            this.更换背景图片ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.图片编辑;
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
            // 刷新ToolStripMenuItem
            // 
            this.刷新ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.刷新;
            this.刷新ToolStripMenuItem.Name = "刷新ToolStripMenuItem";
            this.刷新ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.刷新ToolStripMenuItem.Text = "刷新界面";
            this.刷新ToolStripMenuItem.Click += new System.EventHandler(this.刷新ToolStripMenuItem_Click);
            // 
            // 恢复默认位置ToolStripMenuItem
            // 
            this.恢复默认位置ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.恢复__1_;
            this.恢复默认位置ToolStripMenuItem.Name = "恢复默认位置ToolStripMenuItem";
            this.恢复默认位置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.恢复默认位置ToolStripMenuItem.Text = "恢复默认位置";
            this.恢复默认位置ToolStripMenuItem.Click += new System.EventHandler(this.恢复默认位置ToolStripMenuItem_Click);
            // 
            // 返回ToolStripMenuItem
            // 
            this.返回ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.取消;
            this.返回ToolStripMenuItem.Name = "返回ToolStripMenuItem";
            this.返回ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.返回ToolStripMenuItem.Text = "返回";
            this.返回ToolStripMenuItem.Click += new System.EventHandler(this.返回ToolStripMenuItem_Click);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.关闭1;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Visible = false;
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // button1
            // 
            this.button1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.button1.BackColor = System.Drawing.Color.Transparent;
            this.button1.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button1.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button1.Location = new System.Drawing.Point(1253, 727);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(108, 39);
            this.button1.TabIndex = 78;
            this.button1.TabStop = false;
            this.button1.Text = "返  回";
            this.button1.UseVisualStyleBackColor = false;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.button2.BackColor = System.Drawing.Color.Transparent;
            this.button2.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.button2.FlatAppearance.BorderSize = 0;
            this.button2.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.button2.Font = new System.Drawing.Font("微软雅黑", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.button2.Location = new System.Drawing.Point(1111, -45);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(108, 39);
            this.button2.TabIndex = 0;
            this.button2.UseVisualStyleBackColor = false;
            // 
            // pl_btn
            // 
            this.pl_btn.BackColor = System.Drawing.Color.Transparent;
            this.pl_btn.Controls.Add(this.btn_dati);
            this.pl_btn.Controls.Add(this.btn_back);
            this.pl_btn.Controls.Add(this.btn_stop);
            this.pl_btn.Controls.Add(this.btn_start);
            this.pl_btn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pl_btn.Location = new System.Drawing.Point(0, 727);
            this.pl_btn.Name = "pl_btn";
            this.pl_btn.Padding = new System.Windows.Forms.Padding(12);
            this.pl_btn.Size = new System.Drawing.Size(1364, 39);
            this.pl_btn.TabIndex = 79;
            this.pl_btn.Visible = false;
            // 
            // btn_dati
            // 
            this.btn_dati.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_dati.BackColor = System.Drawing.Color.Transparent;
            this.btn_dati.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_dati.DownImage")));
            this.btn_dati.Image = null;
            this.btn_dati.IsShowBorder = true;
            this.btn_dati.Location = new System.Drawing.Point(721, 3);
            this.btn_dati.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_dati.MoveImage")));
            this.btn_dati.Name = "btn_dati";
            this.btn_dati.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_dati.NormalImage")));
            this.btn_dati.Size = new System.Drawing.Size(81, 33);
            this.btn_dati.TabIndex = 107;
            this.btn_dati.Tag = "2";
            this.btn_dati.Text = "开始答题";
            this.btn_dati.UseVisualStyleBackColor = true;
            this.btn_dati.Click += new System.EventHandler(this.btn_dati_Click);
            // 
            // btn_back
            // 
            this.btn_back.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_back.BackColor = System.Drawing.Color.Transparent;
            this.btn_back.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_back.DownImage")));
            this.btn_back.Image = null;
            this.btn_back.IsShowBorder = true;
            this.btn_back.Location = new System.Drawing.Point(809, 3);
            this.btn_back.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_back.MoveImage")));
            this.btn_back.Name = "btn_back";
            this.btn_back.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_back.NormalImage")));
            this.btn_back.Size = new System.Drawing.Size(81, 33);
            this.btn_back.TabIndex = 106;
            this.btn_back.Tag = "2";
            this.btn_back.Text = "返  回";
            this.btn_back.UseVisualStyleBackColor = true;
            this.btn_back.Click += new System.EventHandler(this.返回ToolStripMenuItem_Click);
            // 
            // btn_stop
            // 
            this.btn_stop.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_stop.BackColor = System.Drawing.Color.Transparent;
            this.btn_stop.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_stop.DownImage")));
            this.btn_stop.Enabled = false;
            this.btn_stop.Image = null;
            this.btn_stop.IsShowBorder = true;
            this.btn_stop.Location = new System.Drawing.Point(643, 3);
            this.btn_stop.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_stop.MoveImage")));
            this.btn_stop.Name = "btn_stop";
            this.btn_stop.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_stop.NormalImage")));
            this.btn_stop.Size = new System.Drawing.Size(72, 33);
            this.btn_stop.TabIndex = 104;
            this.btn_stop.Tag = "2";
            this.btn_stop.Text = "停  止";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_start
            // 
            this.btn_start.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_start.BackColor = System.Drawing.Color.Transparent;
            this.btn_start.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_start.DownImage")));
            this.btn_start.Image = null;
            this.btn_start.IsShowBorder = true;
            this.btn_start.Location = new System.Drawing.Point(564, 3);
            this.btn_start.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_start.MoveImage")));
            this.btn_start.Name = "btn_start";
            this.btn_start.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_start.NormalImage")));
            this.btn_start.Size = new System.Drawing.Size(72, 33);
            this.btn_start.TabIndex = 103;
            this.btn_start.Tag = "2";
            this.btn_start.Text = "开  始";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 200;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // btn_close
            // 
            this.btn_close.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_close.BackColor = System.Drawing.Color.Transparent;
            this.btn_close.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_close.DownImage")));
            this.btn_close.Image = null;
            this.btn_close.IsShowBorder = true;
            this.btn_close.Location = new System.Drawing.Point(643, 706);
            this.btn_close.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_close.MoveImage")));
            this.btn_close.Name = "btn_close";
            this.btn_close.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_close.NormalImage")));
            this.btn_close.Size = new System.Drawing.Size(72, 33);
            this.btn_close.TabIndex = 105;
            this.btn_close.Tag = "2";
            this.btn_close.Text = "关闭";
            this.btn_close.UseVisualStyleBackColor = true;
            this.btn_close.Visible = false;
            this.btn_close.Click += new System.EventHandler(this.btn_close_Click);
            // 
            // Frm_TitleChoose
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.CancelButton = this.button1;
            this.ClientSize = new System.Drawing.Size(1364, 766);
            this.ControlBox = false;
            this.Controls.Add(this.btn_close);
            this.Controls.Add(this.pl_btn);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "Frm_TitleChoose";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Activated += new System.EventHandler(this.Frm_TitleChoose_Activated);
            this.Load += new System.EventHandler(this.Frm_TitleChoose_Load);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Frm_TitleChoose_KeyPress);
            this.contextMenuStrip1.ResumeLayout(false);
            this.pl_btn.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 刷新ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 返回ToolStripMenuItem;
        public System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.ToolStripMenuItem 更换背景图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 重置背景图片ToolStripMenuItem;
        private System.Windows.Forms.Panel pl_btn;
        private Paway.Windows.Forms.QQButton btn_back;
        private Paway.Windows.Forms.QQButton btn_stop;
        private Paway.Windows.Forms.QQButton btn_start;
        private Paway.Windows.Forms.QQButton btn_dati;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripMenuItem 恢复默认位置ToolStripMenuItem;
        public Paway.Windows.Forms.QQButton btn_close;
    }
}
