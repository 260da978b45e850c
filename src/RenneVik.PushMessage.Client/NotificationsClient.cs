/*
 * Provides in-site notification queries and writes on top of INotificationsService, mirroring the
 * asset and notification-type clients. Reads go through the inherited GetAsync with a service
 * delegate and an HTTP delegate: page and list POST to "notifications/page" and
 * "notifications/list", and the single get sends a key request as GET query values. Set and Delete
 * go through SetAsync with a third, publishing delegate under
 * "RenneVik.PushMessage.Notifications:" topics. Set POSTs a body, while Delete passes its key as
 * query values with HTTP DELETE. Every method threads the caller's cancellation token into
 * whichever delegate runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Threading.Tasks;
using Furion.DependencyInjection;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using RenneVik.Request;
using RenneVik.Response;
using System.Net.Http;
using RenneVik.CAP;
using RenneVik.Client;
using RenneVik.PushMessage.Service;

namespace RenneVik.PushMessage.Client
{
    using Response = RenneVik.Response.Response;

    /// <summary>
    /// 站内通知访问客户端类
    /// </summary>
    [Description("站内通知访问客户端类")]
    [DisplayName("站内通知访问客户端类")]
    public class NotificationsClient(IServiceProvider provider) : BaseClient<INotificationsService>(provider, "pushMsg"),INotificationsClient
    {
        /// <summary>
        /// 获取站内通知分页列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取站内通知分页列表")]
        public virtual Task<IPagedList<NotificationsItemResponse>> PageAsync(PageNotificationsRequest request, CancellationToken cancellationToken = default)
              => GetAsync(service => service.PageAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<IPagedList<NotificationsItemResponse>>>(HttpMethod.Post, "notifications/page", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 获取站内通知列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取站内通知列表")]
        public virtual Task<IEnumerable<NotificationsItemResponse>> GetListAsync(ListNotificationsRequest request, CancellationToken cancellationToken = default)
             => GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<IEnumerable<NotificationsItemResponse>>>(HttpMethod.Post, "notifications/list", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 获取单条站内通知对象实例
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取单条站内通知对象实例")]
        public virtual Task<NotificationsResponse> GetAsync(KeyNotificationsRequest request, CancellationToken cancellationToken = default)
            => GetAsync(service => service.GetAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<NotificationsResponse>>(HttpMethod.Get, "notifications/get", query: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 设置站内通知
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("设置站内通知")]
        public virtual Task<bool> SetAsync(SetNotificationsRequest request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.SetAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Notifications:Set", request, cancellationToken: cancellationToken),baseUri=> SendAsAsync<Response>(HttpMethod.Post, "notifications/set", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// Syncs SetNotificationsRequest values wrapped in a SyncRequest, passing only a service
        /// delegate and a ":Sync" publish delegate to SetAsync. With no HTTP delegate, the call
        /// resolves to the two-argument SetAsync overload, so there is no "notifications/..." route
        /// for syncing. It is the one member here without a summary or DisplayName attribute.
        /// </summary>
        public virtual Task<bool> SyncAsync(SyncRequest<SetNotificationsRequest> request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Notifications:Sync", request, cancellationToken: cancellationToken));

        /// <summary>
        /// 删除站内通知
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("删除站内通知")]
        public virtual Task<bool> DeleteAsync(KeyNotificationsRequest request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.DeleteAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Notifications:Delete", request, cancellationToken: cancellationToken),baseUri=> SendAsAsync<Response>(HttpMethod.Delete, "notifications/delete", query: request, cancellationToken: cancellationToken));
    }
}
