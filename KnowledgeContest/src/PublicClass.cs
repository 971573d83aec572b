/*
 * Ends a match by closing and disposing every match window held in PublicVar's static fields and
 * lists, nulling those references, forcing a collection, then reloading the main window's data and
 * clearing the start flag in MyProject.MyModule.
 */
using System;
using System.Windows.Forms;

namespace KnowledgeContest
{
    public class PublicClass
    {
        public static void OverMatch()
        {
            // Frm_home is used without a null check, so it must still be set when a match ends;
            // its reference is nulled only further down.
            PublicVar.Frm_home.Close();
            PublicVar.Frm_home.Dispose();
            if (PublicVar.list_title != null && PublicVar.list_title.Count > 0)
            {
                for (int m = 0; m < PublicVar.list_title.Count; m++)
                {
                    PublicVar.list_title[m].Close();
                    PublicVar.list_title[m].Dispose();
                }
                // The list is nulled rather than cleared, so code filling it later must create a
                // new one; an empty list is left in place.
                PublicVar.list_title = null;
            }
            //比赛规则
            if (PublicVar.list_guize != null && PublicVar.list_guize.Count > 0)
            {
                for (int m = 0; m < PublicVar.list_guize.Count; m++)
                {
                    PublicVar.list_guize[m].Close();
                    PublicVar.list_guize[m].Dispose();
                }
                PublicVar.list_guize = null;
            }
            //小孩选择
            if (PublicVar.list_childchoose != null && PublicVar.list_childchoose.Count > 0)
            {
                for (int m = 0; m < PublicVar.list_childchoose.Count; m++)
                {
                    PublicVar.list_childchoose[m].Close();
                    PublicVar.list_childchoose[m].Dispose();
                }
                PublicVar.list_childchoose = null;
            }
            
            // Frm_choose, like Frm_home, is assumed non-null here, whereas Frm_result below is
            // optional.
            PublicVar.Frm_choose.Close();
            PublicVar.Frm_choose.Dispose();
            PublicVar.Frm_choose = null;

            if (PublicVar.Frm_result != null)
            {
                PublicVar.Frm_result.Close();
                PublicVar.Frm_result.Dispose();
                PublicVar.Frm_result = null;
            }

            PublicVar.Frm_home = null;
            GC.Collect();

            // Reloading runs only after every match window has been closed and released.
            PublicVar.Frm_main.LoadData();

            MyProject.MyModule.bool_start = false;
        }
    }
}
