namespace KnowledgeContest
{
    partial class Frm_TitleChou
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_TitleChou));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更换背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_back = new Paway.Windows.Forms.QQButton();
            this.btn_start = new Paway.Windows.Forms.QQButton();
            this.btn_stop = new Paway.Windows.Forms.QQButton();
            this.btn_kaishi = new Paway.Windows.Forms.QQButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.control_Biaoqian1 = new MyWinformControl.Control_Biaoqian();
            this.panel_button = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1.SuspendLayout();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(646, 686);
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
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
            // 
            // 更换背景图片ToolStripMenuItem
            // 
            this.更换背景图片ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.背景图片;
            this.更换背景图片ToolStripMenuItem.Name = "更换背景图片ToolStripMenuItem";
            this.更换背景图片ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.更换背景图片ToolStripMenuItem.Text = "更换背景图片";
            this.更换背景图片ToolStripMenuItem.Click += new System.EventHandler(this.更换背景图片ToolStripMenuItem_Click);
            // 
            // 重置背景图片ToolStripMenuItem
            // 
            this.重置背景图片ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.恢复__1_;
            this.重置背景图片ToolStripMenuItem.Name = "重置背景图片ToolStripMenuItem";
            this.重置背景图片ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.重置背景图片ToolStripMenuItem.Text = "重置背景图片";
            this.重置背景图片ToolStripMenuItem.Click += new System.EventHandler(this.重置背景图片ToolStripMenuItem_Click);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.关闭1;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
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
            this.btn_back.Size = new System.Drawing.Size(88, 37);
            this.btn_back.TabIndex = 107;
            this.btn_back.TabStop = false;
            this.btn_back.Tag = "2";
            this.btn_back.Text = "返  回";
            this.btn_back.UseVisualStyleBackColor = true;
            this.btn_back.Click += new System.EventHandler(this.btn_back_Click_1);
            // 
            // btn_start
            // 
            this.btn_start.BackColor = System.Drawing.Color.Transparent;
            this.btn_start.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_start.DownImage")));
            this.btn_start.Enabled = false;
            this.btn_start.Image = null;
            this.btn_start.IsShowBorder = true;
            this.btn_start.Location = new System.Drawing.Point(697, 5);
            this.btn_start.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_start.MoveImage")));
            this.btn_start.Name = "btn_start";
            this.btn_start.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_start.NormalImage")));
            this.btn_start.Padding = new System.Windows.Forms.Padding(20);
            this.btn_start.Size = new System.Drawing.Size(88, 37);
            this.btn_start.TabIndex = 8;
            this.btn_start.TabStop = false;
            this.btn_start.Text = "开始答题";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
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
            this.btn_stop.Padding = new System.Windows.Forms.Padding(20);
            this.btn_stop.Size = new System.Drawing.Size(88, 37);
            this.btn_stop.TabIndex = 3;
            this.btn_stop.TabStop = false;
            this.btn_stop.Text = "停止抽题";
            this.btn_stop.UseVisualStyleBackColor = true;
            this.btn_stop.Click += new System.EventHandler(this.btn_stop_Click);
            // 
            // btn_kaishi
            // 
            this.btn_kaishi.BackColor = System.Drawing.Color.Transparent;
            this.btn_kaishi.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_kaishi.DownImage")));
            this.btn_kaishi.Image = null;
            this.btn_kaishi.IsShowBorder = true;
            this.btn_kaishi.Location = new System.Drawing.Point(509, 5);
            this.btn_kaishi.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_kaishi.MoveImage")));
            this.btn_kaishi.Name = "btn_kaishi";
            this.btn_kaishi.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_kaishi.NormalImage")));
            this.btn_kaishi.Padding = new System.Windows.Forms.Padding(20);
            this.btn_kaishi.Size = new System.Drawing.Size(88, 37);
            this.btn_kaishi.TabIndex = 7;
            this.btn_kaishi.TabStop = false;
            this.btn_kaishi.Text = "开始抽题";
            this.btn_kaishi.UseVisualStyleBackColor = true;
            this.btn_kaishi.Click += new System.EventHandler(this.btn_kaishi_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 40;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // control_Biaoqian1
            // 
            this.control_Biaoqian1.AutoSize = true;
            this.control_Biaoqian1.BackColor = System.Drawing.Color.Transparent;
            this.control_Biaoqian1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.control_Biaoqian1.ChildPartName = null;
            this.control_Biaoqian1.controlType = MyWinformControl.ControlType.标签;
            this.control_Biaoqian1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold);
            this.control_Biaoqian1.ImageId = "13";
            this.control_Biaoqian1.Location = new System.Drawing.Point(387, 228);
            this.control_Biaoqian1.Margin = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.control_Biaoqian1.Name = "control_Biaoqian1";
            this.control_Biaoqian1.Padding = new System.Windows.Forms.Padding(20);
            this.control_Biaoqian1.PartName = null;
            this.control_Biaoqian1.Size = new System.Drawing.Size(590, 311);
            this.control_Biaoqian1.Str_name = "";
            this.control_Biaoqian1.StrSign = null;
            this.control_Biaoqian1.TabIndex = 1;
            this.control_Biaoqian1.Tag = "抽题";
            this.control_Biaoqian1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.control_Biaoqian1.xuhao = 0;
            // 
            // panel_button
            // 
            this.panel_button.BackColor = System.Drawing.Color.Transparent;
            this.panel_button.Controls.Add(this.btn_kaishi);
            this.panel_button.Controls.Add(this.btn_stop);
            this.panel_button.Controls.Add(this.btn_start);
            this.panel_button.Controls.Add(this.btn_back);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 719);
            this.panel_button.Name = "panel_button";
            this.panel_button.Padding = new System.Windows.Forms.Padding(506, 2, 2, 2);
            this.panel_button.Size = new System.Drawing.Size(1364, 47);
            this.panel_button.TabIndex = 112;
            // 
            // Frm_TitleChou
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 766);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.control_Biaoqian1);
            this.Controls.Add(this.panel_button);
            this.Name = "Frm_TitleChou";
            this.Controls.SetChildIndex(this.panel_button, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.control_Biaoqian1, 0);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        public MyWinformControl.Control_Biaoqian control_Biaoqian1;
    }
}
