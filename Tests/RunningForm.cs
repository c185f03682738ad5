using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace UpsTests
{
    /// <summary>
    /// Shows a window of the program on the tests' one window thread, whose message loop runs
    /// as Program.Main's does, and lets a test act on it on that thread. All windows share one
    /// thread, as in the program, since Mono's WinForms posts every window's work to the first
    /// window thread.
    /// </summary>
    public sealed class RunningForm<T> : IDisposable where T : Form
    {
        private T form;

        public RunningForm(Func<T> create)
        {
            UiThread.Marshal.Value.Invoke(new Action(() =>
            {
                form = create();
                form.Show();
            }));
            StandIn.Wait(() => form.IsHandleCreated && On(f => f.Visible), "the window to show");
        }

        public T Form => form;

        /// <summary>
        /// Runs the action on the window thread; a thread that stays busy, such as one showing a
        /// message box, fails the test instead of holding it.
        /// </summary>
        public TResult On<TResult>(Func<T, TResult> action)
        {
            IAsyncResult result = form.BeginInvoke(action, form);
            if (!result.AsyncWaitHandle.WaitOne(10000))
            {
                throw new TimeoutException("The window thread does not answer");
            }
            return (TResult)form.EndInvoke(result);
        }

        public void Do(Action<T> action) => On(f => { action(f); return 0; });

        /// <summary>
        /// A private field of the window, such as a control that is not on screen.
        /// </summary>
        public TField Field<TField>(string name)
        {
            return (TField)typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(form);
        }

        /// <summary>
        /// A control of the window by its field, or by its name where it has no field.
        /// </summary>
        public TControl Control<TControl>(string name) where TControl : Control
        {
            FieldInfo field = typeof(T).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return field != null ? (TControl)field.GetValue(form) : (TControl)form.Controls.Find(name, true).Single();
        }

        public string Text(string name) => On(f => Control<Control>(name).Text);

        /// <summary>
        /// Waits until the control's text is the expected one.
        /// </summary>
        public void WaitText(string name, string expected)
        {
            StandIn.Wait(() => Text(name) == expected, name + " to show " + expected + " (shows " + Text(name) + ")");
        }

        public void Dispose()
        {
            Do(f => f.Close());
        }
    }

    internal static class UiThread
    {
        /// <summary>
        /// A control of the window thread, made at first use.
        /// </summary>
        public static readonly Lazy<Control> Marshal = new Lazy<Control>(() =>
        {
            Control marshal = null;
            ManualResetEvent ready = new ManualResetEvent(false);
            Thread thread = new Thread(() =>
            {
                marshal = new Control();
                marshal.CreateControl();
                ready.Set();
                Application.Run();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            return marshal;
        });
    }
}
