/*
 * Sends push messages and binds client identifiers through IMessageService, in the same pattern as
 * the other "pushMsg" clients. Every method calls the inherited SetAsync with three delegates: a
 * direct service call, a publish, and an HTTP request. The two SendAsync overloads differ only in
 * request type, topic suffix (SendByDevice or SendByUser) and route ("message/send" or
 * "message/sendByUser"). BindClientAsync with a string puts clientId into the URL path of a GET
 * and publishes the bare string. The request overload instead POSTs a BindClientRequest body.
 */
using System;
using System.ComponentModel;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Furion.DependencyInjection;
using RenneVik.CAP;
using RenneVik.Client;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Service;
using RenneVik.Response;

namespace RenneVik.PushMessage.Client
{
    using Response = RenneVik.Response.Response;

    /// <summary>
    /// 消息服务客户端类
    /// </summary>
    [Description("消息服务客户端类")]
    [DisplayName("消息服务客户端类")]
    public class MessageClient(IServiceProvider provider) : BaseClient<IMessageService>(provider, "pushMsg"),IMessageClient
    {
        /// <summary>
        /// 发送推送消息
        /// </summary>
        /// <param name="request">推送消息参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("发送推送消息")]
        public virtual Task<bool> SendAsync(SendMessageByDeviceRequest request, CancellationToken cancellationToken = default)
            => SetAsync(async service =>
                {
                    // The service returns a result object rather than a bool, so this lambda is
                    // async and awaits that result before reducing it to the bool that SetAsync
                    // expects.
                    var pushMessageRet = await service.SendAsync(request, cancellationToken);
                    // A null result counts as failure, and so does one whose Success is false.
                    // Only a non-null result with Success true yields true.
                    return pushMessageRet is not null && pushMessageRet.Success;
                }, publisher => publisher.PublishAsync("RenneVik.PushMessage.Message:SendByDevice", request, cancellationToken: cancellationToken),
                baseUri => SendAsAsync<Response>(HttpMethod.Post, "message/send", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 发送推送消息（按用户标识）
        /// </summary>
        [DisplayName("发送推送消息（按用户标识）")]
        public virtual Task<bool> SendAsync(SendMessageByUserRequest request, CancellationToken cancellationToken = default)
            => SetAsync(async service =>
                {
                    // Reduces the result the same way as the device overload, but here overload
                    // resolution picks the service's SendAsync for a SendMessageByUserRequest.
                    var pushMessageRet = await service.SendAsync(request, cancellationToken);
                    // Null and unsuccessful results both map to false, so a caller of this method
                    // cannot tell a missing result from a reported failure.
                    return pushMessageRet is not null && pushMessageRet.Success;
                }, publisher => publisher.PublishAsync("RenneVik.PushMessage.Message:SendByUser", request, cancellationToken: cancellationToken),
                baseUri => SendAsAsync<Response>(HttpMethod.Post, "message/sendByUser", request: request, cancellationToken: cancellationToken));


        /// <summary>
        /// 绑定客户端标识
        /// </summary>
        /// <param name="clientId">客户端标识</param>
        [DisplayName("绑定客户端标识")]
        public virtual Task<bool> BindClientAsync(string clientId, CancellationToken cancellationToken = default)
            => SetAsync(service => service.BindClientAsync(clientId, cancellationToken),
                publisher => publisher.PublishAsync("RenneVik.PushMessage.Message:BindClientByClientId", clientId, cancellationToken: cancellationToken),
                baseUri => SendAsAsync<Response>(HttpMethod.Get, $"message/bindClient/{clientId}", cancellationToken: cancellationToken));


        /// <summary>
        /// 绑定客户端（扩展参数）
        /// </summary>
        /// <param name="request">请求参数</param>
        [DisplayName("绑定客户端（扩展参数）")]
        public virtual Task<bool> BindClientAsync(BindClientRequest request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.BindClientAsync(request, cancellationToken),
                publisher => publisher.PublishAsync("RenneVik.PushMessage.Message:BindClient", request,cancellationToken: cancellationToken),
                baseUri => SendAsAsync<Response>(HttpMethod.Post, "message/bindClient", request: request, cancellationToken: cancellationToken));

    }
}
