using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MyProject;
using MyWinForm;

namespace KnowledgeContest
{
    /// <summary>
    /// 排名画面：显示的代表队按得分从高到低，单击返回
    /// </summary>
    public class Frm_Rank : BaseForm
    {
        private DataGridView grid = new DataGridView();

        public Frm_Rank(FormType formType, bool preview, Point point) : base(formType, preview, point)
        {
            ClientSize = new Size(1364, 766);
            grid.ReadOnly = true;
            // Without the blank new row, the grid shows one row per ranked team.
            grid.AllowUserToAddRows = false;
            grid.RowHeadersVisible = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            grid.ColumnHeadersDefaultCellStyle.Font = Class_Function.ReadIniFont("排名", "表格头字体", "微软雅黑, 14pt, style=Bold");
            grid.DefaultCellStyle.Font = Class_Function.ReadIniFont("排名", "表格字体", "微软雅黑, 10pt, style=Bold");
            grid.ColumnHeadersHeight = Class_Function.ReadIniInt("排名", "表头高", "35");
            grid.RowTemplate.Height = Class_Function.ReadIniInt("排名", "行高", "35");
            grid.SetBounds(Class_Function.ReadIniInt("排名", "left", "282"), Class_Function.ReadIniInt("排名", "top", "150"),
                Class_Function.ReadIniInt("排名", "width", "800"), Class_Function.ReadIniInt("排名", "height", "450"));
            // The grid takes its own clicks, so it needs the handler as well as the form.
            grid.Click += Frm_Rank_Click;
            Controls.Add(grid);
            Click += Frm_Rank_Click;
            Activated += Frm_Rank_Activated;
        }

        private void Frm_Rank_Activated(object sender, EventArgs e)
        {
            // Queried again on every activation, so scores are current each time the form comes to
            // the front. Equal scores are ordered by id.
            DataTable table = MyMc.getDataTable("select 名称,得分 from 代表队信息 where 是否显示=true order by 得分 desc, id");
            // 名次 goes at ordinal 0 so it shows first, and it follows row order. Two teams tied on
            // 90 get 1 and 2, not a shared rank.
            table.Columns.Add("名次", typeof(int)).SetOrdinal(0);
            for (int i = 0; i < table.Rows.Count; i++)
            {
                table.Rows[i]["名次"] = i + 1;
            }
            grid.DataSource = table;
        }

        private void Frm_Rank_Click(object sender, EventArgs e)
        {
            if (!bool_yulan)
            {
                EnterAndOutForm.OutForm(Formtype, "", "");
            }
        }
    }
}
