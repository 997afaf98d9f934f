namespace SignalRTest.Tests;

public class Form1Tests
{
    [Fact]
    public void SendBeforeConnectingAsksToConnect()
    {
        using var window = new Window("http://localhost:5202/chat");
        window.Press("SendMsg");
        Assert.Contains("请先连接！", window.WaitFor("请先连接！"));
    }
}
