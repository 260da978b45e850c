/*
 * Gives callers notification-type queries and writes over INotificationTypeService. No method does
 * the work itself: each one packs the same operation into alternative delegates for the inherited
 * GetAsync or SetAsync to pick from. Page and list POST their request body to
 * "notificationType/page" and "notificationType/list". The single-item get passes its key request
 * as query values on a GET. Set POSTs to "notificationType/set", and Delete uses HTTP DELETE with
 * query values. Both also carry a publish delegate whose topic starts with
 * "RenneVik.PushMessage.NotificationType:". Changing a route or topic string here changes only the
 * client side of that contract.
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
    /// 通知类型访问客户端类
    /// </summary>
    [Description("通知类型访问客户端类")]
    [DisplayName("通知类型访问客户端类")]
    public class NotificationTypeClient(IServiceProvider provider) : BaseClient<INotificationTypeService>(provider, "pushMsg"),INotificationTypeClient
    {
        /// <summary>
        /// 获取通知类型分页列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取通知类型分页列表")]
        public virtual Task<IPagedList<NotificationTypeItemResponse>> PageAsync(PageNotificationTypeRequest request, CancellationToken cancellationToken = default)
              => GetAsync(service => service.PageAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<IPagedList<NotificationTypeItemResponse>>>(HttpMethod.Post, "notificationType/page", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 获取通知类型列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取通知类型列表")]
        public virtual Task<IEnumerable<NotificationTypeItemResponse>> GetListAsync(ListNotificationTypeRequest request, CancellationToken cancellationToken = default)
             => GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<IEnumerable<NotificationTypeItemResponse>>>(HttpMethod.Post, "notificationType/list", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 获取单条通知类型对象实例
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取单条通知类型对象实例")]
        public virtual Task<NotificationTypeResponse> GetAsync(KeyNotificationTypeRequest request, CancellationToken cancellationToken = default)
            => GetAsync(service => service.GetAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<NotificationTypeResponse>>(HttpMethod.Get, "notificationType/get", query: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 设置通知类型
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("设置通知类型")]
        public virtual Task<bool> SetAsync(SetNotificationTypeRequest request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.SetAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.NotificationType:Set", request, cancellationToken: cancellationToken),baseUri=> SendAsAsync<Response>(HttpMethod.Post, "notificationType/set", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// Forwards a SyncRequest of SetNotificationTypeRequest values with only two delegates: the
        /// service's SyncAsync and a publish under the ":Sync" topic. Because no HTTP delegate is
        /// passed, this call binds to the two-delegate SetAsync overload rather than the
        /// three-delegate one used by Set and Delete. Adding a route later means supplying a third
        /// lambda, as those methods do. Unlike its siblings, it carries no summary or DisplayName.
        /// </summary>
        public virtual Task<bool> SyncAsync(SyncRequest<SetNotificationTypeRequest> request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.NotificationType:Sync", request, cancellationToken: cancellationToken));

        /// <summary>
        /// 删除通知类型
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("删除通知类型")]
        public virtual Task<bool> DeleteAsync(KeyNotificationTypeRequest request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.DeleteAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.NotificationType:Delete", request, cancellationToken: cancellationToken),baseUri=> SendAsAsync<Response>(HttpMethod.Delete, "notificationType/delete", query: request, cancellationToken: cancellationToken));
    }
}
