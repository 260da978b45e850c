/*
 * Offers page, list, single-get, set, sync and delete operations for voice-call (Vms) records
 * through one client, built the same way as VideoRoomsClient. Reads give the inherited GetAsync a
 * service delegate and an HTTP delegate aimed at a vms/ route. Writes give the inherited SetAsync
 * a service delegate, a CAP publish delegate on a RenneVik.PushMessage.Vms topic and, except for
 * sync, an HTTP delegate. The request object is the same in every delegate of a call.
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
    /// 语音通话访问客户端类
    /// </summary>
    [Description("语音通话访问客户端类")]
    [DisplayName("语音通话访问客户端类")]
    public class VmsClient : BaseClient<IVmsService>, IVmsClient, ISetClient<SetVmsRequest>, ITransient {
        /// <summary>
        /// Uses the same "pushMsg" string as VideoRoomsClient when constructing BaseClient.
        /// </summary>
        public VmsClient(IServiceProvider provider)
            : base(provider, "pushMsg") {
        }


        /// <summary>
        /// 获取语音通话分页列表
        /// </summary>
        /// <param name="request">语音通话分页参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取语音通话分页列表")]
        public virtual Task<IPagedList<VmsItemResponse>> PageAsync(PageVmsRequest request, CancellationToken cancellationToken = default) {
            // POSTs the paging request as a body to vms/page; the reply type wraps IPagedList in
            // Response, and the method returns the unwrapped list.
            return GetAsync((service) => service.PageAsync(request, cancellationToken), (baseUri) => SendAsAsync<Response<IPagedList<VmsItemResponse>>>(HttpMethod.Post, "vms/page", request: request, cancellationToken: cancellationToken));
        }

        /// <summary>
        /// 获取语音通话列表
        /// </summary>
        /// <param name="request">语音通话列表参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取语音通话列表")]
        public virtual Task<IEnumerable<VmsItemResponse>> GetListAsync(ListVmsRequest request, CancellationToken cancellationToken = default) {
            // Posts to vms/list and returns an unpaged sequence of item responses.
            return GetAsync((service) => service.GetListAsync(request, cancellationToken), (baseUri) => SendAsAsync<Response<IEnumerable<VmsItemResponse>>>(HttpMethod.Post, "vms/list", request: request, cancellationToken: cancellationToken));
        }

        /// <summary>
        /// 获取单条语音通话对象实例
        /// </summary>
        /// <param name="request">单条语音通话查询参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取单条语音通话对象实例")]
        public virtual Task<VmsResponse> GetAsync(KeyVmsRequest request, CancellationToken cancellationToken = default) {
            // KeyVmsRequest is serialised into the query string of a GET, not into a body.
            return GetAsync((service) => service.GetAsync(request, cancellationToken), (baseUri) => SendAsAsync<Response<VmsResponse>>(HttpMethod.Get, "vms/get", query: request, cancellationToken: cancellationToken));
        }

        /// <summary>
        /// 设置语音通话
        /// </summary>
        /// <param name="request">语音通话设置参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("设置语音通话")]
        public virtual Task<bool> SetAsync(SetVmsRequest request, CancellationToken cancellationToken = default) {
            // Publishes on RenneVik.PushMessage.Vms:Set, so a subscriber on that topic receives
            // the SetVmsRequest unchanged; the HTTP reply is the payload-free Response.
            return SetAsync((service) => service.SetAsync(request, cancellationToken), (publisher) => publisher.PublishAsync("RenneVik.PushMessage.Vms:Set", request, cancellationToken: cancellationToken), (baseUri) => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, "vms/set", request: request, cancellationToken: cancellationToken));
        }

        public virtual Task<bool> SyncAsync(SyncRequest<SetVmsRequest> request, CancellationToken cancellationToken = default) {
            // No HTTP delegate is given, so a sync can only go through the service or the Vms:Sync
            // topic.
            return SetAsync((service) => service.SyncAsync(request, cancellationToken), (publisher) => publisher.PublishAsync("RenneVik.PushMessage.Vms:Sync", request, cancellationToken: cancellationToken));
        }

        /// <summary>
        /// 删除语音通话
        /// </summary>
        /// <param name="request">语音通话删除参数</param>
        /// <param name="cancellationToken">取消令牌</param>
        /// <returns></returns>
        [DisplayName("删除语音通话")]
        public virtual Task<bool> DeleteAsync(KeyVmsRequest request, CancellationToken cancellationToken = default) {
            // Sends the key as query parameters with the DELETE verb and publishes it on the
            // Vms:Delete topic; the same key type serves GetAsync.
            return SetAsync((service) => service.DeleteAsync(request, cancellationToken), (publisher) => publisher.PublishAsync("RenneVik.PushMessage.Vms:Delete", request, cancellationToken: cancellationToken), (baseUri) => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, "vms/delete", query: request, cancellationToken: cancellationToken));
        }
    }
}
