/*
 * Wraps IAssetsService for account-asset operations. Each method builds delegates and passes them
 * to the inherited GetAsync or SetAsync, and the base class chooses which delegate runs. Reads
 * supply a direct service call plus an HTTP delegate. Page and list POST the request as a body to
 * "assets/page" and "assets/list"; the single-item read sends it as query values with GET. Set and
 * Delete add a third delegate that publishes the request under an "RenneVik.PushMessage.Assets:"
 * topic, and Delete sends its key as query values with HTTP DELETE. The Response alias matters
 * because, inside this namespace, a bare Response would otherwise bind to the
 * RenneVik.PushMessage.Response namespace.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Furion.DependencyInjection;
using RenneVik.CAP;
using RenneVik.Client;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using RenneVik.PushMessage.Service;
using RenneVik.Request;
using RenneVik.Response;

namespace RenneVik.PushMessage.Client
{
    using Response = RenneVik.Response.Response;

    /// <summary>
    /// 账户资产访问客户端类
    /// </summary>
    [Description("账户资产访问客户端类")]
    [DisplayName("账户资产访问客户端类")]
    public class AssetsClient(IServiceProvider provider) : BaseClient<IAssetsService>(provider, "pushMsg"),IAssetsClient
    {
        /// <summary>
        /// 获取账户资产分页列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取账户资产分页列表")]
        public virtual Task<IPagedList<AssetsItemResponse>> PageAsync(PageAssetsRequest request, CancellationToken cancellationToken = default)
              => GetAsync(service => service.PageAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<IPagedList<AssetsItemResponse>>>(HttpMethod.Post, "assets/page", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 获取账户资产列表
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取账户资产列表")]
        public virtual Task<IEnumerable<AssetsItemResponse>> GetListAsync(ListAssetsRequest request, CancellationToken cancellationToken = default)
             => GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<IEnumerable<AssetsItemResponse>>>(HttpMethod.Post, "assets/list", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 获取单条账户资产对象实例
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("获取单条账户资产对象实例")]
        public virtual Task<AssetsResponse> GetAsync(KeyAssetsRequest request, CancellationToken cancellationToken = default)
            => GetAsync(service => service.GetAsync(request, cancellationToken), baseUri=> SendAsAsync<Response<AssetsResponse>>(HttpMethod.Get, "assets/get", query: request, cancellationToken: cancellationToken));

        /// <summary>
        /// 设置账户资产
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("设置账户资产")]
        public virtual Task<bool> SetAsync(SetAssetsRequest request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.SetAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Assets:Set", request, cancellationToken: cancellationToken),baseUri=> SendAsAsync<Response>(HttpMethod.Post, "assets/set", request: request, cancellationToken: cancellationToken));

        /// <summary>
        /// Handles a SyncRequest of SetAssetsRequest. Unlike Set and Delete, it gives SetAsync only
        /// two delegates: the direct service call and a publish under the ":Sync" topic. No
        /// "assets/..." HTTP route is supplied for this operation, so the compiler binds to the
        /// SetAsync overload that takes two delegates. It also has no summary or DisplayName,
        /// unlike every other member here.
        /// </summary>
        public virtual Task<bool> SyncAsync(SyncRequest<SetAssetsRequest> request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Assets:Sync", request, cancellationToken: cancellationToken));

        /// <summary>
        /// 删除账户资产
        /// </summary>
        /// <param name="request">请求参数</param>
        /// <param name="cancellationToken">取消任务 Token</param>
        [DisplayName("删除账户资产")]
        public virtual Task<bool> DeleteAsync(KeyAssetsRequest request, CancellationToken cancellationToken = default)
            => SetAsync(service => service.DeleteAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Assets:Delete", request, cancellationToken: cancellationToken),baseUri=> SendAsAsync<Response>(HttpMethod.Delete, "assets/delete", query: request, cancellationToken: cancellationToken));
    }
}
