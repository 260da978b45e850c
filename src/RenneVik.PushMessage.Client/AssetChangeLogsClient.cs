/*
 * Exposes AssetChangeLogs operations through IAssetChangeLogsClient on top of
 * BaseClient<IAssetChangeLogsService>. Every read gives the base GetAsync a direct service call
 * and an HTTP send to an "assetChangeLogs/..." route. Every write gives the base SetAsync a
 * service call and a publish on a "RenneVik.PushMessage.AssetChangeLogs:<action>" topic. SetAsync
 * and DeleteAsync also give it an HTTP send. Which of these runs is decided in the base class, not
 * here.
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
	/// 账户资产变更日志访问客户端类
	/// </summary>
	[Description("账户资产变更日志访问客户端类")]
    [DisplayName("账户资产变更日志访问客户端类")]
    public class AssetChangeLogsClient : BaseClient<IAssetChangeLogsService>, IAssetChangeLogsClient, ISetClient<SetAssetChangeLogsRequest>, ITransient
    {
        /// <summary>
        /// "pushMsg" is the same base argument used by the AmsTemplateAccount and AmsTemplates
        /// clients.
        /// </summary>
        public AssetChangeLogsClient(IServiceProvider provider) : base(provider, "pushMsg")
        {
        }

		#region public

		/// <summary>
        /// 获取账户资产变更日志分页列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取账户资产变更日志分页列表")]
		public virtual Task<IPagedList<AssetChangeLogsItemResponse>> PageAsync(PageAssetChangeLogsRequest request, CancellationToken cancellationToken = default)
		{
			// Page requests travel as a POST body to "assetChangeLogs/page". The HTTP side expects
			// a Response<IPagedList<...>> wrapper, while the service side returns the paged list
			// unwrapped.
			return GetAsync(service => service.PageAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IPagedList<AssetChangeLogsItemResponse>>>(HttpMethod.Post, "assetChangeLogs/page", request: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 获取账户资产变更日志列表
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取账户资产变更日志列表")]
		public virtual Task<IEnumerable<AssetChangeLogsItemResponse>> GetListAsync(ListAssetChangeLogsRequest request, CancellationToken cancellationToken = default)
		{
			// Same POST-with-body shape as PageAsync, returning all matching items as an
			// IEnumerable from "assetChangeLogs/list".
			return GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IEnumerable<AssetChangeLogsItemResponse>>>(HttpMethod.Post, "assetChangeLogs/list", request: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 获取单条账户资产变更日志对象实例
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("获取单条账户资产变更日志对象实例")]
		public virtual Task<AssetChangeLogsResponse> GetAsync(KeyAssetChangeLogsRequest request, CancellationToken cancellationToken = default)
		{
			// The key request is sent as query on a GET, so it never goes in a body; DeleteAsync
			// reuses the same key type and placement.
			return GetAsync(service => service.GetAsync(request, cancellationToken), baseUri => SendAsAsync<Response<AssetChangeLogsResponse>>(HttpMethod.Get, "assetChangeLogs/get", query: request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 设置账户资产变更日志
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("设置账户资产变更日志")]
		public virtual Task<bool> SetAsync(SetAssetChangeLogsRequest request, CancellationToken cancellationToken = default)
		{
			// Three delegates reach the base: the service write, a ":Set" publish of the request,
			// and a POST to "assetChangeLogs/set". The write's reply type is spelled
			// RenneVik.Response.Response, since a bare Response would resolve to the
			// RenneVik.PushMessage.Response namespace.
			return SetAsync(service => service.SetAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AssetChangeLogs:Set", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, "assetChangeLogs/set", request: request, cancellationToken: cancellationToken));
		}

		/// <summary>
		/// Accepts a SyncRequest around SetAssetChangeLogsRequest; this member has no DisplayName
		/// attribute, unlike the others.
		/// </summary>
		public virtual Task<bool> SyncAsync(SyncRequest<SetAssetChangeLogsRequest> request, CancellationToken cancellationToken = default)
		{
			// Sync hands the base only the service call and a ":Sync" publish, with no HTTP route.
			// It publishes the SyncRequest wrapper, not the inner Set request.
			return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AssetChangeLogs:Sync", request, cancellationToken: cancellationToken));
		}

		/// <summary>
        /// 删除账户资产变更日志
        /// </summary>
        /// <param name="request">请求对象</param>
        /// <param name="cancellationToken">异步取消令牌</param>
        /// <returns></returns>
        [DisplayName("删除账户资产变更日志")]
        public virtual Task<bool> DeleteAsync(KeyAssetChangeLogsRequest request, CancellationToken cancellationToken = default)
        {
            // A ":Delete" publish and an HTTP DELETE with the key in the query complete the write
            // set; the topic suffix is what separates it from Set and Sync messages.
            return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.AssetChangeLogs:Delete", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, "assetChangeLogs/delete", query: request, cancellationToken: cancellationToken));
        }
		#endregion
    }
}
