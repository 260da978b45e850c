// Stand-in for the CAP message bus: DotNetCore.CAP's publisher with a transport and a storage behind it.
// No CAP transport package can be had here, so this publisher keeps each published message (name and
// content) in memory for its caller to read. Register it as DotNetCore.CAP.ICapPublisher.
using DotNetCore.CAP;

namespace RenneVik.CAP;

public class CapBus(IServiceProvider serviceProvider) : ICapPublisher
{
    private readonly List<(string Name, object? Content)> messages = [];

    /// <summary>
    /// The messages published so far, in the order they were published
    /// </summary>
    public IReadOnlyList<(string Name, object? Content)> Messages
    {
        get { lock (messages) return [.. messages]; }
    }

    public IServiceProvider ServiceProvider => serviceProvider;

    public ICapTransaction? Transaction { get; set; }

    public Task PublishAsync<T>(string name, T? contentObj, string? callbackName = null, CancellationToken cancellationToken = default)
        => Keep(name, contentObj);

    public Task PublishAsync<T>(string name, T? contentObj, IDictionary<string, string?> headers, CancellationToken cancellationToken = default)
        => Keep(name, contentObj);

    public void Publish<T>(string name, T? contentObj, string? callbackName = null) => throw new NotSupportedException();

    public void Publish<T>(string name, T? contentObj, IDictionary<string, string?> headers) => throw new NotSupportedException();

    public Task PublishDelayAsync<T>(TimeSpan delayTime, string name, T? contentObj, IDictionary<string, string?> headers, CancellationToken cancellationToken = default) => throw new NotSupportedException();

    public Task PublishDelayAsync<T>(TimeSpan delayTime, string name, T? contentObj, string? callbackName = null, CancellationToken cancellationToken = default) => throw new NotSupportedException();

    public void PublishDelay<T>(TimeSpan delayTime, string name, T? contentObj, IDictionary<string, string?> headers) => throw new NotSupportedException();

    public void PublishDelay<T>(TimeSpan delayTime, string name, T? contentObj, string? callbackName = null) => throw new NotSupportedException();

    private Task Keep(string name, object? content)
    {
        lock (messages) messages.Add((name, content));
        return Task.CompletedTask;
    }
}
