using System;
using System.Drawing;
using System.Windows.Forms;
using MyProject;
using MyWinForm;
using Paway.Windows.Forms;

namespace KnowledgeContest
{
    /// <summary>
    /// 主持人的主窗口：环节、代表队和分数、日志、当前题目和答案、操作提示
    /// </summary>
    public class MainForm : Form
    {
        public TreeView tree = new TreeView();
        public Control_EditTeam EditTeam = new Control_EditTeam();
        public TextBox txtMsg = new TextBox();
        public TextBox txt_timu = new TextBox();
        public TextBox txt_daan = new TextBox();
        public Label labeltip = new Label();
        public Panel pl_chouti = new Panel();
        public Button btn_start = new Button();
        public Button btn_preview = new Button();
        private MyModule MyMc = new MyModule();

        /// <summary>
        /// A null or empty file keeps the current MyModule.DataFile. Otherwise the file must be set
        /// before LoadData reads from it.
        /// </summary>
        public MainForm(string file)
        {
            Text = "知识竞赛";
            Size = new Size(1000, 680);
            StartPosition = FormStartPosition.CenterScreen;
            btn_start.Text = "开始比赛";
            btn_start.Size = new Size(100, 32);
            btn_start.Click += btn_start_Click;
            btn_preview.Text = "预览";
            btn_preview.Size = new Size(100, 32);
            btn_preview.Click += btn_preview_Click;
            FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 40 };
            top.Controls.Add(btn_start);
            top.Controls.Add(btn_preview);
            tree.Dock = DockStyle.Left;
            tree.Width = 220;
            tree.HideSelection = false;
            txt_timu.Multiline = txt_daan.Multiline = txtMsg.Multiline = true;
            txt_timu.ReadOnly = txt_daan.ReadOnly = txtMsg.ReadOnly = true;
            txt_timu.ScrollBars = txtMsg.ScrollBars = ScrollBars.Vertical;
            txt_timu.Dock = DockStyle.Fill;
            txt_daan.Dock = DockStyle.Bottom;
            txt_daan.Height = 60;
            labeltip.Dock = DockStyle.Bottom;
            labeltip.Height = 110;
            Panel right = new Panel { Dock = DockStyle.Right, Width = 330 };
            right.Controls.Add(txt_timu);
            right.Controls.Add(txt_daan);
            right.Controls.Add(labeltip);
            txtMsg.Dock = DockStyle.Bottom;
            txtMsg.Height = 80;
            pl_chouti.Visible = false;
            EditTeam.Dock = DockStyle.Fill;
            Controls.Add(EditTeam);
            Controls.Add(right);
            Controls.Add(tree);
            Controls.Add(txtMsg);
            Controls.Add(top);
            Controls.Add(pl_chouti);
            // This assignment goes through the setter, which stores only the inner action;
            // EnterAndOutForm wraps it when the getter is read.
            EnterAndOutForm.ShowTipsEvent = (form, tips) => labeltip.Text = tips;

            if (!string.IsNullOrEmpty(file))
            {
                MyModule.DataFile = file;
            }
            try
            {
                LoadData();
            }
            catch (Exception ex)
            {
                Frm_msg.show("提示！", "无法打开数据库 " + MyModule.DataFile + "：" + ex.Message, 1);
                // The window is still built when the database cannot be opened. Callers are
                // expected to check PublicVar.exit.
                PublicVar.exit = true;
            }
        }

        /// <summary>
        /// 重新读取代表队和环节
        /// </summary>
        public void LoadData()
        {
            EditTeam.LoadData();
            // The nodes are cleared first so a reload does not add the parts twice.
            tree.Nodes.Clear();
            Class_Function.CreateTree(MyMc.getDataTable("select * from 系统设置 order by id"), tree);
        }

        private void btn_start_Click(object sender, EventArgs e)
        {
            MyModule.bool_start = true;
            // With two or more screens, the contest runs on the second entry of AllScreens and the
            // host window stays on its own screen.
            Screen screen = Screen.AllScreens.Length > 1 ? Screen.AllScreens[1] : Screen.PrimaryScreen;
            // The size and bool_start are set before any contest form exists, because
            // BaseForm_Load reads both.
            MyModule.size = screen.Bounds.Size;
            Class_Function.SetImage();
            // Only answer mode 2 connects MQTT. A missing setting counts as 0.
            if (Class_Function.ReadIniInt("系统设置", "答题模式", "0") == 2)
            {
                EditTeam.ConnectMqtt();
            }
            EnterAndOutForm.Start(screen.Bounds.Location);
            // With one screen, the host window is hidden so the contest forms cover the whole
            // screen.
            if (Screen.AllScreens.Length < 2)
            {
                Hide();
            }
        }

        private void btn_preview_Click(object sender, EventArgs e)
        {
            TreeNode node = tree.SelectedNode;
            if (node == null)
            {
                Frm_msg.show("提示！", "请先选择要预览的环节", 1);
                return;
            }
            // A child node is previewed under its parent. A top-level node without children is
            // previewed as its own part and child. A top-level node with children does nothing.
            if (node.Parent != null)
            {
                EnterAndOutForm.Preview(node.Parent.Text, node.Text);
            }
            else if (node.Nodes.Count == 0)
            {
                EnterAndOutForm.Preview(node.Text, node.Text);
            }
        }
    }
}
