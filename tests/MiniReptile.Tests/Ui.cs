using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The forms share one display and one log folder: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MiniReptile.Tests
{
    /// <summary>
    /// Drives MainForm as a user would: its controls by name, its private handlers and fields by
    /// reflection, and modal forms answered from a WinForms timer while they are shown.
    /// </summary>
    static class Ui
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        static string lastStart;
        static System.Windows.Forms.Timer pending;

        public static MainForm Open()
        {
            // Each form opens a log file named by the second it starts in and keeps it open, so
            // two forms may not start in the same second.
            while (DateTime.Now.ToString("yyyyMMdd_HHmmss") == lastStart)
            {
                Thread.Sleep(50);
            }
            // Answers left by a test that failed before its forms opened would answer the next.
            pending?.Dispose();
            MainForm form = new MainForm();
            lastStart = DateTime.Now.ToString("yyyyMMdd_HHmmss");
            form.Show();
            Find<CheckBox>(form, "checkBox_autoOpenExportFile").Checked = false;
            return form;
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        public static T Field<T>(object target, string name)
        {
            return (T)target.GetType().GetField(name, Private).GetValue(target);
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, Private).Invoke(target, args);
        }

        /// <summary>Raises a control's Click, as a mouse click does.</summary>
        public static void RaiseClick(Control control)
        {
            typeof(Control).GetMethod("OnClick", Private).Invoke(control, new object[] { EventArgs.Empty });
        }

        public static void WaitFor(Func<bool> done, int seconds = 30)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!done())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Answers the next modal forms, one action each, in the order they open.</summary>
        public static void Answer(params Action<Form>[] answers)
        {
            Queue<Action<Form>> queue = new Queue<Action<Form>>(answers);
            HashSet<Form> answered = new HashSet<Form>();
            System.Windows.Forms.Timer timer = pending = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && f.Visible && !answered.Contains(f));
                if (modal == null)
                {
                    return;
                }
                answered.Add(modal);
                queue.Dequeue()(modal);
                if (queue.Count == 0)
                {
                    timer.Dispose();
                }
            };
            timer.Start();
        }

        /// <summary>The text of a message box (Mono's message box form keeps it in a field).</summary>
        public static string MessageText(Form box)
        {
            return box.GetType().GetFields(Private).Where(f => f.FieldType == typeof(string))
                .Select(f => (string)f.GetValue(box)).FirstOrDefault(s => s != null && s != box.Text);
        }
    }

    /// <summary>
    /// Serves the given pages on 127.0.0.1; a path not listed answers 404. Each answer waits
    /// delay milliseconds first.
    /// </summary>
    sealed class Site : IDisposable
    {
        readonly HttpListener listener = new HttpListener();
        public readonly string Root;

        public Site(IDictionary<string, string> pages, int delay = 0)
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            Root = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            listener.Prefixes.Add(Root);
            listener.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try { context = listener.GetContext(); } catch (Exception) { return; }
                    ThreadPool.QueueUserWorkItem(_ =>
                    {
                        try
                        {
                            Thread.Sleep(delay);
                            string page;
                            if (pages.TryGetValue(context.Request.Url.AbsolutePath.TrimStart('/'), out page))
                            {
                                byte[] body = Encoding.UTF8.GetBytes(page);
                                context.Response.OutputStream.Write(body, 0, body.Length);
                            }
                            else
                            {
                                context.Response.StatusCode = 404;
                            }
                            context.Response.Close();
                        }
                        catch (Exception) { }
                    });
                }
            }) { IsBackground = true }.Start();
        }

        public void Dispose()
        {
            listener.Close();
        }
    }
}
