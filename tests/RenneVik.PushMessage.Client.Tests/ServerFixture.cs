using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using PushMessage.Server;
using Xunit;

namespace RenneVik.PushMessage.Client.Tests;

/// <summary>
/// The push-message server stand-in on a free loopback port, and a provider with the "pushMsg" HttpClient to it
/// </summary>
public sealed class ServerFixture : IAsyncLifetime
{
    private WebApplication server = null!;

    public ServiceProvider Provider { get; private set; } = null!;

    public string Url => server.Urls.First();

    public async Task InitializeAsync()
    {
        server = await PushMessageServer.StartAsync();
        // Built only after the server starts, because Url reads the address the server actually
        // bound.
        Provider = new ServiceCollection()
            .AddHttpClient("pushMsg", http => http.BaseAddress = new Uri(Url)).Services
            .BuildServiceProvider();
    }

    public async Task DisposeAsync()
    {
        // The provider and its clients are disposed before the server they point at.
        await Provider.DisposeAsync();
        await server.DisposeAsync();
    }
}
