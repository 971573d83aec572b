/*
 * Runs one buzz-in round for the teams marked for display and records each outcome in 抢答数据. The
 * constructor loads the teams and gives them key letters. StartRespond opens a round and
 * RespondSuccess handles each key press. The first eligible press goes through Success, which
 * saves a row, calls StopRespond and may start the answer countdown. bool_startrespond and
 * bool_over split time into before-start, running and over, and presses are ignored once over. All
 * rows of one round share RespondNum, and prompts go to the shared ct_ts label.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using MyProject;
using MyWinformControl;

namespace RespondDll
{
    /// <summary>
    /// 抢答器类型
    /// </summary>
    public enum ResponderType
    {
        主机抢答器,
        有线抢答器,
        分体式抢答器,
    }

    /// <summary>
    /// 代表队的抢答状态
    /// </summary>
    public enum RespondState
    {
        正常,
        开始抢答,
        抢答成功,
        抢答犯规,
    }

    public class TeamInfo
    {
        public int ID;
        public string Str_Name;
        /// <summary>
        /// 抢答键：第n个代表队（从0起）为'A'+n
        /// </summary>
        public string key;
        public RespondState respondState { get; set; }
    }

    /// <summary>
    /// 抢答：代表队按键抢答，记录抢答数据
    /// </summary>
    public class Respond
    {
        /// <summary>
        /// Prompt label: a success replaces its text, and each foul appends a line.
        /// </summary>
        private Control_Biaoqian ct_ts;
        /// <summary>
        /// When true, a press before the round starts is recorded as a foul.
        /// </summary>
        private bool bool_run;
        /// <summary>
        /// Set by StopRespond; while it is set, presses are ignored and the next StartRespond takes
        /// a new RespondNum.
        /// </summary>
        private bool bool_over;
        private DateTime starttime;
        /// <summary>
        /// 抢答成功后开始答题倒计时
        /// </summary>
        public Action countdowndelegate;
        public List<TeamInfo> list_dbd = new List<TeamInfo>();
        /// <summary>
        /// 抢答成功后是否立即倒计时
        /// </summary>
        public bool bool_respondtime;
        /// <summary>
        /// 主持人指定的代表队，开始抢答时直接抢答成功
        /// </summary>
        public TeamInfo InterInfo;
        public bool bool_startrespond;
        public ResponderType respondertype { get; set; }
        public string PortName { get; set; }
        public List<string> Ports;
        /// <summary>
        /// 本次抢答的编号（抢答数据.respondid）
        /// </summary>
        public long RespondNum;

        public Respond(Control_Biaoqian timu, Control_Biaoqian ts, int id, bool run, ResponderType type)
        {
            ct_ts = ts;
            bool_run = run;
            respondertype = type;
            MyModule mymodule = new MyModule();
            DataTable dt = mymodule.getDataTable("select * from 代表队信息 where 是否显示=true order by id");
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // The key follows the row index, not the id: the third row gets "C" whatever its
                // id.
                list_dbd.Add(new TeamInfo
                {
                    ID = Convert.ToInt32(dt.Rows[i]["id"]),
                    Str_Name = dt.Rows[i]["名称"].ToString(),
                    key = ((char)('A' + i)).ToString(),
                    respondState = RespondState.正常,
                });
            }
            // If the setting is missing or not a boolean, TryParse leaves bool_respondtime false.
            bool.TryParse(mymodule.getsqldata("select 是否立即倒计时 from 系统设置 where id=?", id), out bool_respondtime);
            RespondNum = NextNum();
        }

        /// <summary>
        /// 下一次抢答的编号，抢答犯规的记录算在这一次里
        /// </summary>
        private static long NextNum()
        {
            // With no rows, max is NULL and getsqldata gives "", so "0" parses as 0 and the result
            // is 1; with max 7, "07" gives 7 and the result is 8.
            return Convert.ToInt64("0" + new MyModule().getsqldata("select max(respondid) from 抢答数据")) + 1;
        }

        public Respond(Control_Biaoqian timu, Control_Biaoqian ts, int id, bool run, ResponderType type, List<string> ports)
            : this(timu, ts, id, run, type)
        {
            Ports = ports;
        }

        public Respond(Control_Biaoqian timu, Control_Biaoqian ts, int id, bool run, ResponderType type, string portName)
            : this(timu, ts, id, run, type)
        {
            PortName = portName;
        }

        public string StartRespond(string title)
        {
            // Starts with reset true, so waiting teams are armed and the prompt is cleared.
            return StartRespond(true);
        }

        /// <summary>
        /// 开始抢答；reset为false时保留各队状态和提示
        /// </summary>
        public string StartRespond(bool reset)
        {
            // A round that has not ended keeps its number, so fouls pressed before this start are
            // stored under the same number as the result.
            if (bool_over)
            {
                RespondNum = NextNum();
            }
            starttime = DateTime.Now;
            bool_startrespond = true;
            bool_over = false;
            if (reset)
            {
                foreach (TeamInfo team in list_dbd)
                {
                    // Only teams still 正常 are armed; a team marked for a foul or an earlier
                    // success stays out until IniRespond.
                    if (team.respondState == RespondState.正常)
                    {
                        team.respondState = RespondState.开始抢答;
                    }
                }
                ct_ts.Str_name = "";
            }
            // A team picked by the host wins at once, with a time near zero, and the round ends.
            if (InterInfo != null)
            {
                Success(InterInfo);
                return InterInfo.Str_Name + "抢答成功";
            }
            // The enum name is used in the text, e.g. "有线抢答器开始抢答".
            return respondertype + "开始抢答";
        }

        /// <summary>
        /// 代表队按下抢答键
        /// </summary>
        public void RespondSuccess(string key)
        {
            TeamInfo team = list_dbd.Find(s => s.key == key);
            // Unknown keys, and presses after the round ends, do nothing.
            if (team == null || bool_over)
            {
                return;
            }
            if (!bool_startrespond)
            {
                // Each team is fined once, because a second early press finds it already 抢答犯规.
                if (bool_run && team.respondState != RespondState.抢答犯规)
                {
                    team.respondState = RespondState.抢答犯规;
                    ct_ts.Str_name += team.Str_Name + "抢答犯规" + Environment.NewLine;
                    Save(team, 0);
                }
                return;
            }
            // Only armed teams can win; the first one ends the round, so later presses hit
            // bool_over.
            if (team.respondState == RespondState.开始抢答)
            {
                Success(team);
            }
        }

        private void Success(TeamInfo team)
        {
            team.respondState = RespondState.抢答成功;
            ct_ts.Str_name = team.Str_Name + "抢答成功";
            // Seconds since the start; Save rounds to three places, e.g. 2.34567 becomes 2.346.
            Save(team, (DateTime.Now - starttime).TotalSeconds);
            // The round is stopped before the countdown runs.
            StopRespond();
            if (bool_respondtime)
            {
                countdowndelegate?.Invoke();
            }
        }

        private void Save(TeamInfo team, double spantime)
        {
            // Values bind to the ? marks by position, so their order must match the column list;
            // State stores the enum name.
            new MyModule().getsqlcom("insert into 抢答数据 (userid,respondid,SpanTime,State) values (?,?,?,?)",
                team.ID, RespondNum, Math.Round(spantime, 3), team.respondState.ToString());
        }

        /// <summary>
        /// 结束抢答
        /// </summary>
        public void StopRespond()
        {
            bool_startrespond = false;
            bool_over = true;
        }

        /// <summary>
        /// 各队恢复正常状态，清空提示
        /// </summary>
        public void IniRespond(bool clear)
        {
            // Unlike StartRespond, every team returns to 正常, fouls included, and a new number is
            // always taken.
            bool_startrespond = false;
            bool_over = false;
            InterInfo = null;
            RespondNum = NextNum();
            foreach (TeamInfo team in list_dbd)
            {
                team.respondState = RespondState.正常;
            }
            if (clear)
            {
                ct_ts.Str_name = "";
            }
        }

        public void Dispose()
        {
            StopRespond();
        }
    }

    public class RespondClass
    {
        /// <summary>
        /// 设备列表中以name开头的项，去掉name后的部分（端口名）
        /// </summary>
        public static bool FindComboboxItems(string name, ListBox list, out List<string> items)
        {
            // Prefix match on each item's text; e.g. name "Dev" and item "Dev COM3" give "COM3".
            items = new List<string>();
            foreach (object item in list.Items)
            {
                string str = item.ToString();
                if (str.StartsWith(name))
                {
                    items.Add(str.Substring(name.Length).Trim());
                }
            }
            return items.Count > 0;
        }

        public static bool FindComboboxItems(string name, ListBox list, out string item)
        {
            // Returns the first match, or null with false when there is none.
            bool found = FindComboboxItems(name, list, out List<string> items);
            item = found ? items[0] : null;
            return found;
        }
    }
}
