using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using KnowledgeContest;
using MyProject;

namespace MyWinForm
{
    /// <summary>
    /// 比赛画面之间的进入与返回：记下画面进入的顺序，每次显示最后进入的画面，返回时回到前一个画面
    /// </summary>
    public class EnterAndOutForm
    {
        /// <summary>
        /// 比赛中的全部画面
        /// </summary>
        public static List<BaseForm> baseForms = new List<BaseForm>();
        /// <summary>
        /// 画面显示的顺序，最后一个是当前画面
        /// </summary>
        private static List<BaseForm> stack = new List<BaseForm>();
        private static Action<BaseForm, string> showTips;
        /// <summary>
        /// 画面改变后显示操作提示。题目画面查看数据时用它换到抢答数据画面，再激活那个画面
        /// </summary>
        public static Action<BaseForm, string> ShowTipsEvent
        {
            get
            {
                // The getter returns a new wrapper on every read. Activate calls the stored action
                // directly, not this wrapper, so the ShowForm call here cannot loop.
                return (form, tips) =>
                {
                    // Only a data form not yet on the stack is brought forward. Once it is on the
                    // stack, calls pass through to the tips.
                    if (form.Formtype == FormType.显示抢答数据 && !stack.Contains(form))
                    {
                        ShowForm(form);
                    }
                    else
                    {
                        showTips?.Invoke(form, tips);
                    }
                };
            }
            set { showTips = value; }
        }
        /// <summary>
        /// 当前的题目画面
        /// </summary>
        public static BaseForm TitleForm;
        private static Point point;

        /// <summary>
        /// 开始比赛：显示首页，建立抢答数据和排名画面
        /// </summary>
        public static void Start(Point location)
        {
            point = location;
            // The data and rank forms are created hidden. They are added to baseForms so FindForm
            // can show them later.
            baseForms.Add(new Frm_Data(FormType.显示抢答数据, false, point));
            baseForms.Add(new Frm_Rank(FormType.显示排名, false, point));
            ShowForm(new Frm_Home(FormType.BaseForm, false, point));
        }

        /// <summary>
        /// 进入下一个画面
        /// </summary>
        public static void EnterForm(FormType type, string partName, string childPartName)
        {
            // The first three branches depend on the top form, not on type. A ButtonForm chooser
            // falls through to the type checks.
            BaseForm current = stack.Count > 0 ? stack[stack.Count - 1] : null;
            if (current is Frm_Home)
            {
                ShowForm(Find<Frm_Choose>(FormType.BaseForm, null, null) ?? new Frm_Choose(FormType.BaseForm, false, point));
            }
            else if (current is Frm_Choose && current.Formtype == FormType.BaseForm)
            {
                ShowForm(Find<Frm_Guize>(FormType.BaseForm, partName, childPartName) ?? new Frm_Guize(FormType.BaseForm, false, point, partName, childPartName));
            }
            else if (current is Frm_Guize)
            {
                bool child;
                // A missing or non-boolean 子环节 value counts as false, so the part goes straight to
                // its question step.
                bool.TryParse(new MyModule().getsqldata("select 子环节 from 环节设置 where 名称=?", partName), out child);
                if (child)
                {
                    ShowForm(Find<Frm_Choose>(FormType.ButtonForm, partName, partName) ?? new Frm_Choose(FormType.ButtonForm, false, point, partName, partName));
                }
                else
                {
                    QuestionStep(partName, partName);
                }
            }
            else if (type == FormType.ButtonForm)
            {
                QuestionStep(partName, childPartName);
            }
            else if (type == FormType.ContentForm)
            {
                ShowTitle(partName, childPartName);
            }
        }

        /// <summary>
        /// 按环节设置进入抽题、答题卡或者直接进入题目
        /// </summary>
        private static void QuestionStep(string partName, string childPartName)
        {
            DataRow dr = Setting(partName, childPartName);
            if (dr == null)
            {
                return;
            }
            // bool.Parse throws on anything but "True" or "False" text. 抽题 takes precedence over
            // the answer card.
            if (bool.Parse(dr["抽题"].ToString()))
            {
                ShowForm(Find<Frm_TitleChou>(FormType.ContentForm, partName, childPartName) ?? new Frm_TitleChou(FormType.ContentForm, false, point, partName, childPartName));
            }
            else if (bool.Parse(dr["是否显示答题卡"].ToString()))
            {
                ShowForm(Find<Frm_Choose>(FormType.ContentForm, partName, childPartName) ?? new Frm_Choose(FormType.ContentForm, false, point, partName, childPartName));
            }
            else
            {
                ShowTitle(partName, childPartName);
            }
        }

        private static DataRow Setting(string partName, string childPartName)
        {
            return new MyModule().getDataRow("select * from 系统设置 where 环节名称=? and 名称=? order by id", "系统设置", partName, childPartName);
        }

