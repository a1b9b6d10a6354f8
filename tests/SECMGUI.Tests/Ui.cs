using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace SECMGUI.Tests
{
    /// <summary>
    /// Runs program code as the user reaches it: on a UI thread of its own, where every message
    /// box that opens is answered with its default button and its text kept in Messages, so a
    /// modal box never stops a test.
    /// </summary>
    static class Ui
    {
        public static readonly List<string> Messages = new List<string>();

        public static void Run(Action action)
        {
            Exception error = null;
            Thread t = new Thread(() =>
            {
                System.Windows.Forms.Timer watcher = new System.Windows.Forms.Timer();
                watcher.Interval = 50;
                watcher.Tick += (s, e) => CloseMessageBoxes();
                watcher.Start();
                try { action(); }
                catch (Exception ex) { error = ex; }
                watcher.Stop();
                foreach (Form f in new List<Form>(OpenForms())) f.Dispose();
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(120000)) throw new TimeoutException("the UI thread did not finish");
            if (error != null) throw new Exception("on the UI thread: " + error.Message, error);
        }

        static List<Form> OpenForms()
        {
            List<Form> forms = new List<Form>();
            foreach (Form f in Application.OpenForms) forms.Add(f);
            return forms;
        }

        static void CloseMessageBoxes()
        {
            foreach (Form f in OpenForms())
            {
                if (f.GetType().Name != "MessageBoxForm") continue;
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                lock (Messages) Messages.Add((string)text.GetValue(f));
                f.Close();
            }
        }

        /// <summary>The open forms of a type, as the user would find them on the screen.</summary>
        public static List<T> Open<T>() where T : Form
        {
            List<T> found = new List<T>();
            foreach (Form f in OpenForms()) if (f is T && !f.IsDisposed) found.Add((T)f);
            return found;
        }

        /// <summary>Raises a private event handler, as a click on its menu item or button does.</summary>
        public static void Click(object target, string handler)
        {
            Invoke(target, handler, target, EventArgs.Empty);
        }

        const BindingFlags Members = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly;

        /// <summary>Calls a method of the object's class or of a class it derives from.</summary>
        public static object Invoke(object target, string method, params object[] args)
        {
            MethodInfo m = null;
            for (System.Type t = target.GetType(); m == null; t = t.BaseType) m = t.GetMethod(method, Members);
            try { return m.Invoke(target, args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }

        /// <summary>A field of the object's class or of a class it derives from.</summary>
        public static T Field<T>(object target, string name)
        {
            FieldInfo f = null;
            for (System.Type t = target.GetType(); f == null; t = t.BaseType) f = t.GetField(name, Members);
            return (T)f.GetValue(target);
        }

        /// <summary>Lets the UI thread handle its messages until the condition holds.</summary>
        public static bool WaitFor(Func<bool> condition, int timeout_ms = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeout_ms);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        public static string LastMessage()
        {
            lock (Messages) return Messages.Count == 0 ? null : Messages[Messages.Count - 1];
        }
    }
}
