/*
 * Runs a small SignalR test client. The connect button builds a hub connection from the URL and
 * token boxes, registers handlers for incoming messages and reconnect events, and starts it. The
 * send button invokes a named hub method with arguments parsed from a JSON array, and the
 * disconnect button stops and disposes the connection. All three handlers share the single
 * _connection field, and sending first checks that it is non-null and connected. Every status line
 * goes to the Historylab box in a colour that marks its kind.
 */
using Microsoft.AspNetCore.SignalR.Client;
using System.Text.Json;

namespace SignalRTest
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Null until the first connect, and null again after a disconnect.
        /// </summary>
        private HubConnection? _connection;
        public Form1()
        {
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {

        }

        private async void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // Disposing stops the previous connection, so only the new one shows messages.
                if (_connection != null) await _connection.DisposeAsync();
                _connection = new HubConnectionBuilder()
                .WithUrl(txtUrl.Text, options =>
                {
                    // The lambda reads the token box each time the client asks for a token, not
                    // once at build time.
                    options.AccessTokenProvider = () => Task.FromResult(TokenTxt.Text);
                })
                .WithAutomaticReconnect()
                .Build();

                // Matches only hub calls named ReceiveMessage with two string arguments, and only
                // the second argument is shown.
                _connection.On<string, string>("ReceiveMessage", (user, message) =>
                {
                    // Hub callbacks arrive off the UI thread, so writes to the box are marshalled
                    // through Invoke.
                    Historylab.Invoke(new Action(() =>
                    {
                        // Collapsing the selection at the end before setting the colour makes the
                        // appended text take that colour; the same steps recur for every line
                        // written below.
                        Historylab.SelectionStart = Historylab.TextLength;
                        Historylab.SelectionLength = 0;
                        Historylab.SelectionColor = Color.Green;
                        Historylab.AppendText($"接收消息：{message}\n");
                    }));
                });
                _connection.Reconnecting += (ex) =>
                {
                    Historylab.Invoke(new Action(() =>
                    {
                        Historylab.SelectionStart = Historylab.TextLength;
                        Historylab.SelectionLength = 0;
                        Historylab.SelectionColor = Color.Blue;
                        Historylab.AppendText($"重连中...\n");
                    }));
                    return Task.CompletedTask;
                };
                _connection.Reconnected += (id) =>
                {
                    Historylab.Invoke(new Action(() =>
                    {
                        Historylab.SelectionStart = Historylab.TextLength;
                        Historylab.SelectionLength = 0;
                        Historylab.SelectionColor = Color.Blue; // 设置成功消息的颜色为蓝色
                        Historylab.AppendText($"重连成功！\n");
                    }));
                    return Task.CompletedTask;
                };
                // After this await the method resumes on the UI thread, so the box is written
                // directly without Invoke.
                await _connection.StartAsync();
                Historylab.SelectionStart = Historylab.TextLength;
                Historylab.SelectionLength = 0;
                Historylab.SelectionColor = Color.Blue; // 设置成功消息的颜色为蓝色
                Historylab.AppendText($"连接成功！\n");

            }
            catch (Exception ex)
            {
                // A failed start still leaves the new, unstarted connection in _connection.
                Historylab.SelectionStart = Historylab.TextLength;
                Historylab.SelectionLength = 0;
                Historylab.SelectionColor = Color.Blue;
                Historylab.AppendText($"连接失败：{ex.Message}\n");
            }
        }

        private async void button2_Click(object sender, EventArgs e)
        {
            if (_connection != null)
            {
                // Cleared first, so a second click finds no connection to stop again.
                var connection = _connection;
                _connection = null;
                await connection.StopAsync();
                await connection.DisposeAsync();
                Historylab.SelectionStart = Historylab.TextLength;
                Historylab.SelectionLength = 0;
                Historylab.SelectionColor = Color.Blue;
                Historylab.AppendText($"断开连接！\n");
            }
        }

        private async void SendMsg_Click(object sender, EventArgs e)
        {
            // A connection that is still reconnecting counts as not connected here.
            if (_connection == null || _connection.State != HubConnectionState.Connected)
            {
                Historylab.SelectionStart = Historylab.TextLength;
                Historylab.SelectionLength = 0;
                Historylab.SelectionColor = Color.Blue;
                Historylab.AppendText($"请先连接！\n");
                return;
            }

            try
            {
                string method = MethodTxt.Text.Trim();
                string paramText = ParamsTxt.Text.Trim();
                // Parameters must be a JSON array, so ["bob", 3] gives two elements, which
                // System.Text.Json returns as JsonElement values. A blank box sends no arguments,
                // and malformed text throws into the catch below.
                object[] parameters = string.IsNullOrWhiteSpace(paramText)
                    ? []
                    : JsonSerializer.Deserialize<object[]>(paramText)!;
                Historylab.SelectionStart = Historylab.TextLength;
                Historylab.SelectionLength = 0;
                Historylab.SelectionColor = Color.Red;
                Historylab.AppendText($"Invoke: {method} {paramText}\n");

                // Awaits the hub method's completion, so an error reported by the server also
                // lands in the catch.
                await _connection.InvokeCoreAsync(method, parameters);
            }
            catch (Exception ex)
            {
                Historylab.SelectionStart = Historylab.TextLength;
                Historylab.SelectionLength = 0;
                Historylab.SelectionColor = Color.Blue;
                Historylab.AppendText($"发送失败: {ex.Message}\n");
            }
        }
    }
}
