/*
 * Wraps the AmsTemplates operations behind IAmsTemplatesClient on top of
 * BaseClient<IAmsTemplatesService>. Reads pass the base GetAsync a direct service call plus an
 * HTTP send to an "amsTemplates/..." route. Writes pass the base SetAsync a service call and a
 * publish on a "RenneVik.PushMessage.AmsTemplates:<action>" topic. SetAsync and DeleteAsync also
 * pass an HTTP send, while SyncAsync does not. The base class chooses which path executes.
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
	/// AmsTemplates访问客户端类
	/// </summary>
	[Description("AmsTemplates访问客户端类")]
    [DisplayName("AmsTemplates访问客户端类")]
    public class AmsTemplatesClient : BaseClient<IAmsTemplatesService>, IAmsTemplatesClient, ISetClient<SetAmsTemplatesRequest>, ITransient
    {
        /// <summary>
        /// Passes the same "pushMsg" value to the base as the other two clients, so a change here
        /// should be matched there.
        /// </summary>
        public AmsTemplatesClient(IServiceProvider provider) : base(provider, "pushMsg")
        {
        }

		#region public

		/// <summary>
        /// 获取AmsTemplates分页列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取AmsTemplates分页列表")]
		public virtual Task<IPagedList<AmsTemplatesItemResponse>> PageAsync(PageAmsTemplatesRequest request, CancellationToken cancellationToken = default)
		{
			// POST carries the paging request in the body. The HTTP result is typed as
			// Response<IPagedList<AmsTemplatesItemResponse>>, while the service delegate yields
			// the paged list itself.
			return GetAsync(service => service.PageAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IPagedList<AmsTemplatesItemResponse>>>(HttpMethod.Post, "amsTemplates/page", request: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 获取AmsTemplates列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取AmsTemplates列表")]
		public virtual Task<IEnumerable<AmsTemplatesItemResponse>> GetListAsync(ListAmsTemplatesRequest request, CancellationToken cancellationToken = default)
		{
			// The list variant mirrors PageAsync at "amsTemplates/list" and returns an IEnumerable
			// instead of a paged list.
			return GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IEnumerable<AmsTemplatesItemResponse>>>(HttpMethod.Post, "amsTemplates/list", request: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 获取单条AmsTemplates对象实例
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取单条AmsTemplates对象实例")]
		public virtual Task<AmsTemplatesResponse> GetAsync(KeyAmsTemplatesRequest request, CancellationToken cancellationToken = default)
		{
			// GET sends the key request as query parameters; the same KeyAmsTemplatesRequest type
			// is reused by DeleteAsync.
			return GetAsync(service => service.GetAsync(request, cancellationToken), baseUri => SendAsAsync<Response<AmsTemplatesResponse>>(HttpMethod.Get, "amsTemplates/get", query: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 设置AmsTemplates
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("设置AmsTemplates")]
		public virtual Task<bool> SetAsync(SetAmsTemplatesRequest request, CancellationToken cancellationToken = default)
		{
			// The request object is used three times: by the service call, as the payload of the
			// ":Set" publish, and as the POST body to "amsTemplates/set". The HTTP reply is the
			// non-generic RenneVik.Response.Response, which must be fully qualified to avoid the
			// RenneVik.PushMessage.Response namespace.
			return SetAsync(service => service.SetAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AmsTemplates:Set", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, "amsTemplates/set", request: request, cancellationToken: cancellationToken));
		}

		/// <summary>
		/// Sync takes a SyncRequest wrapping the Set request type, the same type this class names
		/// in ISetClient&lt;SetAmsTemplatesRequest&gt;.
		/// </summary>
		public virtual Task<bool> SyncAsync(SyncRequest<SetAmsTemplatesRequest> request, CancellationToken cancellationToken = default)
		{
			// No HTTP delegate is supplied, so only the service call and the ":Sync" publish are
			// offered to the base; the published payload is the wrapper itself.
			return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AmsTemplates:Sync", request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 删除AmsTemplates
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("删除AmsTemplates")]
        public virtual Task<bool> DeleteAsync(KeyAmsTemplatesRequest request, CancellationToken cancellationToken = default)
        {
            // Delete publishes under ":Delete" and, over HTTP, uses the DELETE verb with the key
            // as query, like GetAsync.
            return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AmsTemplates:Delete", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, "amsTemplates/delete", query: request, cancellationToken: cancellationToken));
        }
		#endregion
    }
}
