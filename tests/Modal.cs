using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace controll.Tests
{
    // Answers the modal windows (message boxes and dialogs) that a handler opens while the test
    // calls it: each window that appears is handed to the next step, then closed with the result
    // the step leaves in DialogResult (OK when a step leaves None). Dispose stops it.
    public sealed class Modal : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 50 };
        readonly Queue<Action<Form>> steps;
        readonly HashSet<Form> known = new HashSet<Form>();

        // The caption and text of every window answered, in order.
        public readonly List<string> Seen = new List<string>();

        public Modal(params Action<Form>[] steps)
        {
            this.steps = new Queue<Action<Form>>(steps);
            foreach (Form f in Application.OpenForms)
                known.Add(f);
            timer.Tick += Tick;
            timer.Start();
        }

        void Tick(object sender, EventArgs e)
        {
            foreach (Form f in new List<Form>(OpenForms()))
            {
                if (known.Contains(f) || !f.Visible || !f.Modal)
                    continue;
                known.Add(f);
                Seen.Add(f.Text + ": " + MessageText(f));
                if (steps.Count > 0)
                    steps.Dequeue()(f);
                if (f.DialogResult == DialogResult.None)
                    f.DialogResult = DialogResult.OK;
                return;
            }
        }

        static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        // Mono's message box draws its text; read it from the form's field.
        static string MessageText(Form f)
        {
            FieldInfo fi = f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
            return fi == null ? "" : (string)fi.GetValue(f);
        }

        public static Action<Form> Press(DialogResult r)
        {
            return f => f.DialogResult = r;
        }

        // Answers a file dialog (Mono draws it as a form) with this file name.
        public static Action<Form> FileName(string path)
        {
            return f =>
            {
                foreach (Control c in f.Controls)
                    if (c is ComboBox && ((ComboBox)c).DropDownStyle != ComboBoxStyle.DropDownList)
                        c.Text = path;
                ((Button)f.AcceptButton).PerformClick();
            };
        }

        // Finds a control of the window by its Name.
        public static T Find<T>(Control parent, string name) where T : Control
        {
            Control[] c = parent.Controls.Find(name, true);
            return c.Length == 0 ? null : (T)c[0];
        }

        public void Dispose()
        {
            timer.Stop();
            timer.Dispose();
        }
    }
}
