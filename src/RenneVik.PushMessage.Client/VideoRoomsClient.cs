/*
 * Exposes VideoRooms page, list, single-get, set, sync and delete operations through one client.
 * Each method packs its request into delegates and hands them to the inherited GetAsync or
 * SetAsync. One delegate calls the matching IVideoRoomsService method and another sends an HTTP
 * request to a route under videoRooms/. Write methods add a delegate that publishes the request
 * through a CAP publisher on a topic named after the operation. Which delegate runs, and how its
 * outcome becomes the returned value, is decided in BaseClient.
 */
using RenneVik.Client;
using Furion.DependencyInjection;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using System.Threading.Tasks;
using System;
using System.Threading;
using RenneVik.PushMessage.Service;
using System.ComponentModel;
using RenneVik.PushMessage;
using System.Net.Http;
using RenneVik.Response;
using DotNetCore.CAP;
using RenneVik.Request;
using RenneVik.CAP;
using System.Collections.Generic;

namespace RenneVik.PushMessage.Client {
    /// <summary>
    /// VideoRooms访问客户端类
    /// </summary>
    [Description("VideoRooms访问客户端类")]
    [DisplayName("VideoRooms访问客户端类")]
    public class VideoRoomsClient : BaseClient<IVideoRoomsService>, IVideoRoomsClient, ISetClient<SetVideoRoomsRequest>, ITransient {
        /// <summary>
        /// Hands the provider and the "pushMsg" string to BaseClient; VmsClient passes the same
        /// string.
        /// </summary>
        public VideoRoomsClient(IServiceProvider provider)
            : base(provider, "pushMsg") {
        }


        /// <summary>
        /// 获取VideoRooms分页列表
        /// </summary>
        /// <param name="request">VideoRooms分页参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取VideoRooms分页列表")]
        public virtual Task<IPagedList<VideoRoomsItemResponse>> PageAsync(PageVideoRoomsRequest request, CancellationToken cancellationToken = default) {
            // Paging criteria travel in a POST body rather than the query string; the HTTP reply
            // is typed as Response wrapping an IPagedList while the method returns the bare
            // IPagedList, so the inherited GetAsync produces the list from that wrapper.
            return GetAsync((service) => service.PageAsync(request, cancellationToken), (baseUri) => SendAsAsync<Response<IPagedList<VideoRoomsItemResponse>>>(HttpMethod.Post, "videoRooms/page", request: request, cancellationToken: cancellationToken));
        }

        /// <summary>
        /// 获取VideoRooms列表
        /// </summary>
        /// <param name="request">VideoRooms列表参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取VideoRooms列表")]
        public virtual Task<IEnumerable<VideoRoomsItemResponse>> GetListAsync(ListVideoRoomsRequest request, CancellationToken cancellationToken = default) {
            // Same shape as PageAsync but posts to videoRooms/list and expects a plain sequence,
            // with no paging wrapper in the result.
            return GetAsync((service) => service.GetListAsync(request, cancellationToken), (baseUri) => SendAsAsync<Response<IEnumerable<VideoRoomsItemResponse>>>(HttpMethod.Post, "videoRooms/list", request: request, cancellationToken: cancellationToken));
        }

        /// <summary>
        /// 获取单条VideoRooms对象实例
        /// </summary>
        /// <param name="request">单条VideoRooms查询参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取单条VideoRooms对象实例")]
        public virtual Task<VideoRoomsResponse> GetAsync(KeyVideoRoomsRequest request, CancellationToken cancellationToken = default) {
            // Unlike page and list, the key request goes out as query parameters on a GET, because
            // it is passed as query rather than request.
            return GetAsync((service) => service.GetAsync(request, cancellationToken), (baseUri) => SendAsAsync<Response<VideoRoomsResponse>>(HttpMethod.Get, "videoRooms/get", query: request, cancellationToken: cancellationToken));
        }

        /// <summary>
        /// 设置VideoRooms
        /// </summary>
        /// <param name="request">VideoRooms设置参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("设置VideoRooms")]
        public virtual Task<bool> SetAsync(SetVideoRoomsRequest request, CancellationToken cancellationToken = default) {
            // Three delegates are supplied for a write: the direct service call, a publish on the
            // RenneVik.PushMessage.VideoRooms:Set topic, and an HTTP POST whose reply is the
            // non-generic Response; the bool result comes from the inherited SetAsync.
            return SetAsync((service) => service.SetAsync(request, cancellationToken), (publisher) => publisher.PublishAsync("RenneVik.PushMessage.VideoRooms:Set", request, cancellationToken: cancellationToken), (baseUri) => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, "videoRooms/set", request: request, cancellationToken: cancellationToken));
        }

        public virtual Task<bool> SyncAsync(SyncRequest<SetVideoRoomsRequest> request, CancellationToken cancellationToken = default) {
            // Only the service and publisher delegates are passed, with no HTTP delegate, so this
            // operation has no videoRooms route; the separate Sync topic keeps these messages
            // apart from Set messages.
            return SetAsync((service) => service.SyncAsync(request, cancellationToken), (publisher) => publisher.PublishAsync("RenneVik.PushMessage.VideoRooms:Sync", request, cancellationToken: cancellationToken));
        }

        /// <summary>
        /// 删除VideoRooms
        /// </summary>
        /// <param name="request">VideoRooms删除参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("删除VideoRooms")]
        public virtual Task<bool> DeleteAsync(KeyVideoRoomsRequest request, CancellationToken cancellationToken = default) {
            // Reuses the key request type from GetAsync and, like it, sends the key as query
            // parameters, here with the DELETE verb; its publish topic ends in :Delete.
            return SetAsync((service) => service.DeleteAsync(request, cancellationToken), (publisher) => publisher.PublishAsync("RenneVik.PushMessage.VideoRooms:Delete", request, cancellationToken: cancellationToken), (baseUri) => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, "videoRooms/delete", query: request, cancellationToken: cancellationToken));
        }
    }
}
