using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using LotusAPI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RobotController.Tests
{
    /// <summary>Runs test bodies on a WinForms thread and reaches the forms' private parts.</summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        static readonly System.Collections.Concurrent.BlockingCollection<Action> _work = new System.Collections.Concurrent.BlockingCollection<Action>();

        /// <summary>
        /// One STA thread runs every test body, because WinForms posts async continuations to
        /// the thread that first used it.
        /// </summary>
        static Ui()
        {
            var thread = new Thread(() => { foreach (var work in _work.GetConsumingEnumerable()) work(); }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        /// <summary>Runs the body on the UI thread, with no dialog answers left over.</summary>
        public static void Run(Action body)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            _work.Add(() =>
            {
                DialogUtils.PreparedAnswers.Clear();
                LotusAPI.Controls.FormGetUserInput.PreparedAnswers.Clear();
                try { body(); }
                catch (Exception ex) { error = ex; }
                finally
                {
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList()) { form.Close(); form.Dispose(); }
                    done.Set();
                }
            });
            if (!done.Wait(TimeSpan.FromMinutes(2))) throw new TimeoutException("UI test did not finish");
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>Pumps the UI thread until the condition holds.</summary>
        public static void WaitFor(Func<bool> condition, int timeoutMs = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > timeoutMs) throw new TimeoutException("Condition not reached");
                Pump(10);
            }
        }

        /// <summary>Pumps the UI thread for the given time.</summary>
        public static void Pump(int ms)
        {
            var watch = Stopwatch.StartNew();
            do
            {
                Application.DoEvents();
                Thread.Sleep(5);
            } while (watch.ElapsedMilliseconds < ms);
        }

        public static T Get<T>(object obj, string name)
        {
            var type = obj.GetType();
            var field = type.GetField(name, Any);
            return (T)(field != null ? field.GetValue(obj) : type.GetProperty(name, Any).GetValue(obj));
        }

        public static void Set(object obj, string name, object value) => obj.GetType().GetField(name, Any).SetValue(obj, value);

        public static object Call(object obj, string name, params object[] args) =>
            obj.GetType().GetMethod(name, Any).Invoke(obj, args);

        /// <summary>Clicks a control as the mouse does: its OnClick raises Click.</summary>
        public static void Click(Control control) => typeof(Control).GetMethod("OnClick", Any).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>Double-clicks a list entry with the mouse: its OnMouseDoubleClick raises MouseDoubleClick.</summary>
        public static void MouseDoubleClick(Control control) => typeof(Control).GetMethod("OnMouseDoubleClick", Any)
            .Invoke(control, new object[] { new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0) });

        public static void DoubleClick(Control control) =>
            typeof(Control).GetMethod("OnDoubleClick", Any).Invoke(control, new object[] { EventArgs.Empty });

        /// <summary>Clicks a form's tool button and waits until its work is done and shown.</summary>
        public static void Tool(Control owner, string name, Func<bool> idle)
        {
            Get<ToolStripButton>(owner, name).PerformClick();
            Pump(20);
            WaitFor(idle);
            Pump(50);
        }

        /// <summary>Enqueues answers for the next message boxes and file dialogs.</summary>
        public static void Answer(params object[] answers)
        {
            foreach (var a in answers) DialogUtils.PreparedAnswers.Enqueue(a);
        }
    }
}
