// Stand-in for RenneVik.Client.BaseClient<TService> of the RenneVik framework (not published): a call goes
// to the caller's own TService when one is registered (not a client registered as its own service, as
// Furion registers ITransient classes under all their interfaces), else a write goes out through the
// registered CAP publisher, else the call goes over HTTP to the server named by the client ("pushMsg"),
// through the HttpClient that the caller registered under that name.
using System.Globalization;
using System.Net.Http.Json;
using System.Text;
using System.Text.Json;
using DotNetCore.CAP;
using Microsoft.Extensions.DependencyInjection;
using RenneVik.Response;

namespace RenneVik.Client;

public abstract class BaseClient<TService>(IServiceProvider provider, string name) where TService : class
{
    private static readonly JsonSerializerOptions JsonOptions = new(JsonSerializerDefaults.Web);

    private HttpClient CreateHttpClient() => provider.GetRequiredService<IHttpClientFactory>().CreateClient(name);

    private TService? LocalService => provider.GetService<TService>() is { } local and not BaseClient<TService> ? local : null;

    private string BaseUri => CreateHttpClient().BaseAddress?.ToString() ?? string.Empty;

    /// <summary>
    /// 查询：有本地服务时调用本地服务，否则请求远程服务并返回其数据
    /// </summary>
    protected async Task<T> GetAsync<T>(Func<TService, Task<T>> service, Func<string, Task<Response<T>>> remote)
    {
        if (LocalService is { } local)
            return await service(local);
        return (await remote(BaseUri)).Data!;
    }

    /// <summary>
    /// 写入：有本地服务时调用本地服务，否则有CAP发布者时发布消息，否则请求远程服务
    /// </summary>
    protected async Task<bool> SetAsync(Func<TService, Task<bool>> service, Func<ICapPublisher, Task> publisher, Func<string, Task<RenneVik.Response.Response>>? remote = null)
    {
        if (LocalService is { } local)
            return await service(local);
        if (provider.GetService<ICapPublisher>() is { } capPublisher)
        {
            await publisher(capPublisher);
            return true;
        }
        return remote is not null && (await remote(BaseUri)).Success;
    }

    /// <summary>
    /// 发送HTTP请求：uri相对于客户端的基地址，query的属性作为查询字符串，body以contentType发送，应答读作TResult
    /// </summary>
    protected async Task<TResult> SendAsAsync<TResult>(HttpMethod method, string uri, IDictionary<string, string>? headers, object? query = null, object? body = null, IDictionary<string, string>? cookies = null, Encoding? encoding = null, string? contentType = "application/json", TimeSpan? timeout = null, CancellationToken cancellationToken = default)
    {
        using var http = CreateHttpClient();
        if (timeout is not null)
            http.Timeout = timeout.Value;
        using var message = new HttpRequestMessage(method, uri + QueryString(query));
        foreach (var header in headers ?? new Dictionary<string, string>())
            message.Headers.TryAddWithoutValidation(header.Key, header.Value);
        if (cookies is not null)
            message.Headers.Add("Cookie", string.Join("; ", cookies.Select(cookie => $"{cookie.Key}={cookie.Value}")));
        if (body is not null)
            message.Content = new StringContent(JsonSerializer.Serialize(body, JsonOptions), encoding ?? Encoding.UTF8, contentType ?? "application/json");
        using var response = await http.SendAsync(message, cancellationToken);
        response.EnsureSuccessStatusCode();
        return (await response.Content.ReadFromJsonAsync<TResult>(JsonOptions, cancellationToken))!;
    }

    protected Task<TResult> SendAsAsync<TResult>(HttpMethod method, string uri, object? query = null, object? request = null, CancellationToken cancellationToken = default)
        => SendAsAsync<TResult>(method, uri, headers: null, query, request, cancellationToken: cancellationToken);

    private static string QueryString(object? query) => query is null ? string.Empty : "?" + string.Join("&",
        from property in query.GetType().GetProperties()
        let value = property.GetValue(query)
        where value is not null
        select $"{JsonNamingPolicy.CamelCase.ConvertName(property.Name)}={Uri.EscapeDataString(Convert.ToString(value, CultureInfo.InvariantCulture)!)}");
}
