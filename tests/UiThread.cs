[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Telbetra.Framework.UI.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Threading;
    using System.Windows.Forms;
    using Xunit;

    /// <summary>
    /// Runs a form on its own thread and message loop, as a program's main window runs.
    /// </summary>
    internal sealed class UiThread : IDisposable
    {
        private readonly Thread m_Thread;

        public UiThread(Func<Form> createForm)
        {
            var shown = new ManualResetEventSlim();
            this.m_Thread = new Thread(() =>
            {
                this.Form = createForm();
                this.Form.Shown += (sender, e) => shown.Set();
                Application.Run(this.Form);
            });
            this.m_Thread.SetApartmentState(ApartmentState.STA);
            this.m_Thread.IsBackground = true;
            this.m_Thread.Start();
            Assert.True(shown.Wait(10000), "the form was not shown");
        }

        public Form Form { get; private set; }

        public T Invoke<T>(Func<T> func)
        {
            return (T)this.Form.Invoke(func);
        }

        public void Invoke(Action action)
        {
            this.Form.Invoke(action);
        }

        public void Dispose()
        {
            // Closes every form of this thread, so that none that a failed test left open is found by the next.
            this.Form.Invoke(new Action(() =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(form => !form.InvokeRequired).Reverse().ToArray())
                {
                    form.Close();
                }
            }));

            this.m_Thread.Join(10000);
        }

        /// <summary>
        /// Waits up to ten seconds for the condition; a condition that throws counts as false.
        /// </summary>
        public static void WaitUntil(Func<bool> condition, string what)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < 10000)
            {
                try
                {
                    if (condition())
                    {
                        return;
                    }
                }
                catch (InvalidOperationException)
                {
                }

                Thread.Sleep(20);
            }

            Assert.Fail("timed out waiting until " + what);
        }

        public static T OpenForm<T>(Func<T, bool> match) where T : Form
        {
            return Application.OpenForms.Cast<Form>().ToArray().OfType<T>().FirstOrDefault(match);
        }

        public static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(child => new[] { child }.Concat(All(child)));
        }

        public const int GWL_HWNDPARENT = -8;

        /// <summary>
        /// Sets a window's GWL_HWNDPARENT and gives back the value that it held.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);
    }
}
