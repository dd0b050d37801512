using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace OrderMonkey.Tests
{
    /// <summary>
    /// Runs code on an STA thread with a message loop timer that answers the modal dialogs it
    /// opens, so that no MessageBox hangs a test.
    /// </summary>
    public static class Gui
    {
        /// <summary>
        /// The text of every dialog answered by the last Run: caption and message
        /// </summary>
        public static List<string> Dialogs = new List<string>();

        /// <summary>
        /// Runs action; each modal dialog it opens is recorded and handed to answer (which may
        /// click a button or set DialogResult); when answer is null or returns false it is closed.
        /// </summary>
        public static void Run(Action action, Func<Form, bool> answer = null)
        {
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                Dialogs = new List<string>();
                HashSet<Form> seen = new HashSet<Form>();
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
                timer.Interval = 100;
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in new List<Form>(GetOpenForms()))
                    {
                        if (!form.Modal || !form.Visible || seen.Contains(form))
                            continue;
                        seen.Add(form);
                        Dialogs.Add(form.Text + ": " + GetMessage(form));
                        if (answer == null || !answer(form))
                            form.Close();
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                catch (Exception e)
                {
                    error = e;
                }
                timer.Stop();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            if (!thread.Join(TimeSpan.FromMinutes(3)))
                throw new TimeoutException("The GUI code did not finish");
            if (error != null)
                throw new Exception("GUI code failed", error);
        }

        private static IEnumerable<Form> GetOpenForms()
        {
            foreach (Form form in Application.OpenForms)
                yield return form;
        }

        /// <summary>
        /// The message of a MessageBox (Mono keeps it in a field of its form), then the texts of
        /// the form's labels
        /// </summary>
        public static string GetMessage(Form form)
        {
            string text = "";
            foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic))
            {
                if (field.FieldType == typeof(string) && field.GetValue(form) != null)
                    text += field.GetValue(form) + " ";
            }
            foreach (Control control in form.Controls)
            {
                if (control is Label)
                    text += control.Text + " ";
            }
            return text.Trim();
        }
    }
}
