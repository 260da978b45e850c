using Microsoft.Extensions.DependencyInjection;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Service;
using Xunit;

namespace RenneVik.PushMessage.Client.Tests;

using Response = RenneVik.Response.Response;

/// <summary>
/// xUnit builds one ServerFixture for the whole class, so these tests share one running server and
/// its in-memory stores.
/// </summary>
public class MessageClientTests(ServerFixture fixture) : IClassFixture<ServerFixture>
{
    [Fact]
    public async Task Client_sends_and_binds_on_the_server()
    {
        var client = new MessageClient(fixture.Provider);

        Assert.True(await client.SendAsync(new SendMessageByDeviceRequest { ClientId = "device-1", Content = "hello" }));
        Assert.True(await client.SendAsync(new SendMessageByUserRequest { UserId = "user-1", Content = "hello" }));
        Assert.True(await client.BindClientAsync("device-1"));
        Assert.True(await client.BindClientAsync(new BindClientRequest { ClientId = "device-1" }));
        Assert.False(await client.SendAsync(new SendMessageByDeviceRequest { Content = "hello" }));
    }

    [Fact]
    public async Task A_send_through_the_registered_service_succeeds_only_on_its_successful_answer()
    {
        using var provider = new ServiceCollection().AddSingleton<IMessageService, MessageService>().BuildServiceProvider();
        var client = new MessageClient(provider);

        Assert.True(await client.SendAsync(new SendMessageByDeviceRequest { ClientId = "device-1" }));
        Assert.False(await client.SendAsync(new SendMessageByDeviceRequest { ClientId = "unknown" }));
        // The test service answers a user send with a null Response, which must come out as false
        // rather than as an exception.
        Assert.False(await client.SendAsync(new SendMessageByUserRequest { UserId = "user-1" }));
    }

    private class MessageService : IMessageService
    {
        public Task<Response> SendAsync(SendMessageByDeviceRequest request, CancellationToken cancellationToken = default)
            => Task.FromResult(new Response { Success = request.ClientId == "device-1" });

        public Task<Response> SendAsync(SendMessageByUserRequest request, CancellationToken cancellationToken = default)
            => Task.FromResult<Response>(null!);

        public Task<bool> BindClientAsync(string clientId, CancellationToken cancellationToken = default) => throw new NotImplementedException();

        public Task<bool> BindClientAsync(BindClientRequest request, CancellationToken cancellationToken = default) => throw new NotImplementedException();
    }
}
