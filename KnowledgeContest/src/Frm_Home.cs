/*
 * Shows a full-size BaseForm page whose click hands control to EnterAndOutForm.EnterForm. Its
 * context menu and its hidden toolbar both call the base SetImage, SetNullImage and Close. Each
 * toolbar button is wired to the same handler as the matching menu item, so both routes behave
 * alike.
 */
using MyWinForm;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace KnowledgeContest
{
	public class Frm_Home : BaseForm
	{
		private System.ComponentModel.IContainer components;
		private ToolStripMenuItem SetImageMenuItem;
		public ContextMenuStrip contextMenuStrip1;
		public ToolStripMenuItem CloseFormMenuItem;
		private ToolStripMenuItem SetNullImageMenuItem;
		private ToolStripButton SetImageStripButton;
		private ToolStripButton SetNullImageStripButton;
		private ToolStripButton CloseStripButton;
		public ToolStrip toolStrip1;

        public Frm_Home()
		{
			InitializeComponent();
		}

		//预览构造函数
		public Frm_Home(FormType formType, bool preview, Point point) : base(formType, preview, point)
		{
			InitializeComponent();
            // toolStrip1 is built hidden, so only a form created with preview true shows the
            // toolbar.
            if (preview)
            {
                toolStrip1.Visible = true;
            }
		}



		//鼠标按下事件（公用进入）
		public void Frm_Home_MouseClick(object sender, MouseEventArgs e)
		{
			if (bool_yulan) { return; }
			// TopMost is cleared first so this form stops staying above non-topmost windows shown
			// after it.
			TopMost = false;
			//公用进入程序
			EnterAndOutForm.EnterForm(Formtype, PartName, ChildPartName);
		}


		//装载界面背景图（菜单） 
		//当前界面
		private void SetImageMenuItem_Click(object sender, EventArgs e)
		{
			SetImage();
		}

		//装载界面背景图（菜单）选项-重置背景图片
		private void SetNullImageMenuItem_Click(object sender, EventArgs e)
		{
			SetNullImage();
		}

		//装载界面背景图（菜单）选项-关闭当前窗口
		private void CloseFormMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}


		#region//关闭回收资源

		//设计器生成（勿动）
		//回收资源
		#region Windows 窗体设计器生成的代码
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

		#endregion
		#endregion



		#region 设计器生成（勿动）

		/// <summary>
		/// The context menu is created inside components, so Dispose releases it with the
		/// container.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.SetImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.SetNullImageMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.CloseFormMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.SetImageStripButton = new System.Windows.Forms.ToolStripButton();
			this.SetNullImageStripButton = new System.Windows.Forms.ToolStripButton();
			this.CloseStripButton = new System.Windows.Forms.ToolStripButton();
			this.contextMenuStrip1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenuStrip1
			// 
			this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetImageMenuItem,
            this.SetNullImageMenuItem,
            this.CloseFormMenuItem});
			this.contextMenuStrip1.Name = "contextMenuStrip1";
			this.contextMenuStrip1.Size = new System.Drawing.Size(149, 70);
			// 
			// SetImageMenuItem
			// 
			this.SetImageMenuItem.Image = global::KnowledgeContest.Properties.Resources.图片编辑;
			this.SetImageMenuItem.Name = "SetImageMenuItem";
			this.SetImageMenuItem.Size = new System.Drawing.Size(148, 22);
			this.SetImageMenuItem.Text = "更换背景图片";
			this.SetImageMenuItem.Click += new System.EventHandler(this.SetImageMenuItem_Click);
			// 
			// SetNullImageMenuItem
			// 
			this.SetNullImageMenuItem.Image = global::KnowledgeContest.Properties.Resources.重置;
			this.SetNullImageMenuItem.Name = "SetNullImageMenuItem";
			this.SetNullImageMenuItem.Size = new System.Drawing.Size(148, 22);
			this.SetNullImageMenuItem.Text = "重置背景图片";
			this.SetNullImageMenuItem.Click += new System.EventHandler(this.SetNullImageMenuItem_Click);
            // 
            // CloseFormMenuItem
            // 
            this.CloseFormMenuItem.Image = global::KnowledgeContest.Properties.Resources.关闭1;
            this.CloseFormMenuItem.Name = "CloseFormMenuItem";
			this.CloseFormMenuItem.Size = new System.Drawing.Size(148, 22);
			this.CloseFormMenuItem.Text = "关闭";
			this.CloseFormMenuItem.Click += new System.EventHandler(this.CloseFormMenuItem_Click);



			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SetImageStripButton,
            this.SetNullImageStripButton,
            this.CloseStripButton});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(1364, 25);
			this.toolStrip1.TabIndex = 77;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.Visible = false;
			// 
			// SetImageStripButton
			// 
			this.SetImageStripButton.Image = global::KnowledgeContest.Properties.Resources.更换背景;
			this.SetImageStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SetImageStripButton.Name = "SetImageStripButton";
			this.SetImageStripButton.Size = new System.Drawing.Size(100, 22);
			this.SetImageStripButton.Text = "更换背景图片";
			this.SetImageStripButton.Click += new System.EventHandler(this.SetImageMenuItem_Click);
			// 
			// SetNullImageStripButton
			// 
			this.SetNullImageStripButton.Image = global::KnowledgeContest.Properties.Resources.重置;
			this.SetNullImageStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.SetNullImageStripButton.Name = "SetNullImageStripButton";
			this.SetNullImageStripButton.Size = new System.Drawing.Size(100, 22);
			this.SetNullImageStripButton.Text = "重置背景图片";
			this.SetNullImageStripButton.Click += new System.EventHandler(this.SetNullImageMenuItem_Click);
			// 
			// CloseStripButton
			// 
			this.CloseStripButton.Image = global::KnowledgeContest.Properties.Resources.关闭;
			this.CloseStripButton.ImageTransparentColor = System.Drawing.Color.Magenta;
			this.CloseStripButton.Name = "CloseStripButton";
			this.CloseStripButton.Size = new System.Drawing.Size(52, 22);
			this.CloseStripButton.Text = "关闭";
			this.CloseStripButton.Click += new System.EventHandler(this.CloseFormMenuItem_Click);

			// 
			// Frm_Home
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.CancelButton = null;
            this.ClientSize = new System.Drawing.Size(1364, 766);
			this.ContextMenuStrip = this.contextMenuStrip1;
			this.Controls.Add(this.toolStrip1);
			this.Name = "Frm_Home";
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frm_Home_MouseClick);
			this.Controls.SetChildIndex(this.toolStrip1, 0);
			this.Controls.SetChildIndex(this.btn_close, 0);
			this.contextMenuStrip1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion



	}



}
