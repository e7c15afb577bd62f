using System;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DalvaLix.Tests
{
    /// <summary>
    /// Reaches the forms' private parts as a user would: their controls, their keys, and the modal
    /// dialogs they open.
    /// </summary>
    public static class Ui
    {
        private const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object owner, string name)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null)
                {
                    return (T)f.GetValue(owner);
                }
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Raises KeyDown on the control, as a key press while it has focus.
        /// </summary>
        public static void Key(Control control, Keys key)
        {
            typeof(Control).GetMethod("OnKeyDown", All).Invoke(control, new object[] { new KeyEventArgs(key) });
        }

        /// <summary>
        /// Runs the action and closes the first modal dialog it opens, which is returned.
        /// </summary>
        public static Form Modal(Action action)
        {
            Form found = null;
            Timer timer = new Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.Modal)
                    {
                        found = f;
                        timer.Stop();
                        f.Close();
                        return;
                    }
                }
            };
            timer.Start();
            action();
            timer.Stop();
            timer.Dispose();
            return found;
        }

        /// <summary>
        /// Everything written to Trace while the action runs.
        /// </summary>
        public static string Traced(Action action)
        {
            StringBuilder text = new StringBuilder();
            TextWriterTraceListener listener = new TextWriterTraceListener(new System.IO.StringWriter(text));
            Trace.Listeners.Add(listener);
            try
            {
                action();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
                listener.Flush();
            }
            return text.ToString();
        }
    }
}
