using DotNetCore.CAP;
using Microsoft.Extensions.DependencyInjection;
using RenneVik.CAP;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using RenneVik.PushMessage.Service;
using RenneVik.Request;
using RenneVik.Response;
using Xunit;

namespace RenneVik.PushMessage.Client.Tests;

public class RecordClientTests(ServerFixture fixture) : IClassFixture<ServerFixture>
{
    public static TheoryData<Type> RecordClients =>
    [
        typeof(SmsClient), typeof(SmsReceiversClient), typeof(SmsSignNamesClient), typeof(SmsTemplatesClient),
        typeof(SmsTemplateAccountClient), typeof(AmsClient), typeof(AmsReceiversClient), typeof(AmsTemplatesClient),
        typeof(AmsTemplateAccountClient), typeof(AssetsClient), typeof(AssetChangeLogsClient), typeof(AccountClientClient),
        typeof(NotificationTypeClient), typeof(NotificationsClient), typeof(VideoRoomsClient), typeof(VideoRoomReceiversClient),
        typeof(VmsClient),
    ];

    [Theory, MemberData(nameof(RecordClients))]
    public Task Client_sets_pages_lists_gets_and_deletes_on_the_server(Type clientType)
        => RoundTrip((dynamic)Activator.CreateInstance(clientType, fixture.Provider)!);

    [Theory, MemberData(nameof(RecordClients))]
    public async Task Client_publishes_its_writes_on_the_cap_bus_and_not_to_the_server(Type clientType)
    {
        // no "pushMsg" HttpClient here: a write that went to the server would throw
        using var provider = new ServiceCollection().AddSingleton<ICapPublisher, CapBus>().BuildServiceProvider();
        // For SmsClient, [..^6] drops "Client", which gives "RenneVik.PushMessage.Sms" and
        // expected names such as "RenneVik.PushMessage.Sms:Set".
        var kind = $"RenneVik.PushMessage.{clientType.Name[..^"Client".Length]}";

        object[] requests = await PublishWrites((dynamic)Activator.CreateInstance(clientType, provider)!);

        // Expects exactly three messages in publish order (Set, Sync, Delete), each with the
        // request the client was given as its content.
        Assert.Equal(
            [($"{kind}:Set", requests[0]), ($"{kind}:Sync", requests[1]), ($"{kind}:Delete", requests[2])],
            ((CapBus)provider.GetRequiredService<ICapPublisher>()).Messages);
    }

    [Fact]
    public async Task Sync_with_neither_service_nor_publisher_answers_false()
    {
        // Nothing is registered here, not even an HttpClient factory, so the sync is expected to
        // answer false rather than throw.
        using var provider = new ServiceCollection().BuildServiceProvider();

        Assert.False(await new SmsClient(provider).SyncAsync(new SyncRequest<SetSmsRequest> { Items = [new SetSmsRequest { Id = "1" }] }));
    }

    [Fact]
    public async Task A_registered_service_is_called_instead_of_the_publisher_and_the_server()
    {
        var service = new SmsService();
        using var provider = new ServiceCollection()
            .AddSingleton<ISmsService>(service)
            .AddSingleton<ICapPublisher, CapBus>()
            .BuildServiceProvider();
        var client = new SmsClient(provider);
        var request = new SetSmsRequest { Id = "1" };

        Assert.Equal("7", (await client.GetAsync(new KeySmsRequest { Id = "7" })).Id);
        // SmsService answers false to a set. Getting that false back, although a publisher is
        // registered too, shows the write went to the service and not to the bus.
        Assert.False(await client.SetAsync(request));
        Assert.Same(request, Assert.Single(service.Sets));
        Assert.Empty(((CapBus)provider.GetRequiredService<ICapPublisher>()).Messages);
    }

    [Fact]
    public async Task A_client_registered_as_its_own_service_goes_on_to_the_server()
    {
        // as Furion registers an ITransient class under all its interfaces, its service's among them
        using var provider = new ServiceCollection()
            .AddTransient<IAmsTemplatesService, AmsTemplatesClient>()
            .AddHttpClient("pushMsg", http => http.BaseAddress = new Uri(fixture.Url)).Services
            .BuildServiceProvider();
        var client = provider.GetRequiredService<IAmsTemplatesService>();

        Assert.True(await client.SetAsync(new SetAmsTemplatesRequest { Id = "registered" }));
        Assert.Equal("registered", (await client.GetAsync(new KeyAmsTemplatesRequest { Id = "registered" })).Id);
        // The delete also leaves the shared server as it was, which matters because RoundTrip in
        // this class expects exactly two records for each client.
        Assert.True(await client.DeleteAsync(new KeyAmsTemplatesRequest { Id = "registered" }));
    }

    /// <summary>
    /// One body serves every listed client. The new() constraints let it build each request with
    /// only an Id or paging figures set.
    /// </summary>
    private static async Task RoundTrip<TPage, TList, TKey, TSet, TItem, TResponse>(IRecordService<TPage, TList, TKey, TSet, TItem, TResponse> client)
        where TPage : PageRequest, new() where TList : new() where TKey : KeyRequest, new() where TSet : SetRequest, new()
        where TItem : RecordResponse where TResponse : RecordResponse
    {
        Assert.True(await client.SetAsync(new TSet { Id = "1" }));
        Assert.True(await client.SetAsync(new TSet { Id = "2" }));

        var page = await client.PageAsync(new TPage { PageIndex = 2, PageSize = 1 });
        Assert.Equal(2, page.TotalCount);
        Assert.Equal(["2"], page.Items.Select(item => item.Id));
        Assert.Equal(["1", "2"], (await client.GetListAsync(new TList())).Select(item => item.Id));
        Assert.Equal("1", (await client.GetAsync(new TKey { Id = "1" })).Id);

        Assert.True(await client.DeleteAsync(new TKey { Id = "1" }));
        Assert.Null(await client.GetAsync(new TKey { Id = "1" }));
        Assert.False(await client.DeleteAsync(new TKey { Id = "1" }));
    }

    /// <summary>
    /// Each write must answer true even though no server is reachable. The requests are returned in
    /// send order so the caller can compare them with what the bus kept.
    /// </summary>
    private static async Task<object[]> PublishWrites<TPage, TList, TKey, TSet, TItem, TResponse>(IRecordService<TPage, TList, TKey, TSet, TItem, TResponse> client)
        where TKey : KeyRequest, new() where TSet : SetRequest, new()
    {
        var set = new TSet { Id = "1" };
        var sync = new SyncRequest<TSet> { Items = [set] };
        var key = new TKey { Id = "1" };
        Assert.True(await client.SetAsync(set));
        Assert.True(await client.SyncAsync(sync));
        Assert.True(await client.DeleteAsync(key));
        return [set, sync, key];
    }

    private class SmsService : ISmsService
    {
        public List<SetSmsRequest> Sets { get; } = [];

        public Task<SmsResponse> GetAsync(KeySmsRequest request, CancellationToken cancellationToken = default)
            => Task.FromResult(new SmsResponse { Id = request.Id });

        public Task<bool> SetAsync(SetSmsRequest request, CancellationToken cancellationToken = default)
        {
            Sets.Add(request);
            return Task.FromResult(false);
        }

        public Task<IPagedList<SmsItemResponse>> PageAsync(PageSmsRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

        public Task<IEnumerable<SmsItemResponse>> GetListAsync(ListSmsRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

        public Task<bool> SyncAsync(SyncRequest<SetSmsRequest> request, CancellationToken cancellationToken = default) => throw new NotImplementedException();

        public Task<bool> DeleteAsync(KeySmsRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();
    }
}
