using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Syvetix.Tests
{
    /// <summary>
    /// Runs form code on an STA thread and answers the modal windows it opens:
    /// every window other than the ones open at the start is recorded by its caption and closed.
    /// </summary>
    public static class UiDriver
    {
        public static List<string> Run(Action action, int timeoutMs = 60000)
        {
            // As the programs' starts do: under Mono a WCF call made on a thread with the WinForms
            // synchronization context now and then waits for its reply until it times out.
            WindowsFormsSynchronizationContext.AutoInstall = false;
            List<string> seen = new List<string>();
            Exception error = null;
            Thread t = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
                HashSet<Form> before = new HashSet<Form>();
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in new List<Form>(OpenForms()))
                    {
                        if (f.Modal && f.Visible && !before.Contains(f))
                        {
                            before.Add(f);
                            seen.Add(f.Text);
                            f.Close();
                        }
                    }
                };
                timer.Start();
                try { action(); }
                catch (Exception ex) { error = ex; }
                finally { timer.Stop(); }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            if (!t.Join(timeoutMs))
                throw new TimeoutException("The form code did not finish");
            if (error != null)
                throw new Exception("The form code threw", error);
            return seen;
        }

        private static IEnumerable<Form> OpenForms()
        {
            foreach (Form f in Application.OpenForms)
                yield return f;
        }

        public static object Call(object target, string method, params object[] args)
        {
            foreach (MethodInfo m in target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
                if (m.Name == method && m.GetParameters().Length == args.Length)
                    return m.Invoke(target, args);
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static object Field(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void SetField(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static void SetText(Control parent, string name, string text)
        {
            parent.Controls.Find(name, true)[0].Text = text;
        }
    }
}
