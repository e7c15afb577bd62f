using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.IO;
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
        /// Clicks a menu item as the mouse does: the strip's ItemClicked, then the item's Click.
        /// </summary>
        public static void Click(ToolStripItem item)
        {
            typeof(ToolStrip).GetMethod("OnItemClicked", All).Invoke(item.Owner, new object[] { new ToolStripItemClickedEventArgs(item) });
            item.PerformClick();
        }

        [DllImport("libX11.so.6")]
        private static extern IntPtr XOpenDisplay(IntPtr name);
        [DllImport("libX11.so.6")]
        private static extern IntPtr XDefaultRootWindow(IntPtr display);
        [DllImport("libX11.so.6")]
        private static extern IntPtr XInternAtom(IntPtr display, string name, bool onlyIfExists);
        [DllImport("libX11.so.6")]
        private static extern int XChangeProperty(IntPtr display, IntPtr window, IntPtr property, IntPtr type, int format, int mode, ref IntPtr data, int elements);
        [DllImport("libX11.so.6")]
        private static extern int XCloseDisplay(IntPtr display);

        /// <summary>
        /// Makes the form the active window. Xvfb has no window manager to do that, and Mono reads
        /// Form.ActiveForm from the root window's _NET_ACTIVE_WINDOW, which a window manager sets.
        /// </summary>
        public static void Activate(Form form)
        {
            IntPtr display = XOpenDisplay(IntPtr.Zero);
            IntPtr window = form.Handle;
            XChangeProperty(display, XDefaultRootWindow(display), XInternAtom(display, "_NET_ACTIVE_WINDOW", false),
                (IntPtr)33, 32, 0, ref window, 1);
            XCloseDisplay(display);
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
        /// The MIDI notes that the action sends, e.g. "on 60,off 60".
        /// </summary>
        public static string Played(Action action)
        {
            StringWriter text = new StringWriter();
            TextWriterTraceListener listener = new TextWriterTraceListener(text);
            Trace.Listeners.Add(listener);
            try
            {
                action();
            }
            finally
            {
                Trace.Listeners.Remove(listener);
            }
            List<string> sent = new List<string>();
            foreach (string line in text.ToString().Split('\n'))
            {
                if (line.StartsWith("MIDI note "))
                {
                    sent.Add(line.Substring(10).Trim());
                }
            }
            return String.Join(",", sent);
        }
    }
}
