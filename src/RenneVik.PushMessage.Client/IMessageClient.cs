/*
 * Client contract for push messages: send to a device client id or a user id, or bind a client id,
 * each with a bool result; the request's type picks the overload.
 */
using RenneVik.PushMessage.Request;

namespace RenneVik.PushMessage.Client;

/// <summary>
/// 消息服务客户端
/// </summary>
public interface IMessageClient
{
    Task<bool> SendAsync(SendMessageByDeviceRequest request, CancellationToken cancellationToken = default);

    Task<bool> SendAsync(SendMessageByUserRequest request, CancellationToken cancellationToken = default);

    Task<bool> BindClientAsync(string clientId, CancellationToken cancellationToken = default);

    Task<bool> BindClientAsync(BindClientRequest request, CancellationToken cancellationToken = default);
}
