/*
 * Runs test bodies on one background STA thread that alternates between taking queued actions and
 * pumping WinForms messages, so Run only queues a test and waits for it. Start resets the
 * workspace beside the executable and shows a new main window. While a modal dialog blocks the
 * test, the timer Answer installs on that thread matches each newly shown form against the given
 * steps in order. Get reaches private fields by reflection, so the steps can fill in and click the
 * dialogs' own controls. Parallel runs are disabled because the tests share this thread, the queue
 * and the workspace.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Obrezo.Tests
{
    /// <summary>
    /// Runs every test on one UI thread and answers dialogs the way a user would.
    /// </summary>
    static class Ui
    {
        public static readonly string Dir = Application.StartupPath;
        /// <summary>
        /// Texts of the message boxes answered so far; emptied at the start of each Run.
        /// </summary>
        public static readonly List<string> Messages = new List<string>();
        static readonly BlockingCollection<Action> Queue = new BlockingCollection<Action>();
        /// <summary>
        /// The one active answering timer. A new Answer or the end of a test stops it, so leftover
        /// steps cannot answer the next test's dialogs.
        /// </summary>
        static System.Windows.Forms.Timer answering;

        static Ui()
        {
            var thread = new Thread(() =>
            {
                while (true)
                {
                    Action action;
                    // The 20 ms wait keeps messages pumping between tests. The loop never ends,
                    // and IsBackground lets the process exit anyway.
                    if (Queue.TryTake(out action, 20)) action();
                    Application.DoEvents();
                }
            }) { IsBackground = true };
            // WinForms forms and common dialogs require a single-threaded apartment.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
        }

        public static void Run(Action test)
        {
            Exception error = null;
            var done = new ManualResetEventSlim();
            Queue.Add(() =>
            {
                try { Messages.Clear(); test(); }
                catch (Exception e) { error = e; }
                finally { if (answering != null) answering.Stop(); done.Set(); }
            });
            if (!done.Wait(TimeSpan.FromSeconds(90))) throw new TimeoutException("test did not finish");
            // Rethrows on the caller's thread with the test's original stack, so xUnit reports the
            // real failure.
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        /// <summary>A fresh workspace beside the exe and a shown main window.</summary>
        public static ProcessView Start(params string[] args)
        {
            foreach (var form in Application.OpenForms.OfType<ProcessView>().ToList()) form.Hide();
            if (Directory.Exists(Path.Combine(Dir, "ExchangeData"))) Directory.Delete(Path.Combine(Dir, "ExchangeData"), true);
            foreach (var file in new[] { "currentFile.txt", "recentlyFile.txt" }) File.Delete(Path.Combine(Dir, file));
            var view = new ProcessView(args);
            view.Show();
            Pump(300);
            return view;
        }

        public static void Pump(int milliseconds)
        {
            var end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end) { Application.DoEvents(); Thread.Sleep(10); }
        }

        public static void Until(Func<bool> condition)
        {
            var end = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > end) throw new TimeoutException("condition not met");
                Pump(50);
            }
        }

        /// <summary>Answers the dialogs that open next, one step each, in order.</summary>
        public static void Answer(params Func<Form, bool>[] steps)
        {
            if (answering != null) answering.Stop();
            int next = 0;
            var timer = answering = new System.Windows.Forms.Timer { Interval = 150 };
            timer.Tick += (s, e) =>
            {
                // Each tick serves at most one step. The newest visible form, other than the main
                // window, that the current step accepts moves the answering on to the next step; a
                // step that matches nothing is tried again on the next tick.
                if (next >= steps.Length) { timer.Stop(); return; }
                foreach (Form form in Application.OpenForms.Cast<Form>().Reverse().ToList())
                {
                    if (form is ProcessView || !form.Visible || !steps[next](form)) continue;
                    next++;
                    break;
                }
            };
            timer.Start();
        }

        /// <summary>A private field of a form or dialog, as a user sees its control.</summary>
        public static T Get<T>(object owner, string name)
        {
            var type = owner.GetType();
            while (type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance) == null) type = type.BaseType;
            return (T)type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>Acts after the timer's tick returns, so that a dialog the action opens is answered too.</summary>
        static void Later(Form form, Action action)
        {
            // Posting through the form's message queue returns control to the timer tick first, so
            // a modal dialog the action opens does not block the tick that must answer it.
            form.BeginInvoke(action);
        }

        /// <summary>A message box whose text holds the given words, answered with the given button.</summary>
        public static Func<Form, bool> Message(string words, DialogResult answer)
        {
            return form =>
            {
                if (form.GetType().Name != "MessageBoxForm") return false;
                var text = Get<string>(form, "msgbox_text");
                Messages.Add(text);
                // Empty words match any text, since every string contains the empty string.
                if (!text.Contains(words)) throw new InvalidOperationException("unexpected message: " + text);
                form.DialogResult = answer;
                return true;
            };
        }

        /// <summary>A file dialog answered with a path and its OK button.</summary>
        public static Func<Form, bool> FileName(FileDialog dialog, string path)
        {
            return form =>
            {
                if (form != Get<Form>(dialog, "form")) return false;
                Get<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Later(form, Get<Button>(dialog, "openSaveButton").PerformClick);
                return true;
            };
        }

        /// <summary>Any other dialog, answered by the given action.</summary>
        public static Func<Form, bool> Dialog<T>(Action<T> answer) where T : class
        {
            return form =>
            {
                // Dialogs that are not forms themselves are shown by a form named DialogForm,
                // whose owner field holds them.
                var dialog = form as T ?? (form.GetType().Name == "DialogForm" ? Get<object>(form, "owner") as T : null);
                if (dialog == null) return false;
                Later(form, () => answer(dialog));
                return true;
            };
        }

        public static void Click(ProcessView view, string menuItem)
        {
            Get<ToolStripMenuItem>(view, menuItem).PerformClick();
        }
    }
}
