// Replacement of the inventory web API that MintInventory calls (ECMAPI and InventoryAPI): its users and on-hand items
// come from data.json beside it and are kept in memory while it runs. Start it with --urls http://127.0.0.1:PORT.
using System.Text.Json.Nodes;

namespace InventoryApi;

public static class Server
{
    public static WebApplication Build(string[] args)
    {
        var data = JsonNode.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "data.json")))!;
        var users = data["Users"]!.AsArray();
        var items = data["Items"]!.AsArray();
        JsonNode? User(string? name) => users.FirstOrDefault(u => (string?)u!["UserName"] == name);
        var app = WebApplication.Create(args);

        app.MapPost("/ECMAPI/api/Login", async (HttpRequest request) =>
        {
            var form = await request.ReadFormAsync();
            string name = form["username"].ToString(), password = form["password"].ToString();
            if (name == "" || password == "") return "User name and password are required";
            var user = User(name);
            if (user == null) return $"Unknown user '{name}'";
            return (string?)user["Password"] == password ? "Authenticated Successfully" : $"Wrong password for user '{name}'";
        });

        app.MapPost("/ECMAPI/api/ForgotPassword", async (HttpRequest request) =>
        {
            var name = (await request.ReadFormAsync())["username"].ToString();
            var user = User(name);
            return user == null ? $"Unknown user '{name}'" : $"A password reset link for '{name}' was sent to {user["Email"]}";
        });

        // The on-hand items of the user's agency
        app.MapGet("/InventoryAPI/api/OnHand/DownloadOnHandList", (string? username) =>
        {
            var user = User(username);
            lock (items)
                return new JsonObject
                {
                    ["OnHandDownloadDataList"] = new JsonArray(items.Where(i => user != null && (int?)i!["AgencyID"] == (int?)user["AgencyID"])
                        .Select(i => i!.DeepClone()).ToArray()),
                    ["Status"] = user == null ? 0 : 1,
                    ["Error"] = user == null ? $"Unknown user '{username}'" : null,
                };
        });

        // Each item sent replaces the stored item with its MaterialID, or is added
        app.MapPost("/InventoryAPI/api/MaterialItems/SyncManagers", async (HttpRequest request) =>
        {
            var sent = JsonNode.Parse((await request.ReadFormAsync())["Items"].ToString())!.AsArray();
            lock (items)
                foreach (var item in sent)
                {
                    var stored = items.FirstOrDefault(i => (int?)i!["MaterialID"] == (int?)item!["MaterialID"]);
                    if (stored != null) items.Remove(stored);
                    items.Add(item!.DeepClone());
                }
            return $"{sent.Count} items synchronized";
        });
        return app;
    }

    public static void Main(string[] args) => Build(args).Run();
}
