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

    public void Type(string name, string text) => form.Controls[name].Text = text;

    public void Press(string name) => ((Button)form.Controls[name]).PerformClick();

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
            Application.DoEvents();
            Thread.Sleep(10);
        }
        return read();
    }

    public void Dispose() => form.Dispose();
}