        private static void ShowTitle(string partName, string childPartName)
        {
            Frm_Title title = Find<Frm_Title>(FormType.ContentForm, partName, childPartName);
            if (title == null)
            {
                DataRow dr = Setting(partName, childPartName);
                if (dr == null)
                {
                    return;
                }
                // The settings row is read only when the question form is first created. A reused
                // form keeps the row it was given.
                title = new Frm_Title(FormType.ContentForm, false, point, dr);
            }
            TitleForm = title;
            ShowForm(title);
            if (PublicVar.Frm_main != null)
            {
                PublicVar.Frm_main.EditTeam.txt_score.Enabled = false;
            }
        }

        private static T Find<T>(FormType type, string partName, string childPartName) where T : BaseForm
        {
            // Disposed forms are skipped so closed screens get recreated. Matching is on exact
            // part and child names, null included.
            return (T)baseForms.Find(s => s is T && !s.IsDisposed && s.Formtype == type
                && s.PartName == partName && s.ChildPartName == childPartName);
        }

        /// <summary>
        /// 把画面放到最上面
        /// </summary>
        private static void ShowForm(BaseForm form)
        {
            if (!baseForms.Contains(form))
            {
                baseForms.Add(form);
            }
            // Removing before adding moves a form that is already shown to the top instead of
            // listing it twice.
            stack.Remove(form);
            stack.Add(form);
            Activate(form);
        }

        /// <summary>
        /// 显示画面，再收起下面的画面（每次只显示一个比赛画面）
        /// </summary>
        private static void Activate(BaseForm form)
        {
            form.TopMost = true;
            // The new form is shown before the others are hidden, so the screen is never left
            // empty.
            form.Show();
            form.Activate();
            foreach (BaseForm s in stack)
            {
                if (s != form)
                {
                    s.TopMost = false;
                    s.Hide();
                }
            }
            showTips?.Invoke(form, form.OperationTips);
        }

        /// <summary>
        /// 返回下面的画面
        /// </summary>
        public static void OutForm(FormType type, string partName, string childPartName)
        {
            BaseForm current = stack.Count > 0 ? stack[stack.Count - 1] : null;
            // The bottom form is never popped. A popped form is hidden, not closed, so it stays in
            // baseForms for reuse.
            if (current != null && current.Formtype == type && stack.Count > 1)
            {
                stack.Remove(current);
                Activate(stack[stack.Count - 1]);
                current.TopMost = false;
                current.Hide();
            }
        }

        /// <summary>
        /// 显示指定类型的画面（排名等）
        /// </summary>
        public static BaseForm FindForm(FormType type)
        {
            // The first match is returned and also moved to the top of the stack.
            BaseForm form = baseForms.Find(s => s.Formtype == type && !s.IsDisposed);
            if (form != null)
            {
                ShowForm(form);
            }
            return form;
        }

        /// <summary>
        /// 关闭全部比赛画面
        /// </summary>
        public static void OverAllBaseForms()
        {
            foreach (BaseForm form in baseForms.ToArray())
            {
                form.Close();
                form.Dispose();
            }
            baseForms.Clear();
            stack.Clear();
            TitleForm = null;
            // Resetting bool_start makes later loads read backgrounds from storage again.
            MyModule.bool_start = false;
        }

        /// <summary>
        /// 预览环节（R）和子环节（C）的各个画面
        /// </summary>
        public static void Preview(string partName, string childPartName)
        {
            Point p = Point.Empty;
            // Preview forms are kept in neither list and do not affect the contest stack.
            new Frm_Home(FormType.BaseForm, true, p).Show();
            new Frm_Choose(FormType.BaseForm, true, p).Show();
            new Frm_Guize(FormType.BaseForm, true, p, partName, partName).Show();
            // The child chooser is shown only when the child name differs from the part name.
            if (partName != childPartName)
            {
                new Frm_Choose(FormType.ButtonForm, true, p, partName, partName).Show();
            }
            DataRow dr = Setting(partName, childPartName);
            if (dr == null)
            {
                return;
            }
            if (bool.Parse(dr["抽题"].ToString()))
            {
                new Frm_TitleChou(FormType.ContentForm, true, p, partName, childPartName).Show();
            }
            else if (bool.Parse(dr["是否显示答题卡"].ToString()))
            {
                new Frm_Choose(FormType.ContentForm, true, p, partName, childPartName).Show();
            }
            // The question form is always previewed, after the draw or card form when there is
            // one.
            new Frm_Title(FormType.ContentForm, true, p, dr).Show();
            new Frm_Data(FormType.显示抢答数据, true, p).Show();
            new Frm_Rank(FormType.显示排名, true, p).Show();
        }
    }
}
