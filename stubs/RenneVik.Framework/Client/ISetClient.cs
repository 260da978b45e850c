// Stand-in for RenneVik.Client.ISetClient<TRequest> of the RenneVik framework (not published).
using RenneVik.Request;

namespace RenneVik.Client;

/// <summary>
/// 可设置、可同步的客户端
/// </summary>
public interface ISetClient<TRequest>
{
    Task<bool> SetAsync(TRequest request, CancellationToken cancellationToken = default);

    Task<bool> SyncAsync(SyncRequest<TRequest> request, CancellationToken cancellationToken = default);
}
