/*
 * Gives callers one typed entry point for reading and writing AmsTemplateAccount records, built on
 * BaseClient<IAmsTemplateAccountService> and registered through Furion's ITransient marker. Each
 * read passes the base GetAsync two delegates: one calls the service interface directly, and one
 * sends an HTTP request to an "amsTemplateAccount/..." route. Each write passes the base SetAsync
 * a service call and a publish on a "RenneVik.PushMessage.AmsTemplateAccount:<action>" topic.
 * SetAsync and DeleteAsync also pass an HTTP send. The base class decides which delegate actually
 * runs.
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
using RenneVik.Request;
using RenneVik.Response;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using RenneVik.PushMessage.Service;

namespace RenneVik.PushMessage.Client
{
	/// <summary>
	/// AmsTemplateAccount访问客户端类
	/// </summary>
	[Description("AmsTemplateAccount访问客户端类")]
    [DisplayName("AmsTemplateAccount访问客户端类")]
    public class AmsTemplateAccountClient : BaseClient<IAmsTemplateAccountService>, IAmsTemplateAccountClient, ISetClient<SetAmsTemplateAccountRequest>, ITransient
    {
        /// <summary>
        /// The "pushMsg" string goes to the base constructor unchanged; the AmsTemplates and
        /// AssetChangeLogs clients pass the same value, so all three share that base setting.
        /// </summary>
        public AmsTemplateAccountClient(IServiceProvider provider) : base(provider, "pushMsg")
        {
        }

		#region public

		/// <summary>
        /// 获取AmsTemplateAccount分页列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取AmsTemplateAccount分页列表")]
		public virtual Task<IPagedList<AmsTemplateAccountItemResponse>> PageAsync(PageAmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
		{
			// Paging is sent as POST with the request in the body. The HTTP reply is typed as the
			// Response<IPagedList<...>> wrapper, while the service delegate returns the paged list
			// directly.
			return GetAsync(service => service.PageAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IPagedList<AmsTemplateAccountItemResponse>>>(HttpMethod.Post, "amsTemplateAccount/page", request: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 获取AmsTemplateAccount列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取AmsTemplateAccount列表")]
		public virtual Task<IEnumerable<AmsTemplateAccountItemResponse>> GetListAsync(ListAmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
		{
			// Works like PageAsync, but returns an unpaged sequence from
			// "amsTemplateAccount/list"; the request still goes as a POST body.
			return GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IEnumerable<AmsTemplateAccountItemResponse>>>(HttpMethod.Post, "amsTemplateAccount/list", request: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 获取单条AmsTemplateAccount对象实例
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取单条AmsTemplateAccount对象实例")]
		public virtual Task<AmsTemplateAccountResponse> GetAsync(KeyAmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
		{
			// Single-item lookup uses GET, so the key request is passed as query instead of a
			// body; DeleteAsync sends the same key type the same way.
			return GetAsync(service => service.GetAsync(request, cancellationToken), baseUri => SendAsAsync<Response<AmsTemplateAccountResponse>>(HttpMethod.Get, "amsTemplateAccount/get", query: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 设置AmsTemplateAccount
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("设置AmsTemplateAccount")]
		public virtual Task<bool> SetAsync(SetAmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
		{
			// Writes return bool and hand the base three delegates: the direct service call, a
			// publish of the request under the ":Set" topic, and a POST to
			// "amsTemplateAccount/set". The reply type is written as RenneVik.Response.Response,
			// because a bare Response here would bind to the RenneVik.PushMessage.Response
			// namespace.
			return SetAsync(service => service.SetAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AmsTemplateAccount:Set", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, "amsTemplateAccount/set", request: request, cancellationToken: cancellationToken));
		}

		public virtual Task<bool> SyncAsync(SyncRequest<SetAmsTemplateAccountRequest> request, CancellationToken cancellationToken = default)
		{
			// Only two delegates go to the base SetAsync here, with no HTTP send, so this write
			// offers only the service call and the ":Sync" publish. The whole SyncRequest wrapper
			// is published, not the inner Set request.
			return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AmsTemplateAccount:Sync", request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 删除AmsTemplateAccount
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("删除AmsTemplateAccount")]
        public virtual Task<bool> DeleteAsync(KeyAmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
        {
            // The ":Delete" topic differs from ":Set" and ":Sync", so subscribers can tell the
            // three writes apart by topic alone; the HTTP path uses DELETE with the key in the
            // query.
            return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AmsTemplateAccount:Delete", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, "amsTemplateAccount/delete", query: request, cancellationToken: cancellationToken));
        }
		#endregion
    }
}
