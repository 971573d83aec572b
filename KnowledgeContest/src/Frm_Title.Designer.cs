namespace KnowledgeContest
{
    partial class Frm_Title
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Frm_Title));
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更换背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.答案字最多的题目ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.题目字最多的题目ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.分数标签水平居中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分数标签垂直居中ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分数标签水平对齐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分数标签垂直对齐ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.刷新界面ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.恢复默认位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.题目跳转ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmb_timuxuhao = new System.Windows.Forms.ToolStripComboBox();
            this.选择ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.题目ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.答案ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.题目序号ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.倒计时ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.抢答提示ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.分数标签ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.恢复图片位置ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_back = new Paway.Windows.Forms.QQButton();
            this.btn_data = new Paway.Windows.Forms.QQButton();
            this.btn_result = new Paway.Windows.Forms.QQButton();
            this.btn_up = new Paway.Windows.Forms.QQButton();
            this.btn_next = new Paway.Windows.Forms.QQButton();
            this.btn_chakan = new Paway.Windows.Forms.QQButton();
            this.btn_section = new Paway.Windows.Forms.QQButton();
            this.btn_zt = new Paway.Windows.Forms.QQButton();
            this.btn_start = new Paway.Windows.Forms.QQButton();
            this.btn_respond = new Paway.Windows.Forms.QQButton();
            this.btn_kaishi = new Paway.Windows.Forms.QQButton();
            this.btn_shiping = new Paway.Windows.Forms.QQButton();
            this.btn_play = new Paway.Windows.Forms.QQButton();
            this.btn_tishi = new Paway.Windows.Forms.QQButton();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.pic_image = new System.Windows.Forms.PictureBox();
            this.ct_ts = new MyWinformControl.Control_Biaoqian();
            this.ct_time = new MyWinformControl.Control_Biaoqian();
            this.ct_daan = new MyWinformControl.Control_Biaoqian();
            this.ct_timu = new MyWinformControl.Control_Biaoqian();
            this.ct_tihao = new MyWinformControl.Control_Biaoqian();
            this.panel_button = new System.Windows.Forms.FlowLayoutPanel();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_image)).BeginInit();
            this.panel_button.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_close
            // 
            this.btn_close.Location = new System.Drawing.Point(667, 680);
            // 
            // button1
            // 
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.button1.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.button1.Location = new System.Drawing.Point(1277, 726);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.更换背景图片ToolStripMenuItem,
            this.重置背景图片ToolStripMenuItem,
            this.toolStripSeparator1,
            this.答案字最多的题目ToolStripMenuItem,
            this.题目字最多的题目ToolStripMenuItem,
            this.toolStripSeparator3,
            this.分数标签水平居中ToolStripMenuItem,
            this.分数标签垂直居中ToolStripMenuItem,
            this.分数标签水平对齐ToolStripMenuItem,
            this.分数标签垂直对齐ToolStripMenuItem,
            this.刷新界面ToolStripMenuItem,
            this.toolStripSeparator4,
            this.恢复默认位置ToolStripMenuItem,
            this.toolStripSeparator5,
            this.题目跳转ToolStripMenuItem,
            this.选择ToolStripMenuItem,
            this.toolStripSeparator6,
            this.关闭ToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(173, 320);
            // 
            // 更换背景图片ToolStripMenuItem
            // 
            this.更换背景图片ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.背景图片;
            this.更换背景图片ToolStripMenuItem.Name = "更换背景图片ToolStripMenuItem";
            this.更换背景图片ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.更换背景图片ToolStripMenuItem.Text = "更换背景图片";
            this.更换背景图片ToolStripMenuItem.Click += new System.EventHandler(this.更换背景图片ToolStripMenuItem_Click);
            // 
            // 重置背景图片ToolStripMenuItem
            // 
            this.重置背景图片ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.恢复__1_;
            this.重置背景图片ToolStripMenuItem.Name = "重置背景图片ToolStripMenuItem";
            this.重置背景图片ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.重置背景图片ToolStripMenuItem.Text = "重置背景图片";
            this.重置背景图片ToolStripMenuItem.Click += new System.EventHandler(this.重置背景图片ToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(169, 6);
            // 
            // 答案字最多的题目ToolStripMenuItem
            // 
            this.答案字最多的题目ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.多;
            this.答案字最多的题目ToolStripMenuItem.Name = "答案字最多的题目ToolStripMenuItem";
            this.答案字最多的题目ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.答案字最多的题目ToolStripMenuItem.Text = "答案字最多的题目";
            this.答案字最多的题目ToolStripMenuItem.Click += new System.EventHandler(this.答案字最多的题目ToolStripMenuItem_Click);
            // 
            // 题目字最多的题目ToolStripMenuItem
            // 
            this.题目字最多的题目ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.多;
            this.题目字最多的题目ToolStripMenuItem.Name = "题目字最多的题目ToolStripMenuItem";
            this.题目字最多的题目ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.题目字最多的题目ToolStripMenuItem.Text = "题目字最多的题目";
            this.题目字最多的题目ToolStripMenuItem.Click += new System.EventHandler(this.题目字最多的题目ToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(169, 6);
            // 
            // 分数标签水平居中ToolStripMenuItem
            // 
            this.分数标签水平居中ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.居中对齐1;
            this.分数标签水平居中ToolStripMenuItem.Name = "分数标签水平居中ToolStripMenuItem";
            this.分数标签水平居中ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.分数标签水平居中ToolStripMenuItem.Text = "分数标签水平居中";
            this.分数标签水平居中ToolStripMenuItem.Visible = false;
            this.分数标签水平居中ToolStripMenuItem.Click += new System.EventHandler(this.分数标签水平居中ToolStripMenuItem_Click);
            // 
            // 分数标签垂直居中ToolStripMenuItem
            // 
            this.分数标签垂直居中ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.垂直居中;
            this.分数标签垂直居中ToolStripMenuItem.Name = "分数标签垂直居中ToolStripMenuItem";
            this.分数标签垂直居中ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.分数标签垂直居中ToolStripMenuItem.Text = "分数标签垂直居中";
            this.分数标签垂直居中ToolStripMenuItem.Visible = false;
            this.分数标签垂直居中ToolStripMenuItem.Click += new System.EventHandler(this.分数标签垂直居中ToolStripMenuItem_Click);
            // 
            // 分数标签水平对齐ToolStripMenuItem
            // 
            this.分数标签水平对齐ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.水平对齐;
            this.分数标签水平对齐ToolStripMenuItem.Name = "分数标签水平对齐ToolStripMenuItem";
            this.分数标签水平对齐ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.分数标签水平对齐ToolStripMenuItem.Text = "分数标签水平对齐";
            this.分数标签水平对齐ToolStripMenuItem.Visible = false;
            this.分数标签水平对齐ToolStripMenuItem.Click += new System.EventHandler(this.分数标签水平对齐ToolStripMenuItem_Click);
            // 
            // 分数标签垂直对齐ToolStripMenuItem
            // 
            this.分数标签垂直对齐ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.垂直对齐;
            this.分数标签垂直对齐ToolStripMenuItem.Name = "分数标签垂直对齐ToolStripMenuItem";
            this.分数标签垂直对齐ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.分数标签垂直对齐ToolStripMenuItem.Text = "分数标签垂直对齐";
            this.分数标签垂直对齐ToolStripMenuItem.Visible = false;
            this.分数标签垂直对齐ToolStripMenuItem.Click += new System.EventHandler(this.分数标签垂直对齐ToolStripMenuItem_Click);
            // 
            // 刷新界面ToolStripMenuItem
            // 
            this.刷新界面ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.刷新;
            this.刷新界面ToolStripMenuItem.Name = "刷新界面ToolStripMenuItem";
            this.刷新界面ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.刷新界面ToolStripMenuItem.Text = "刷新界面";
            this.刷新界面ToolStripMenuItem.Visible = false;
            this.刷新界面ToolStripMenuItem.Click += new System.EventHandler(this.刷新界面ToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(169, 6);
            // 
            // 恢复默认位置ToolStripMenuItem
            // 
            this.恢复默认位置ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.恢复__1_;
            this.恢复默认位置ToolStripMenuItem.Name = "恢复默认位置ToolStripMenuItem";
            this.恢复默认位置ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.恢复默认位置ToolStripMenuItem.Text = "恢复默认位置";
            this.恢复默认位置ToolStripMenuItem.Click += new System.EventHandler(this.恢复默认位置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(169, 6);
            // 
            // 题目跳转ToolStripMenuItem
            // 
            this.题目跳转ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmb_timuxuhao});
            this.题目跳转ToolStripMenuItem.Name = "题目跳转ToolStripMenuItem";
            this.题目跳转ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.题目跳转ToolStripMenuItem.Text = "题目跳转到";
            // 
            // cmb_timuxuhao
            // 
            this.cmb_timuxuhao.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmb_timuxuhao.Name = "cmb_timuxuhao";
            this.cmb_timuxuhao.Size = new System.Drawing.Size(121, 25);
            this.cmb_timuxuhao.SelectedIndexChanged += new System.EventHandler(this.cmb_timuxuhao_SelectedIndexChanged);
            // 
            // 选择ToolStripMenuItem
            // 
            this.选择ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.题目ToolStripMenuItem,
            this.答案ToolStripMenuItem,
            this.题目序号ToolStripMenuItem,
            this.倒计时ToolStripMenuItem,
            this.抢答提示ToolStripMenuItem,
            this.分数标签ToolStripMenuItem,
            this.恢复图片位置ToolStripMenuItem});
            this.选择ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.选择;
            this.选择ToolStripMenuItem.Name = "选择ToolStripMenuItem";
            this.选择ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.选择ToolStripMenuItem.Text = "选择";
            // 
            // 题目ToolStripMenuItem
            // 
            this.题目ToolStripMenuItem.Name = "题目ToolStripMenuItem";
            this.题目ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.题目ToolStripMenuItem.Text = "题目";
            this.题目ToolStripMenuItem.Click += new System.EventHandler(this.题目ToolStripMenuItem_Click);
            // 
            // 答案ToolStripMenuItem
            // 
            this.答案ToolStripMenuItem.Name = "答案ToolStripMenuItem";
            this.答案ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.答案ToolStripMenuItem.Text = "答案";
            this.答案ToolStripMenuItem.Click += new System.EventHandler(this.答案ToolStripMenuItem_Click);
            // 
            // 题目序号ToolStripMenuItem
            // 
            this.题目序号ToolStripMenuItem.Name = "题目序号ToolStripMenuItem";
            this.题目序号ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.题目序号ToolStripMenuItem.Text = "题目序号";
            this.题目序号ToolStripMenuItem.Click += new System.EventHandler(this.题目序号ToolStripMenuItem_Click);
            // 
            // 倒计时ToolStripMenuItem
            // 
            this.倒计时ToolStripMenuItem.Name = "倒计时ToolStripMenuItem";
            this.倒计时ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.倒计时ToolStripMenuItem.Text = "倒计时";
            this.倒计时ToolStripMenuItem.Click += new System.EventHandler(this.倒计时ToolStripMenuItem_Click);
            // 
            // 抢答提示ToolStripMenuItem
            // 
            this.抢答提示ToolStripMenuItem.Name = "抢答提示ToolStripMenuItem";
            this.抢答提示ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.抢答提示ToolStripMenuItem.Text = "抢答提示";
            this.抢答提示ToolStripMenuItem.Click += new System.EventHandler(this.抢答提示ToolStripMenuItem_Click);
            // 
            // 分数标签ToolStripMenuItem
            // 
            this.分数标签ToolStripMenuItem.Name = "分数标签ToolStripMenuItem";
            this.分数标签ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.分数标签ToolStripMenuItem.Text = "分数标签";
            this.分数标签ToolStripMenuItem.Click += new System.EventHandler(this.分数标签ToolStripMenuItem_Click);
            // 
            // 恢复图片位置ToolStripMenuItem
            // 
            this.恢复图片位置ToolStripMenuItem.Name = "恢复图片位置ToolStripMenuItem";
            this.恢复图片位置ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.恢复图片位置ToolStripMenuItem.Text = "恢复图片位置";
            this.恢复图片位置ToolStripMenuItem.Click += new System.EventHandler(this.恢复图片位置ToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(169, 6);
            // 
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.关闭1;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(172, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // btn_back
            // 
            this.btn_back.BackColor = System.Drawing.Color.Transparent;
            this.btn_back.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btn_back.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_back.DownImage")));
            this.btn_back.Image = null;
            this.btn_back.IsShowBorder = true;
            this.btn_back.Location = new System.Drawing.Point(80, 48);
            this.btn_back.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_back.MoveImage")));
            this.btn_back.Name = "btn_back";
            this.btn_back.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_back.NormalImage")));
            this.btn_back.Padding = new System.Windows.Forms.Padding(20);
            this.btn_back.Size = new System.Drawing.Size(88, 37);
            this.btn_back.TabIndex = 4;
            this.btn_back.TabStop = false;
            this.btn_back.Text = "返      回";
            this.btn_back.UseVisualStyleBackColor = true;
            this.btn_back.Click += new System.EventHandler(this.bt_back_Click);
            // 
            // btn_data
            // 
            this.btn_data.BackColor = System.Drawing.Color.Transparent;
            this.btn_data.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_data.DownImage")));
            this.btn_data.Image = null;
            this.btn_data.IsShowBorder = true;
            this.btn_data.Location = new System.Drawing.Point(1228, 5);
            this.btn_data.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_data.MoveImage")));
            this.btn_data.Name = "btn_data";
            this.btn_data.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_data.NormalImage")));
            this.btn_data.Padding = new System.Windows.Forms.Padding(20);
            this.btn_data.Size = new System.Drawing.Size(88, 37);
            this.btn_data.TabIndex = 15;
            this.btn_data.TabStop = false;
            this.btn_data.Text = "查看数据";
            this.btn_data.UseVisualStyleBackColor = true;
            this.btn_data.Click += new System.EventHandler(this.btn_data_Click);
            // 
            // btn_result
            // 
            this.btn_result.BackColor = System.Drawing.Color.Transparent;
            this.btn_result.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_result.DownImage")));
            this.btn_result.Image = null;
            this.btn_result.IsShowBorder = true;
            this.btn_result.Location = new System.Drawing.Point(1134, 5);
            this.btn_result.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_result.MoveImage")));
            this.btn_result.Name = "btn_result";
            this.btn_result.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_result.NormalImage")));
            this.btn_result.Padding = new System.Windows.Forms.Padding(20);
            this.btn_result.Size = new System.Drawing.Size(88, 37);
            this.btn_result.TabIndex = 13;
            this.btn_result.TabStop = false;
            this.btn_result.Text = "查看排名";
            this.btn_result.UseVisualStyleBackColor = true;
            this.btn_result.Click += new System.EventHandler(this.btn_result_Click);
            // 
            // btn_up
            // 
            this.btn_up.BackColor = System.Drawing.Color.Transparent;
            this.btn_up.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_up.DownImage")));
            this.btn_up.Image = null;
            this.btn_up.IsShowBorder = true;
            this.btn_up.Location = new System.Drawing.Point(644, 5);
            this.btn_up.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_up.MoveImage")));
            this.btn_up.Name = "btn_up";
            this.btn_up.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_up.NormalImage")));
            this.btn_up.Padding = new System.Windows.Forms.Padding(10);
            this.btn_up.Size = new System.Drawing.Size(84, 37);
            this.btn_up.TabIndex = 11;
            this.btn_up.TabStop = false;
            this.btn_up.Text = "上 一 题";
            this.btn_up.UseVisualStyleBackColor = true;
            this.btn_up.Click += new System.EventHandler(this.btn_up_Click);
            // 
            // btn_next
            // 
            this.btn_next.BackColor = System.Drawing.Color.Transparent;
            this.btn_next.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_next.DownImage")));
            this.btn_next.Image = null;
            this.btn_next.IsShowBorder = true;
            this.btn_next.Location = new System.Drawing.Point(550, 5);
            this.btn_next.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_next.MoveImage")));
            this.btn_next.Name = "btn_next";
            this.btn_next.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_next.NormalImage")));
            this.btn_next.Padding = new System.Windows.Forms.Padding(20);
            this.btn_next.Size = new System.Drawing.Size(88, 37);
            this.btn_next.TabIndex = 3;
            this.btn_next.TabStop = false;
            this.btn_next.Text = "下  一 题";
            this.btn_next.UseVisualStyleBackColor = true;
            this.btn_next.VisibleChanged += new System.EventHandler(this.btn_next_VisibleChanged);
            this.btn_next.Click += new System.EventHandler(this.btn_next_Click);
            // 
            // btn_chakan
            // 
            this.btn_chakan.BackColor = System.Drawing.Color.Transparent;
            this.btn_chakan.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_chakan.DownImage")));
            this.btn_chakan.Image = null;
            this.btn_chakan.IsShowBorder = true;
            this.btn_chakan.Location = new System.Drawing.Point(1040, 5);
            this.btn_chakan.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_chakan.MoveImage")));
            this.btn_chakan.Name = "btn_chakan";
            this.btn_chakan.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_chakan.NormalImage")));
            this.btn_chakan.Padding = new System.Windows.Forms.Padding(20);
            this.btn_chakan.Size = new System.Drawing.Size(88, 37);
            this.btn_chakan.TabIndex = 5;
            this.btn_chakan.TabStop = false;
            this.btn_chakan.Text = "查看答案";
            this.btn_chakan.UseVisualStyleBackColor = true;
            this.btn_chakan.Click += new System.EventHandler(this.btn_chakan_Click);
            // 
            // btn_section
            // 
            this.btn_section.BackColor = System.Drawing.Color.Transparent;
            this.btn_section.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_section.DownImage")));
            this.btn_section.Image = null;
            this.btn_section.IsShowBorder = true;
            this.btn_section.Location = new System.Drawing.Point(922, 5);
            this.btn_section.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_section.MoveImage")));
            this.btn_section.Name = "btn_section";
            this.btn_section.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_section.NormalImage")));
            this.btn_section.Padding = new System.Windows.Forms.Padding(20);
            this.btn_section.Size = new System.Drawing.Size(112, 37);
            this.btn_section.TabIndex = 12;
            this.btn_section.TabStop = false;
            this.btn_section.Text = "按字查看答案";
            this.btn_section.UseVisualStyleBackColor = true;
            this.btn_section.Visible = false;
            this.btn_section.Click += new System.EventHandler(this.btn_section_Click);
            // 
            // btn_zt
            // 
            this.btn_zt.BackColor = System.Drawing.Color.Transparent;
            this.btn_zt.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_zt.DownImage")));
            this.btn_zt.Image = null;
            this.btn_zt.IsShowBorder = true;
            this.btn_zt.Location = new System.Drawing.Point(456, 5);
            this.btn_zt.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_zt.MoveImage")));
            this.btn_zt.Name = "btn_zt";
            this.btn_zt.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_zt.NormalImage")));
            this.btn_zt.Padding = new System.Windows.Forms.Padding(20);
            this.btn_zt.Size = new System.Drawing.Size(88, 37);
            this.btn_zt.TabIndex = 2;
            this.btn_zt.TabStop = false;
            this.btn_zt.Text = "暂      停";
            this.btn_zt.UseVisualStyleBackColor = true;
            this.btn_zt.Click += new System.EventHandler(this.btn_zt_Click);
            // 
            // btn_start
            // 
            this.btn_start.BackColor = System.Drawing.Color.Transparent;
            this.btn_start.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_start.DownImage")));
            this.btn_start.Image = null;
            this.btn_start.IsShowBorder = true;
            this.btn_start.Location = new System.Drawing.Point(362, 5);
            this.btn_start.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_start.MoveImage")));
            this.btn_start.Name = "btn_start";
            this.btn_start.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_start.NormalImage")));
            this.btn_start.Padding = new System.Windows.Forms.Padding(20);
            this.btn_start.Size = new System.Drawing.Size(88, 37);
            this.btn_start.TabIndex = 1;
            this.btn_start.TabStop = false;
            this.btn_start.Text = "开始计时";
            this.btn_start.UseVisualStyleBackColor = true;
            this.btn_start.Click += new System.EventHandler(this.btn_start_Click);
            // 
            // btn_respond
            // 
            this.btn_respond.BackColor = System.Drawing.Color.Transparent;
            this.btn_respond.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_respond.DownImage")));
            this.btn_respond.Image = null;
            this.btn_respond.IsShowBorder = true;
            this.btn_respond.Location = new System.Drawing.Point(268, 5);
            this.btn_respond.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_respond.MoveImage")));
            this.btn_respond.Name = "btn_respond";
            this.btn_respond.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_respond.NormalImage")));
            this.btn_respond.Padding = new System.Windows.Forms.Padding(20);
            this.btn_respond.Size = new System.Drawing.Size(88, 37);
            this.btn_respond.TabIndex = 6;
            this.btn_respond.TabStop = false;
            this.btn_respond.Text = "开始抢答";
            this.btn_respond.UseVisualStyleBackColor = true;
            this.btn_respond.Visible = false;
            this.btn_respond.Click += new System.EventHandler(this.btn_respond_Click);
            // 
            // btn_kaishi
            // 
            this.btn_kaishi.BackColor = System.Drawing.Color.Transparent;
            this.btn_kaishi.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_kaishi.DownImage")));
            this.btn_kaishi.Image = null;
            this.btn_kaishi.IsShowBorder = true;
            this.btn_kaishi.Location = new System.Drawing.Point(174, 5);
            this.btn_kaishi.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_kaishi.MoveImage")));
            this.btn_kaishi.Name = "btn_kaishi";
            this.btn_kaishi.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_kaishi.NormalImage")));
            this.btn_kaishi.Padding = new System.Windows.Forms.Padding(20);
            this.btn_kaishi.Size = new System.Drawing.Size(88, 37);
            this.btn_kaishi.TabIndex = 7;
            this.btn_kaishi.TabStop = false;
            this.btn_kaishi.Text = "开始答题";
            this.btn_kaishi.UseVisualStyleBackColor = true;
            this.btn_kaishi.Visible = false;
            this.btn_kaishi.Click += new System.EventHandler(this.btn_kaishi_Click);
            // 
            // btn_shiping
            // 
            this.btn_shiping.BackColor = System.Drawing.Color.Transparent;
            this.btn_shiping.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_shiping.DownImage")));
            this.btn_shiping.Image = null;
            this.btn_shiping.IsShowBorder = true;
            this.btn_shiping.Location = new System.Drawing.Point(828, 5);
            this.btn_shiping.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_shiping.MoveImage")));
            this.btn_shiping.Name = "btn_shiping";
            this.btn_shiping.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_shiping.NormalImage")));
            this.btn_shiping.Padding = new System.Windows.Forms.Padding(20);
            this.btn_shiping.Size = new System.Drawing.Size(88, 37);
            this.btn_shiping.TabIndex = 14;
            this.btn_shiping.TabStop = false;
            this.btn_shiping.Text = "播放视频";
            this.btn_shiping.UseVisualStyleBackColor = true;
            this.btn_shiping.Visible = false;
            this.btn_shiping.Click += new System.EventHandler(this.btn_shiping_Click);
            // 
            // btn_play
            // 
            this.btn_play.BackColor = System.Drawing.Color.Transparent;
            this.btn_play.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_play.DownImage")));
            this.btn_play.Image = null;
            this.btn_play.IsShowBorder = true;
            this.btn_play.Location = new System.Drawing.Point(734, 5);
            this.btn_play.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_play.MoveImage")));
            this.btn_play.Name = "btn_play";
            this.btn_play.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_play.NormalImage")));
            this.btn_play.Padding = new System.Windows.Forms.Padding(20);
            this.btn_play.Size = new System.Drawing.Size(88, 37);
            this.btn_play.TabIndex = 8;
            this.btn_play.TabStop = false;
            this.btn_play.Text = "播放音频";
            this.btn_play.UseVisualStyleBackColor = true;
            this.btn_play.Visible = false;
            this.btn_play.Click += new System.EventHandler(this.btn_play_Click);
            // 
            // btn_tishi
            // 
            this.btn_tishi.BackColor = System.Drawing.Color.Transparent;
            this.btn_tishi.DownImage = ((System.Drawing.Image)(resources.GetObject("btn_tishi.DownImage")));
            this.btn_tishi.Image = null;
            this.btn_tishi.IsShowBorder = true;
            this.btn_tishi.Location = new System.Drawing.Point(80, 5);
            this.btn_tishi.MoveImage = ((System.Drawing.Image)(resources.GetObject("btn_tishi.MoveImage")));
            this.btn_tishi.Name = "btn_tishi";
            this.btn_tishi.NormalImage = ((System.Drawing.Image)(resources.GetObject("btn_tishi.NormalImage")));
            this.btn_tishi.Padding = new System.Windows.Forms.Padding(20);
            this.btn_tishi.Size = new System.Drawing.Size(88, 37);
            this.btn_tishi.TabIndex = 9;
            this.btn_tishi.TabStop = false;
            this.btn_tishi.Text = "查看提示";
            this.btn_tishi.UseVisualStyleBackColor = true;
            this.btn_tishi.Visible = false;
            this.btn_tishi.Click += new System.EventHandler(this.btn_tishi_Click);
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // pic_image
            // 
            this.pic_image.BackColor = System.Drawing.Color.Transparent;
            this.pic_image.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pic_image.Location = new System.Drawing.Point(0, 423);
            this.pic_image.Name = "pic_image";
            this.pic_image.Size = new System.Drawing.Size(342, 178);
            this.pic_image.TabIndex = 78;
            this.pic_image.TabStop = false;
            this.pic_image.Visible = false;
            // 
            // ct_ts
            // 
            this.ct_ts.AutoSize = true;
            this.ct_ts.BackColor = System.Drawing.Color.Transparent;
            this.ct_ts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ct_ts.ChildPartName = null;
            this.ct_ts.controlType = MyWinformControl.ControlType.提示;
            this.ct_ts.Font = new System.Drawing.Font("微软雅黑", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ct_ts.ForeColor = System.Drawing.Color.Red;
            this.ct_ts.ImageId = "11";
            this.ct_ts.Location = new System.Drawing.Point(850, 293);
            this.ct_ts.Margin = new System.Windows.Forms.Padding(6, 5, 6, 5);
            this.ct_ts.Name = "ct_ts";
            this.ct_ts.Padding = new System.Windows.Forms.Padding(20, 8, 20, 8);
            this.ct_ts.PartName = null;
            this.ct_ts.Size = new System.Drawing.Size(219, 226);
            this.ct_ts.Str_name = "";
            this.ct_ts.str_timuid = null;
            this.ct_ts.StrSign = null;
            this.ct_ts.TabIndex = 77;
            this.ct_ts.Tag = "提示";
            this.ct_ts.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ct_ts.xuhao = 0;
            // 
            // ct_time
            // 
            this.ct_time.AutoSize = true;
            this.ct_time.BackColor = System.Drawing.Color.Transparent;
            this.ct_time.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ct_time.ChildPartName = null;
            this.ct_time.controlType = MyWinformControl.ControlType.时间;
            this.ct_time.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ct_time.ForeColor = System.Drawing.Color.Red;
            this.ct_time.ImageId = "9";
            this.ct_time.Location = new System.Drawing.Point(513, 181);
            this.ct_time.Margin = new System.Windows.Forms.Padding(11, 11, 11, 11);
            this.ct_time.Name = "ct_time";
            this.ct_time.Padding = new System.Windows.Forms.Padding(20, 2, 20, 2);
            this.ct_time.PartName = null;
            this.ct_time.Size = new System.Drawing.Size(215, 74);
            this.ct_time.Str_name = "";
            this.ct_time.str_timuid = null;
            this.ct_time.StrSign = null;
            this.ct_time.TabIndex = 5;
            this.ct_time.Tag = "时间";
            this.ct_time.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ct_time.xuhao = 0;
            // 
            // ct_daan
            // 
            this.ct_daan.AutoSize = true;
            this.ct_daan.BackColor = System.Drawing.Color.Transparent;
            this.ct_daan.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ct_daan.ChildPartName = null;
            this.ct_daan.controlType = MyWinformControl.ControlType.答案;
            this.ct_daan.Font = new System.Drawing.Font("微软雅黑", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ct_daan.ImageId = "7";
            this.ct_daan.Location = new System.Drawing.Point(183, 539);
            this.ct_daan.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.ct_daan.Name = "ct_daan";
            this.ct_daan.Padding = new System.Windows.Forms.Padding(20, 8, 20, 8);
            this.ct_daan.PartName = null;
            this.ct_daan.Size = new System.Drawing.Size(807, 117);
            this.ct_daan.Str_name = "";
            this.ct_daan.str_timuid = null;
            this.ct_daan.StrSign = null;
            this.ct_daan.TabIndex = 109;
            this.ct_daan.Tag = "答案";
            this.ct_daan.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ct_daan.xuhao = 0;
            // 
            // ct_timu
            // 
            this.ct_timu.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ct_timu.AutoSize = true;
            this.ct_timu.BackColor = System.Drawing.Color.Transparent;
            this.ct_timu.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ct_timu.ChildPartName = null;
            this.ct_timu.controlType = MyWinformControl.ControlType.题目;
            this.ct_timu.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ct_timu.ImageId = "6";
            this.ct_timu.Location = new System.Drawing.Point(166, 293);
            this.ct_timu.Margin = new System.Windows.Forms.Padding(11, 11, 11, 11);
            this.ct_timu.Name = "ct_timu";
            this.ct_timu.Padding = new System.Windows.Forms.Padding(20, 8, 20, 8);
            this.ct_timu.PartName = null;
            this.ct_timu.Size = new System.Drawing.Size(750, 232);
            this.ct_timu.Str_name = "";
            this.ct_timu.str_timuid = null;
            this.ct_timu.StrSign = null;
            this.ct_timu.TabIndex = 2;
            this.ct_timu.Tag = "题目";
            this.ct_timu.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.ct_timu.xuhao = 0;
            // 
            // ct_tihao
            // 
            this.ct_tihao.AutoSize = true;
            this.ct_tihao.BackColor = System.Drawing.Color.Transparent;
            this.ct_tihao.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ct_tihao.ChildPartName = null;
            this.ct_tihao.controlType = MyWinformControl.ControlType.题号;
            this.ct_tihao.Font = new System.Drawing.Font("微软雅黑", 26.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ct_tihao.ImageId = "8";
            this.ct_tihao.Location = new System.Drawing.Point(36, 242);
            this.ct_tihao.Margin = new System.Windows.Forms.Padding(11, 11, 11, 11);
            this.ct_tihao.Name = "ct_tihao";
            this.ct_tihao.Padding = new System.Windows.Forms.Padding(8, 6, 8, 6);
            this.ct_tihao.PartName = null;
            this.ct_tihao.Size = new System.Drawing.Size(105, 106);
            this.ct_tihao.Str_name = "";
            this.ct_tihao.str_timuid = null;
            this.ct_tihao.StrSign = null;
            this.ct_tihao.TabIndex = 4;
            this.ct_tihao.Tag = "题号";
            this.ct_tihao.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ct_tihao.xuhao = 0;
            // 
            // panel_button
            // 
            this.panel_button.BackColor = System.Drawing.Color.Transparent;
            this.panel_button.Controls.Add(this.btn_tishi);
            this.panel_button.Controls.Add(this.btn_kaishi);
            this.panel_button.Controls.Add(this.btn_respond);
            this.panel_button.Controls.Add(this.btn_start);
            this.panel_button.Controls.Add(this.btn_zt);
            this.panel_button.Controls.Add(this.btn_next);
            this.panel_button.Controls.Add(this.btn_up);
            this.panel_button.Controls.Add(this.btn_play);
            this.panel_button.Controls.Add(this.btn_shiping);
            this.panel_button.Controls.Add(this.btn_section);
            this.panel_button.Controls.Add(this.btn_chakan);
            this.panel_button.Controls.Add(this.btn_result);
            this.panel_button.Controls.Add(this.btn_data);
            this.panel_button.Controls.Add(this.btn_back);
            this.panel_button.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_button.Location = new System.Drawing.Point(0, 718);
            this.panel_button.Margin = new System.Windows.Forms.Padding(2);
            this.panel_button.Name = "panel_button";
            this.panel_button.Padding = new System.Windows.Forms.Padding(77, 2, 2, 2);
            this.panel_button.Size = new System.Drawing.Size(1386, 48);
            this.panel_button.TabIndex = 111;
            // 
            // Frm_Title
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = this.btn_back;
            this.ClientSize = new System.Drawing.Size(1386, 766);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.panel_button);
            this.Controls.Add(this.pic_image);
            this.Controls.Add(this.ct_daan);
            this.Controls.Add(this.ct_timu);
            this.Controls.Add(this.ct_time);
            this.Controls.Add(this.ct_ts);
            this.Controls.Add(this.ct_tihao);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "Frm_Title";
            this.Text = "Frm_Title";
            this.Activated += new System.EventHandler(this.Frm_Title_Activated);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Frm_Title_FormClosed);
            this.Load += new System.EventHandler(this.Frm_Title_Load);
            this.Controls.SetChildIndex(this.ct_tihao, 0);
            this.Controls.SetChildIndex(this.button1, 0);
            this.Controls.SetChildIndex(this.ct_ts, 0);
            this.Controls.SetChildIndex(this.ct_time, 0);
            this.Controls.SetChildIndex(this.ct_timu, 0);
            this.Controls.SetChildIndex(this.ct_daan, 0);
            this.Controls.SetChildIndex(this.pic_image, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.Controls.SetChildIndex(this.panel_button, 0);
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic_image)).EndInit();
            this.panel_button.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Paway.Windows.Forms.QQButton btn_next;
        private Paway.Windows.Forms.QQButton btn_zt;
        private Paway.Windows.Forms.QQButton btn_start;
        private MyWinformControl.Control_Biaoqian ct_daan;
        private Paway.Windows.Forms.QQButton btn_chakan;
        private MyWinformControl.Control_Biaoqian ct_time;
        private System.Windows.Forms.ToolStripMenuItem 答案字最多的题目ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 题目字最多的题目ToolStripMenuItem;
        public System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        public Paway.Windows.Forms.QQButton btn_back;
        public System.Windows.Forms.ToolStripMenuItem 关闭ToolStripMenuItem;
        private Paway.Windows.Forms.QQButton btn_respond;
        private MyWinformControl.Control_Biaoqian ct_ts;
        private System.Windows.Forms.ToolStripMenuItem 分数标签水平对齐ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 分数标签垂直对齐ToolStripMenuItem;
        private System.Windows.Forms.PictureBox pic_image;
        private Paway.Windows.Forms.QQButton btn_kaishi;
        private System.Windows.Forms.ToolStripMenuItem 更换背景图片ToolStripMenuItem;
        private Paway.Windows.Forms.QQButton btn_play;
        private Paway.Windows.Forms.QQButton btn_up;
        private Paway.Windows.Forms.QQButton btn_section;
        public Paway.Windows.Forms.QQButton btn_tishi;
        public Paway.Windows.Forms.QQButton btn_result;
        private Paway.Windows.Forms.QQButton btn_shiping;
        private System.Windows.Forms.ToolStripMenuItem 重置背景图片ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem 刷新界面ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 恢复默认位置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
        public System.Windows.Forms.Timer timer1;
        public Paway.Windows.Forms.QQButton btn_data;
        private System.Windows.Forms.ToolStripMenuItem 选择ToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem 题目ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 答案ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 题目序号ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 倒计时ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 抢答提示ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 分数标签ToolStripMenuItem;
        public System.Windows.Forms.FlowLayoutPanel panel_button;
        private System.Windows.Forms.ToolStripMenuItem 恢复图片位置ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 题目跳转ToolStripMenuItem;
        private System.Windows.Forms.ToolStripComboBox cmb_timuxuhao;
        private System.Windows.Forms.ToolStripMenuItem 分数标签垂直居中ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 分数标签水平居中ToolStripMenuItem;
        public MyWinformControl.Control_Biaoqian ct_tihao;
        public MyWinformControl.Control_Biaoqian ct_timu;
    }
}
