using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SignalRTest.Tests;

// A Form1 shown as Program shows it, driven through its controls by name.
sealed class Window : IDisposable
{
    static Window() => ApplicationConfiguration.Initialize();

    readonly Form1 form;

    public Window(string url)
    {
        // Application.Run installs this context; the async click handlers resume through it.
        SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        form = new Form1();
        form.Show();
        Type("txtUrl", url);
    }

    /// <summary>
    /// The string indexer searches only the form's direct children; an unknown name yields null, so
    /// setting Text throws.
    /// </summary>
    public void Type(string name, string text) => form.Controls[name].Text = text;

    /// <summary>
    /// PerformClick runs the async handler only up to its first await; the rest waits for the
    /// message pumping in Wait.
    /// </summary>
    public void Press(string name) => ((Button)form.Controls[name]).PerformClick();

    public void Send(string method, string parameters)
    {
        Type("MethodTxt", method);
        Type("ParamsTxt", parameters);
        Press("SendMsg");
    }

    public void Connect()
    {
        Press("button1");
        Assert.Contains("连接成功！", WaitFor("连接成功！"));
    }

    public string WaitFor(string text) => Wait(() => form.Controls["Historylab"].Text, text);

    // Pumps the message loop until read() shows the text or 30 seconds pass; returns what it read last.
    public static string Wait(Func<string> read, string text)
    {
        var until = DateTime.Now.AddSeconds(30);
        while (!read().Contains(text) && DateTime.Now < until)
        {
            // Without DoEvents the continuations posted to this thread's context would never run,
            // so the text would never appear.
            Application.DoEvents();
            Thread.Sleep(10);
        }
        // No exception on timeout: the caller's assertion fails and shows the last text read.
        return read();
    }

    public void Dispose() => form.Dispose();
}

// Runs the hub stand-in of stubs/ChatHub on a free port of this machine and keeps what it prints.
sealed class HubStandIn : IDisposable
{
    static readonly string Dll = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
        "../../../../stubs/ChatHub/bin/Debug/net10.0/ChatHub.dll"));

    readonly int port;
    readonly StringBuilder output = new();
    Process? process;

    public HubStandIn()
    {
        // Port 0 lets the OS pick a free port, which is released before the hub binds it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        Start();
    }

    public string Url => $"http://localhost:{port}/chat";

    public string Output { get { lock (output) return output.ToString(); } }

    public void Start()
    {
        var started = new ManualResetEventSlim();
        process = new Process
        {
            StartInfo = new ProcessStartInfo("dotnet", $"\"{Dll}\" --urls http://localhost:{port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            },
        };
        process.OutputDataReceived += (_, e) =>
        {
            lock (output) output.AppendLine(e.Data);
            // Data is null when the stream closes, hence the null-safe check.
            if (e.Data?.Contains("Application started") == true) started.Set();
        };
        process.Start();
        process.BeginOutputReadLine();
        // The timeout message carries everything the hub printed so far.
        if (!started.Wait(TimeSpan.FromSeconds(30))) throw new TimeoutException(Output);
    }

    public void Stop()
    {
        process!.Kill();
        process.WaitForExit();
    }

    public void Dispose() => Stop();
}
