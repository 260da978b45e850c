/*
 * Service-side push-message contract: the same four calls as IMessageClient, but both sends return
 * a Response instead of a bool.
 */
using RenneVik.PushMessage.Request;

namespace RenneVik.PushMessage.Service;

using Response = RenneVik.Response.Response;

/// <summary>
/// 消息服务
/// </summary>
public interface IMessageService
{
    /// <summary>
    /// Response is the alias above; without it, the bare name would resolve to the sibling
    /// RenneVik.PushMessage.Response namespace and fail to compile.
    /// </summary>
    Task<Response> SendAsync(SendMessageByDeviceRequest request, CancellationToken cancellationToken = default);

    Task<Response> SendAsync(SendMessageByUserRequest request, CancellationToken cancellationToken = default);

    Task<bool> BindClientAsync(string clientId, CancellationToken cancellationToken = default);

    Task<bool> BindClientAsync(BindClientRequest request, CancellationToken cancellationToken = default);
}
