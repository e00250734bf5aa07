using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DotMatrixTool;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DotMatrixTool.Tests
{
    /// <summary>
    /// Runs every test body on one long-lived STA thread, so all forms share one message queue,
    /// and reaches the form's private controls and handlers by name.
    /// </summary>
    static class Ui
    {
        static readonly Thread thread;
        static readonly AutoResetEvent ready = new AutoResetEvent(false);
        static Action work;
        static Exception failure;
        static readonly AutoResetEvent done = new AutoResetEvent(false);

        static Ui()
        {
            thread = new Thread(() => { while (true) { ready.WaitOne(); try { work(); failure = null; } catch (Exception e) { failure = e; } done.Set(); } });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action body)
        {
            work = body;
            ready.Set();
            done.WaitOne();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>Opens the main form as the program does, after clearing the busy flag.</summary>
        public static MainForm Open()
        {
            MainForm.IsBackgroundWorkerBusy = false;
            var form = new MainForm();
            form.Show();
            Pump();
            return form;
        }

        public static void Pump()
        {
            Application.DoEvents();
        }

        public static void WaitFor(Func<bool> condition, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end)
                    throw new TimeoutException("condition not met");
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>Waits until the form's workers are done.</summary>
        public static void Idle(MainForm form)
        {
            WaitFor(() => !MainForm.IsBackgroundWorkerBusy);
            Pump();
        }

        public static T Get<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            return target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void Click(object target, string name)
        {
            object control = target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(target);
            if (control is ToolStripItem)
                ((ToolStripItem)control).PerformClick();
            else
            {
                // A button on a hidden tab page ignores clicks, as it does for a person.
                var page = ((Control)control).Parent as TabPage;
                if (page != null)
                    ((TabControl)page.Parent).SelectedTab = page;
                ((Button)control).PerformClick();
            }
        }

        public static string Status(MainForm form)
        {
            return Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text;
        }

        public static System.Drawing.Color StatusColor(MainForm form)
        {
            return Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").ForeColor;
        }

        /// <summary>
        /// Answers the next modal window by code: once a form other than the given ones opens,
        /// <paramref name="answer"/> runs on it; the window is closed if the answer leaves it open.
        /// </summary>
        public static void Answer(Action<Form> answer, params Form[] owners)
        {
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is MainForm) && !owners.Contains(f) && f.Visible);
                if (dialog == null)
                    return;
                timer.Stop();
                answer(dialog);
                if (dialog.Visible)
                    dialog.Close();
            };
            timer.Start();
        }
    }
}

namespace DotMatrixTool.Tests
{
    /// <summary>Answers of the program's common dialogs as a person would fill them.</summary>
    static class Dialogs
    {
        /// <summary>Types a path into an open or save dialog, picks its file type and accepts.</summary>
        public static Action<Form> File(string path, int typeIndex = 0)
        {
            return d =>
            {
                var boxes = d.Controls.OfType<ComboBox>().Where(c => c.GetType() == typeof(ComboBox)).ToList();
                boxes[0].SelectedIndex = typeIndex;
                boxes[1].Text = path;
                ((Button)d.AcceptButton).PerformClick();
            };
        }
    }
}
