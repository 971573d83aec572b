using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace KnowledgeContest.Tests
{
    /// <summary>
    /// Answers the modal dialogs that <c>call</c> opens (Mono builds them as Forms): the file dialog
    /// gets <c>file</c> typed into its name box and is accepted, a colour or font dialog is given
    /// <c>color</c> / <c>font</c> and accepted, a message box is closed with OK and its text returned.
    /// Any other common dialog is cancelled. Mono's font dialog keeps only sizes from its size list.
    /// </summary>
    public static class Dialogs
    {
        public static List<string> Answer(Action call, string file = null, Color? color = null, Font font = null)
        {
            // Mono's file dialog opens on the desktop folder and stops with a message box when it is missing
            System.IO.Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "/Desktop");
            var messages = new List<string>();
            var handled = new HashSet<Form>();
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Visible && !handled.Contains(f)).ToArray())
                {
                    object dialog = Field(form, "owner");
                    if (dialog is FileDialog && file != null)
                    {
                        ((ComboBox)Field(dialog, "fileNameComboBox")).Text = file;
                        ((Button)Field(dialog, "openSaveButton")).PerformClick();
                    }
                    else if (dialog is ColorDialog && color.HasValue)
                        ((ColorDialog)dialog).Color = color.Value;
                    else if (dialog is FontDialog && font != null)
                        ((FontDialog)dialog).Font = font;
                    else if (form.GetType().Name == "MessageBoxForm")
                        messages.Add((string)Field(form, "msgbox_text"));
                    else if (dialog == null)
                        continue;
                    handled.Add(form);
                    if (form.DialogResult == DialogResult.None)
                        form.DialogResult = dialog is FileDialog ? DialogResult.Cancel : DialogResult.OK;
                }
            };
            timer.Start();
            try
            {
                call();
            }
            finally
            {
                timer.Dispose();
            }
            return messages;
        }

        private static object Field(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(target);
            }
            return null;
        }
    }
}
