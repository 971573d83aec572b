/*
 * Shows one Control_Biaoqian label on a BaseForm and wires it to the shared entry and
 * background-image routines. The five-argument constructor passes the part names to both the base
 * form and the label. On load, after BaseForm's own load, the label's Myformat is looked up by a
 * key built from PartName, ChildPartName and controlType. A click on the form or on the label's
 * button goes to EnterAndOutForm.EnterForm unless bool_yulan is set.
 */
using MyProject;
using MyWinForm;
using System;
using System.Windows.Forms;
using System.Drawing;

namespace KnowledgeContest
{
	public class Frm_Guize : BaseForm
	{
		private System.ComponentModel.IContainer components;
		public MyWinformControl.Control_Biaoqian control_Biaoqian1;
		private ContextMenuStrip contextMenuStrip1;
		public ToolStripMenuItem 关闭ToolStripMenuItem;
		private ToolStripMenuItem 更换背景图片ToolStripMenuItem;
		private ToolStripMenuItem 重置背景图片ToolStripMenuItem;

        public Frm_Guize()
		{
			InitializeComponent();
		}


		//传参初始化
		public Frm_Guize(FormType formType, bool preview, Point point, string partname, string childpartname) : base(formType, preview, point, partname, childpartname)
		{
			InitializeComponent();
			// The designer sets both names to null, so they are copied onto the label only after
			// InitializeComponent.
			control_Biaoqian1.PartName = partname;
			control_Biaoqian1.ChildPartName = childpartname;
        }


        protected override void BaseForm_Load(object sender, EventArgs e)
        {
            base.BaseForm_Load(sender, e);
            // This must follow the base load, which the base call runs first.
            control_Biaoqian1.Myformat = Class_Function.GetLocSizeImg(PartName + ChildPartName + controlType.ToString(),"规则", BtnImageId, control_Biaoqian1);
        }

        //公用鼠标进入事件
        public void Frm_Guize_MouseClick(object sender, MouseEventArgs e)
		{
			control_Biaoqian1_UserControlBtnClicked(sender, e);
		}


		//事先添加的生成方法
		private void control_Biaoqian1_UserControlBtnClicked(object sender, EventArgs e)
		{
			if (bool_yulan) { return; }
			MyWinForm.EnterAndOutForm.EnterForm(Formtype, PartName, ChildPartName);
		}

		#region//关闭回收资源


        //装载界面背景图（菜单）选项-更换背景图片
        private void 更换背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetImage();
        }

        //装载界面背景图（菜单）选项-重置背景图片
        private void 重置背景图片ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SetNullImage();
        }

        //装载界面背景图（菜单）选项-关闭当前窗口
        private void 关闭ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }



        #region//设计器生成的代码关闭时回收资源占用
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


		#region//设计器生成

		/// <summary>
		/// Moving btn_close to child index 0 after the label puts it in front in the z-order, so
		/// the label does not cover it.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.更换背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.重置背景图片ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.关闭ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.control_Biaoqian1 = new MyWinformControl.Control_Biaoqian();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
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
            // 关闭ToolStripMenuItem
            // 
            this.关闭ToolStripMenuItem.Image = global::KnowledgeContest.Properties.Resources.关闭1;
            this.关闭ToolStripMenuItem.Name = "关闭ToolStripMenuItem";
            this.关闭ToolStripMenuItem.Size = new System.Drawing.Size(148, 22);
            this.关闭ToolStripMenuItem.Text = "关闭";
            this.关闭ToolStripMenuItem.Click += new System.EventHandler(this.关闭ToolStripMenuItem_Click);
            // 
            // control_Biaoqian1
            // 
            this.control_Biaoqian1.AutoSize = true;
            this.control_Biaoqian1.BackColor = System.Drawing.Color.Transparent;
            this.control_Biaoqian1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.control_Biaoqian1.ChildPartName = null;
            this.control_Biaoqian1.controlType = MyWinformControl.ControlType.Img;
            this.control_Biaoqian1.Font = new System.Drawing.Font("微软雅黑", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.control_Biaoqian1.ImageId = "4";
            this.control_Biaoqian1.Location = new System.Drawing.Point(314, 145);
            this.control_Biaoqian1.Margin = new System.Windows.Forms.Padding(8, 8, 8, 8);
            this.control_Biaoqian1.Name = "control_Biaoqian1";
            this.control_Biaoqian1.Padding = new System.Windows.Forms.Padding(20);
            this.control_Biaoqian1.PartName = null;
            this.control_Biaoqian1.Size = new System.Drawing.Size(590, 311);
            this.control_Biaoqian1.Str_name = " ";
            this.control_Biaoqian1.TabIndex = 1;
            this.control_Biaoqian1.Tag = "规则";
            this.control_Biaoqian1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.control_Biaoqian1.xuhao = 0;
            this.control_Biaoqian1.UserControlBtnClicked += new MyWinformControl.Control_Biaoqian.BtnClickHandle(this.control_Biaoqian1_UserControlBtnClicked);
            // 
            // Frm_Guize
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1364, 766);
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.Controls.Add(this.control_Biaoqian1);
            this.Name = "Frm_Guize";
            this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.Frm_Guize_MouseClick);
            this.Controls.SetChildIndex(this.control_Biaoqian1, 0);
            this.Controls.SetChildIndex(this.btn_close, 0);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion
	}
}
