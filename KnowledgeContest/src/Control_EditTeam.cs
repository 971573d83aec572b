using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using MQTTnet;
using MQTTnet.Core.Client;
using MyProject;

namespace KnowledgeContest
{
    /// <summary>
    /// 主窗口的代表队分数：显示的代表队和得分，修改得分，设备列表，答题终端的连接
    /// </summary>
    public class Control_EditTeam : UserControl
    {
        public DataGridView grid = new DataGridView();
        public TextBox txt_score = new TextBox();
        /// <summary>
        /// 日志和找到的设备
        /// </summary>
        public ListBox list_Device = new ListBox();
        public DataTable dt;
        public MqttClient mqttClient;
        /// <summary>
        /// 只向这些代表队（listscore的序号）发送开始答题，为空时发给全部代表队
        /// </summary>
        public List<int> listint = new List<int>();
        private MyModule MyMc = new MyModule();

        public Control_EditTeam()
        {
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;
            grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            Label label = new Label { Text = "得分（回车保存）：", AutoSize = true, Dock = DockStyle.Left };
            txt_score.Dock = DockStyle.Fill;
            txt_score.KeyPress += txt_score_KeyPress;
            Panel panel = new Panel { Dock = DockStyle.Bottom, Height = 24 };
            panel.Controls.Add(txt_score);
            panel.Controls.Add(label);
            list_Device.Dock = DockStyle.Bottom;
            list_Device.Height = 110;
            Controls.Add(grid);
            Controls.Add(panel);
            Controls.Add(list_Device);
        }

        /// <summary>
        /// 读取显示的代表队
        /// </summary>
        public void LoadData()
        {
            dt = MyMc.getDataTable("select id,名称,得分 from 代表队信息 where 是否显示=true order by id");
            dt.PrimaryKey = new DataColumn[] { dt.Columns["id"] };
            grid.DataSource = dt;
        }

        /// <summary>
        /// 显示第index个代表队的得分
        /// </summary>
        public void ShowScore(int index, string score)
        {
            dt.Rows[index]["得分"] = double.Parse(score);
        }

        private void txt_score_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                e.Handled = true;
                SaveScore();
                return;
            }
            Class_Function.Bool_Dec(txt_score, e);
        }

        /// <summary>
        /// 保存选中代表队的得分
        /// </summary>
        public void SaveScore()
        {
            double score;
            if (grid.CurrentRow == null || !double.TryParse(txt_score.Text, out score))
            {
                return;
            }
            DataRow row = ((DataRowView)grid.CurrentRow.DataBoundItem).Row;
            row["得分"] = score;
            MyMc.getsqlcom("update 代表队信息 set 得分=? where id=?", score, Convert.ToInt32(row["id"]));
        }

        /// <summary>
        /// 按USB的VID和PID查找设备，找到时加到设备列表
        /// </summary>
        public bool CheckDevice(string vid, string pid, string name)
        {
            string root = "/sys/bus/usb/devices";
            if (Directory.Exists(root))
            {
                foreach (string dir in Directory.GetDirectories(root))
                {
                    string v = Path.Combine(dir, "idVendor"), p = Path.Combine(dir, "idProduct");
                    if (File.Exists(v) && File.Exists(p)
                        && File.ReadAllText(v).Trim().Equals(vid, StringComparison.OrdinalIgnoreCase)
                        && File.ReadAllText(p).Trim().Equals(pid, StringComparison.OrdinalIgnoreCase))
                    {
                        list_Device.Items.Add(name);
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 连接答题终端的消息服务器（ip地址:1883）
        /// </summary>
        public void ConnectMqtt()
        {
            string ipaddress = Class_Function.ReadIniStr("系统设置", "ip地址", "");
            if (string.IsNullOrEmpty(ipaddress))
            {
                ipaddress = "203.0.113.10";
            }
            mqttClient = new MqttClientFactory().CreateMqttClient(new MqttClientOptions { Server = ipaddress, Port = 1883, ClientId = Guid.NewGuid().ToString("N") });
            try
            {
                mqttClient.ConnectAsync().Wait(5000);
            }
            catch (Exception ex)
            {
                list_Device.Items.Add(DateTime.Now.ToString("hh:mm:ss") + "：" + ex.GetBaseException().Message);
            }
            PublicVar.bool_isload = mqttClient.IsConnected;
            PublicVar.uploadnum = dt.Rows.Count;
        }
    }
}
