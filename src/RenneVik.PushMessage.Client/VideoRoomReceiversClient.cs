/*
 * Provides async access to VideoRoomReceivers records (paged list, list, single fetch, set, sync
 * and delete) by building delegates and passing them to BaseClient. Reads supply GetAsync with an
 * IVideoRoomReceiversService call and an HTTP send under videoRoomReceivers/, unwrapped from
 * Response<T>. Writes supply SetAsync with the service call, a CAP publish on
 * RenneVik.PushMessage.VideoRoomReceivers:Set, :Sync or :Delete and, except for sync, an HTTP send
 * that expects the plain Response, and return success as a bool. BaseClient receives the provider
 * and every delegate, and no method here stores anything.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Furion.DependencyInjection;
using RenneVik.Client;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using RenneVik.PushMessage.Service;
using RenneVik.Request;
using RenneVik.Response;

namespace RenneVik.PushMessage.Client
{
    /// <summary>
    /// VideoRoomReceivers访问客户端类
    /// </summary>
    [Description("VideoRoomReceivers访问客户端类")]
    [DisplayName("VideoRoomReceivers访问客户端类")]
    public class VideoRoomReceiversClient : BaseClient<IVideoRoomReceiversService>, IVideoRoomReceiversClient, ISetClient<SetVideoRoomReceiversRequest>, ITransient
    {
        /// <summary>
        /// Furion's ITransient marker creates a new instance per resolution, and the constructor
        /// only forwards the provider and the "pushMsg" string to BaseClient, the same string the
        /// SMS clients use. The argument layout below differs by verb. PageAsync calls SendAsAsync
        /// with (Post, "videoRoomReceivers/page", default, null, request, ...), while GetAsync
        /// calls it with (Get, "videoRoomReceivers/get", default, request, null, ...), so the verb
        /// and the request's position change together.
        /// </summary>
        public VideoRoomReceiversClient(IServiceProvider provider) : base(provider, "pushMsg") { }

        /// <summary>
        /// 获取VideoRoomReceivers分页列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取VideoRoomReceivers分页列表")]
        public virtual Task<IPagedList<VideoRoomReceiversItemResponse>> PageAsync(PageVideoRoomReceiversRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.PageAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<IPagedList<VideoRoomReceiversItemResponse>>>(HttpMethod.Post, $"videoRoomReceivers/page", default, null, request, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 获取VideoRoomReceivers列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取VideoRoomReceivers列表")]
        public virtual Task<IEnumerable<VideoRoomReceiversItemResponse>> GetListAsync(ListVideoRoomReceiversRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.GetListAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<IEnumerable<VideoRoomReceiversItemResponse>>>(HttpMethod.Post, $"videoRoomReceivers/list", default, null, request, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 获取单条VideoRoomReceivers对象实例
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取单条VideoRoomReceivers对象实例")]
        public virtual Task<VideoRoomReceiversResponse> GetAsync(KeyVideoRoomReceiversRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.GetAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<VideoRoomReceiversResponse>>(HttpMethod.Get, $"videoRoomReceivers/get", default, request, null, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 设置VideoRoomReceivers
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置VideoRoomReceivers")]
        public virtual Task<bool> SetAsync(SetVideoRoomReceiversRequest request, CancellationToken cancellationToken = default)
        {
            // CAP本地消息表请求
            return SetAsync(service => service.SetAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.VideoRoomReceivers:Set", request, callbackName: null, cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, $"videoRoomReceivers/set", default, null, request, default, default, "application/json", default, cancellationToken));
        }

        /// <summary>
        /// Takes a SyncRequest of SetVideoRoomReceiversRequest and, like SetAsync and DeleteAsync,
        /// returns the bool from the base SetAsync helper. It gives that helper only the service's
        /// SyncAsync and a CAP publish, with no HTTP delegate, so no videoRoomReceivers/...
        /// endpoint exists for sync.
        /// </summary>
        public virtual Task<bool> SyncAsync(SyncRequest<SetVideoRoomReceiversRequest> request, CancellationToken cancellationToken = default)
        {
            // The entire SyncRequest is published on the :Sync topic with callbackName: null, so
            // no callback subscriber is named. The topic name follows the same
            // namespace-and-suffix pattern as the set and delete topics.
            return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.VideoRoomReceivers:Sync", request, callbackName: null, cancellationToken));
        }

        /// <summary>
        /// 删除VideoRoomReceivers
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("删除VideoRoomReceivers")]
        public virtual Task<bool> DeleteAsync(KeyVideoRoomReceiversRequest request, CancellationToken cancellationToken = default)
        {
            // CAP本地消息表请求
            return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.VideoRoomReceivers:Delete", request, callbackName: null, cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, $"videoRoomReceivers/delete", default, request, null, default, default, "application/json", default, cancellationToken));
        }
    }
}
