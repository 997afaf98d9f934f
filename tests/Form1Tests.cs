/*
 * Tests drive the chat window through a Window helper and check the text it shows, and, for the
 * token test, what a HubStandIn prints. Each test creates its own hub and windows in using
 * declarations, so they are disposed when the test ends. Every check waits for a given text to
 * appear and then asserts on it.
 */
using System.Text.RegularExpressions;

namespace SignalRTest.Tests;

public class Form1Tests
{
    [Fact]
    public void SendBeforeConnectingAsksToConnect()
    {
        // No hub is created here, so the send button is pressed on a window that never connected.
        using var window = new Window("http://localhost:5202/chat");
        window.Press("SendMsg");
        Assert.Contains("请先连接！", window.WaitFor("请先连接！"));
    }

    [Fact]
    public void ConnectBringsTheTokenAndReportsABadUrl()
    {
        using var hub = new HubStandIn();
        using var window = new Window(hub.Url);
        window.Type("TokenTxt", "secret-token");
        window.Connect();
        Assert.Contains("token: secret-token", Window.Wait(() => hub.Output, "token: secret-token"));

        // A window with an empty URL must report the connect-failed prefix when button1 is
        // pressed.
        using var empty = new Window("");
        empty.Press("button1");
        Assert.Contains("连接失败：", empty.WaitFor("连接失败："));
    }

    [Fact]
    public void InvokeIsShownAndEveryClientReceivesTheMessage()
    {
        using var hub = new HubStandIn();
        using var alice = new Window(hub.Url);
        using var other = new Window(hub.Url);
        alice.Connect();
        other.Connect();
        alice.Send("SendMessage", "[\"alice\",\"hello\"]");
        // The expected text fixes the order in one history: the Invoke line, a newline, then the
        // received message.
        Assert.Contains("Invoke: SendMessage [\"alice\",\"hello\"]\n接收消息：hello\n", alice.WaitFor("接收消息：hello"));
        Assert.Contains("接收消息：hello", other.WaitFor("接收消息：hello"));

        // Connecting again replaces the first connection, so each message is shown once.
        alice.Type("Historylab", "");
        alice.Connect();
        alice.Send("SendMessage", "[\"alice\",\"once\"]");
        alice.WaitFor("接收消息：once");
        other.Send("SendMessage", "[\"other\",\"last\"]");
        // Waiting for the later message from other comes first; Assert.Single then fails on either
        // zero or two copies of "once".
        Assert.Single(Regex.Matches(alice.WaitFor("接收消息：last"), "接收消息：once"));
    }

    [Fact]
    public void InvokeReportsAnUnknownMethodAndParametersThatAreNoArray()
    {
        using var hub = new HubStandIn();
        using var window = new Window(hub.Url);
        window.Connect();
        // An unknown method name still produces the Invoke line before the send-failed text.
        window.Send("NoSuchMethod", "[]");
        Assert.Contains("Invoke: NoSuchMethod []\n发送失败", window.WaitFor("发送失败"));

        // Clearing Historylab keeps the earlier Invoke line out of the history checked below.
        window.Type("Historylab", "");
        // A JSON object instead of an array must fail without any Invoke line being written.
        window.Send("SendMessage", "{\"user\":\"alice\"}");
        var history = window.WaitFor("发送失败");
        Assert.Contains("发送失败", history);
        Assert.DoesNotContain("Invoke:", history);
    }

    [Fact]
    public void ReconnectsWhenTheHubComesBack()
    {
        using var hub = new HubStandIn();
        using var window = new Window(hub.Url);
        window.Connect();
        hub.Stop();
        Assert.Contains("重连中...", window.WaitFor("重连中..."));
        hub.Start();
        Assert.Contains("重连成功！", window.WaitFor("重连成功！"));
        // Sending after the reconnect checks that the restored connection still receives
        // broadcasts.
        window.Send("SendMessage", "[\"alice\",\"back\"]");
        Assert.Contains("接收消息：back", window.WaitFor("接收消息：back"));
    }

    [Fact]
    public void DisconnectEndsTheConnection()
    {
        using var hub = new HubStandIn();
        using var window = new Window(hub.Url);
        window.Connect();
        window.Press("button2");
        Assert.Contains("断开连接！", window.WaitFor("断开连接！"));
        // After button2, SendMsg gives the same connect-first prompt as on a window that never
        // connected.
        window.Press("SendMsg");
        Assert.Contains("请先连接！", window.WaitFor("请先连接！"));
    }
}
