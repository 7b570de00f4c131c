using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit.Sdk;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]
[assembly: BeldeFen.Tests.CloseWhatTheTestLeft]

namespace BeldeFen.Tests
{
    /// <summary>One WinForms thread for the whole run: tests hand their UI work to it.</summary>
    public static class Ui
    {
        private static readonly Control marshal;

        /// <summary>An exception the UI thread did not handle; the next wait reports it.</summary>
        private static Exception error;

        static Ui()
        {
            ManualResetEvent ready = new ManualResetEvent(false);
            Control created = null;
            Exception failed = null;
            Thread thread = new Thread(() =>
            {
                Application.ThreadException += (sender, e) => error = e.Exception;
                try
                {
                    created = new Control();
                    IntPtr handle = created.Handle;
                }
                catch (Exception e)
                {
                    // Not the static field: this class's constructor, which waits below, still holds it.
                    failed = e;
                    return;
                }
                finally
                {
                    ready.Set();
                }
                // MainForm's closing calls Application.Exit; the loop then starts again for the next test.
                while (true)
                {
                    Application.Run();
                }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.IsBackground = true;
            thread.Start();
            ready.WaitOne();
            if (created == null || !created.IsHandleCreated)
            {
                throw new InvalidOperationException("The UI thread did not start", failed);
            }
            marshal = created;
        }

        /// <summary>
        /// Runs func on the UI thread and returns its result; a call that doesn't end within a
        /// minute (a modal window opened inside it) fails the test instead of hanging the run.
        /// </summary>
        public static T Run<T>(Func<T> func)
        {
            if (!marshal.InvokeRequired)
            {
                return func();
            }
            IAsyncResult call = marshal.BeginInvoke(func);
            Assert(call.AsyncWaitHandle.WaitOne(60000), "The UI thread did not answer within a minute");
            return (T)marshal.EndInvoke(call);
        }

        public static void Run(Action action)
        {
            Run<object>(() =>
            {
                action();
                return null;
            });
        }

        /// <summary>Starts action on the UI thread without waiting (for modal dialogs).</summary>
        public static void Post(Action action)
        {
            marshal.BeginInvoke(action);
        }

        /// <summary>Polls condition on the UI thread until it holds or the time runs out.</summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 20000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                if (error != null)
                {
                    Exception e = error;
                    error = null;
                    throw new InvalidOperationException("The UI thread failed", e);
                }
                if (Run(condition))
                {
                    return true;
                }
                Thread.Sleep(50);
            }
            return false;
        }
    
        /// <summary>Waits for an open form of type T that matches and returns it.</summary>
        public static T WaitForm<T>(Func<T, bool> match = null) where T : Form
        {
            T found = null;
            Assert(WaitFor(() => (found = Application.OpenForms.Cast<Form>().OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)))) != null), typeof(T).Name + " did not open");
            return found;
        }

        /// <summary>Waits for a message box, answers it and returns its text.</summary>
        public static string AnswerMessageBox(DialogResult answer)
        {
            Form box = WaitForm<Form>(f => f.GetType().Name == "MessageBoxForm");
            return Run(() =>
            {
                string text = Field<string>(box, "msgbox_text");
                box.DialogResult = answer;
                return text;
            });
        }

        /// <summary>Clicks a button without waiting for what the click opens.</summary>
        public static void Click(Button button)
        {
            Post(() => button.PerformClick());
        }

        /// <summary>A private field of a form, as its own code sees it.</summary>
        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(target);
        }

        /// <summary>
        /// Closes on their own threads the message boxes and forms still open (a modal one by its
        /// answer Cancel, another with its MDI children), until none has been open for a second,
        /// then reports what the UI thread failed with since the last wait.
        /// </summary>
        public static void CloseAll()
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            DateTime quiet = DateTime.Now;
            do
            {
                Form[] open = Run(() => Application.OpenForms.Cast<Form>().Where(f => !f.IsMdiChild && !f.IsDisposed && f.IsHandleCreated).ToArray());
                if (open.Length > 0)
                {
                    Assert(DateTime.Now < end, "left open: " + string.Join(", ", open.Select(f => f.GetType().Name)));
                    quiet = DateTime.Now.AddSeconds(1);
                }
                foreach (Form form in open)
                {
                    form.BeginInvoke(new Action(() =>
                    {
                        if (form.Modal)
                        {
                            form.DialogResult = DialogResult.Cancel;
                        }
                        else
                        {
                            form.Dispose();
                        }
                    }));
                }
                Thread.Sleep(100);
            }
            while (DateTime.Now < quiet);
            Exception e = error;
            error = null;
            if (e != null)
            {
                throw new InvalidOperationException("The UI thread failed", e);
            }
        }

        public static void Assert(bool condition, string message)
        {
            if (!condition)
            {
                throw new TimeoutException(message);
            }
        }
    }

    /// <summary>Ends each test as if it had passed, so that a failure doesn't take the tests after it down.</summary>
    public sealed class CloseWhatTheTestLeftAttribute : BeforeAfterTestAttribute
    {
        public override void After(MethodInfo methodUnderTest)
        {
            Ui.CloseAll();
        }
    }
}
