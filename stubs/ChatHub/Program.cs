// Stand-in for the SignalR hub server that the tool is pointed at: the user's own server is not part
// of this project. It maps a hub at /chat and prints the access token that each connection brings.
using Microsoft.AspNetCore.SignalR;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSignalR();
var app = builder.Build();
app.MapHub<ChatHub>("/chat");
app.Run(app.Configuration["urls"] ?? "http://localhost:5202");

class ChatHub : Hub
{
    public override Task OnConnectedAsync()
    {
        var request = Context.GetHttpContext()!.Request;
        string token = request.Query["access_token"].ToString();
        if (token.Length == 0)
            token = request.Headers.Authorization.ToString().Replace("Bearer ", "");
        Console.WriteLine($"Connected {Context.ConnectionId} with token: {token}");
        return base.OnConnectedAsync();
    }

    public Task SendMessage(string user, string message) => Clients.All.SendAsync("ReceiveMessage", user, message);
}
