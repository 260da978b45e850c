// Stand-in for the push-message server that the clients name "pushMsg": that server is not part of this
// library and cannot be had here. It answers every route the clients call, in the Response / Response<T>
// shape that BaseClient reads, and keeps the records, the messages sent and the client ids bound in memory.
using System.Text.Json.Nodes;
using RenneVik.Response;

namespace PushMessage.Server;

public static class PushMessageServer
{
    private static readonly string[] Kinds =
    [
        "sms", "smsReceivers", "smsSignNames", "smsTemplates", "smsTemplateAccount",
        "ams", "amsReceivers", "amsTemplates", "amsTemplateAccount", "assets", "assetChangeLogs",
        "accountClient", "notificationType", "notifications", "videoRooms", "videoRoomReceivers", "vms",
    ];

    private record PageQuery(int PageIndex = 1, int PageSize = 20);

    public static WebApplication Build(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var store = Kinds.ToDictionary(kind => kind, _ => new OrderedDictionary<string, JsonObject>());
        var sent = new List<object>();
        var bound = new List<object>();

        var records = app.MapGroup("{kind}").AddEndpointFilter((context, next) =>
            store.ContainsKey((string)context.HttpContext.GetRouteValue("kind")!) ? next(context) : ValueTask.FromResult<object?>(Results.NotFound()));
        records.MapPost("set", (string kind, JsonObject record) => InStore(store[kind], stored =>
        {
            var id = record["id"]?.ToString();
            if (string.IsNullOrEmpty(id))
                return new Response { Success = false, Message = "no id" };
            stored[id] = record;
            return new Response { Success = true };
        }));
        records.MapGet("get", (string kind, string? id) => InStore(store[kind], stored =>
            stored.TryGetValue(id ?? string.Empty, out var record)
                ? new Response<JsonObject> { Success = true, Data = record }
                : new Response<JsonObject> { Success = false, Message = "not found" }));
        records.MapPost("list", (string kind) => InStore(store[kind], stored =>
            new Response<List<JsonObject>> { Success = true, Data = [.. stored.Values] }));
        records.MapPost("page", (string kind, PageQuery page) => InStore(store[kind], stored => new Response<PagedList<JsonObject>>
        {
            Success = true,
            Data = new PagedList<JsonObject>
            {
                PageIndex = page.PageIndex,
                PageSize = page.PageSize,
                TotalCount = stored.Count,
                Items = [.. stored.Values.Skip((page.PageIndex - 1) * page.PageSize).Take(page.PageSize)],
            },
        }));
        records.MapDelete("delete", (string kind, string? id) => InStore(store[kind], stored =>
            new Response { Success = stored.Remove(id ?? string.Empty) }));

        app.MapPost("message/send", (JsonObject message) => Keep(sent, message, message["clientId"]?.ToString()));
        app.MapPost("message/sendByUser", (JsonObject message) => Keep(sent, message, message["userId"]?.ToString()));
        app.MapGet("message/bindClient/{clientId}", (string clientId) => Keep(bound, clientId, clientId));
        app.MapPost("message/bindClient", (JsonObject request) => Keep(bound, request, request["clientId"]?.ToString()));
        return app;
    }

    /// <summary>
    /// Starts the server in-process on a free loopback port; its address is in the app's Urls.
    /// </summary>
    public static async Task<WebApplication> StartAsync()
    {
        var app = Build(["--urls", "http://127.0.0.1:0", "--Logging:LogLevel:Default=Warning"]);
        await app.StartAsync();
        return app;
    }

    private static T InStore<T>(OrderedDictionary<string, JsonObject> stored, Func<OrderedDictionary<string, JsonObject>, T> action)
    {
        lock (stored) return action(stored);
    }

    private static Response Keep(List<object> kept, object item, string? target)
    {
        if (string.IsNullOrEmpty(target))
            return new Response { Success = false, Message = "no target" };
        lock (kept) kept.Add(item);
        return new Response { Success = true };
    }
}
