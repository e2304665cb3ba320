using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test class starts from here, with the program's schema in its database. Mono runs a
/// static initializer such as OptionsLoader's when a method that reads it is compiled, so test
/// constructors reach the options only through the methods below.
/// </summary>
public abstract class ProgramTest
{
    protected ProgramTest()
    {
        Program.ApplySchema();
    }

    /// <summary>
    /// Downloads from the test's file server go straight to it.
    /// </summary>
    protected static void UseNoProxy()
    {
        OptionsLoader.Settings.ProxyPort = string.Empty;
    }

    protected static void UseStandInProxy()
    {
        OptionsLoader.Settings.ProxyIP = "127.0.0.1";
        OptionsLoader.Settings.ProxyPort = "18080";
    }

    protected static string NewFolder()
    {
        string folder = Path.Combine(Path.GetTempPath(), "animedl-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        return folder;
    }

    protected static T Field<T>(object owner, string name)
    {
        return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
    }

    protected static void Until(Func<bool> condition, int seconds = 20)
    {
        DateTime end = DateTime.Now.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.Now < end, "timed out");
            Application.DoEvents();
            Thread.Sleep(20);
        }
    }

    /// <summary>
    /// Answers dialogs in turn as a user would: each step waits for a new visible form of its type
    /// and acts on it on that form's own thread. Join the thread, then check Missed.
    /// </summary>
    protected sealed class Dialogs
    {
        public string Missed;
        public readonly Thread Watcher;

        public Dialogs(params Tuple<string, Action<Form>>[] steps)
        {
            Watcher = new Thread(delegate ()
            {
                Form previous = null;
                foreach (Tuple<string, Action<Form>> step in steps)
                {
                    DateTime end = DateTime.Now.AddSeconds(20);
                    Form form = null;
                    while (form == null && DateTime.Now < end)
                    {
                        Thread.Sleep(50);
                        // The UI thread may change the list of open forms meanwhile; then look again.
                        try { form = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.GetType().Name == step.Item1 && f.Visible && f != previous); }
                        catch (InvalidOperationException) { }
                    }
                    if (form == null)
                    {
                        Missed = step.Item1;
                        return;
                    }
                    Thread.Sleep(150);
                    form.BeginInvoke((MethodInvoker)delegate { step.Item2(form); });
                    previous = form;
                }
            });
            Watcher.IsBackground = true;
            Watcher.Start();
        }

        public void AssertAllShown()
        {
            Assert.True(Watcher.Join(30000), "dialogs still waiting");
            Assert.Null(Missed);
        }
    }

    protected static Tuple<string, Action<Form>> Step(string formType, Action<Form> act)
    {
        return Tuple.Create(formType, act);
    }
}

/// <summary>
/// A file server on 127.0.0.1 that honours Range requests, for the download tests. Each file may
/// be served slowly, in chunks with a pause between them.
/// </summary>
public sealed class FileServer : IDisposable
{
    private readonly HttpListener listener = new HttpListener();
    private readonly Dictionary<string, byte[]> files = new Dictionary<string, byte[]>();
    public readonly List<string> Requests = new List<string>();
    public int DelayMs = 0;
    public readonly string Url;

    public FileServer()
    {
        // A port the system hands out as free, so none that a connection of an earlier test still holds.
        TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
        probe.Start();
        int port = ((IPEndPoint)probe.LocalEndpoint).Port;
        probe.Stop();
        Url = "http://127.0.0.1:" + port + "/";
        listener.Prefixes.Add(Url);
        listener.Start();
        new Thread(Serve) { IsBackground = true }.Start();
    }

    public string Add(string name, byte[] data)
    {
        files["/" + name] = data;
        return Url + name;
    }

    private void Serve()
    {
        while (listener.IsListening)
        {
            HttpListenerContext context;
            try { context = listener.GetContext(); }
            catch (Exception) { return; }
            new Thread(() => Answer(context)) { IsBackground = true }.Start();
        }
    }

    private void Answer(HttpListenerContext context)
    {
        HttpListenerResponse response = context.Response;
        try
        {
            string range = context.Request.Headers["Range"];
            lock (Requests)
                Requests.Add(context.Request.Url.AbsolutePath + " " + range);
            byte[] data;
            if (!files.TryGetValue(context.Request.Url.AbsolutePath, out data))
            {
                response.StatusCode = 404;
                response.Close();
                return;
            }
            long from = 0;
            if (range != null)
            {
                from = long.Parse(range.Substring(6).Split('-')[0]);
                response.StatusCode = 206;
                response.AddHeader("Content-Range", "bytes " + from + "-" + (data.Length - 1) + "/" + data.Length);
            }
            response.AddHeader("Accept-Ranges", "bytes");
            response.ContentLength64 = data.Length - from;
            for (long at = from; at < data.Length; at += 4096)
            {
                response.OutputStream.Write(data, (int)at, (int)Math.Min(4096, data.Length - at));
                if (DelayMs > 0)
                    Thread.Sleep(DelayMs);
            }
            response.Close();
        }
        catch (Exception)
        {
            response.Abort();
        }
    }

    public void Dispose()
    {
        listener.Close();
    }
}
