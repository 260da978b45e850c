/*
 * Mirrors the other two clients for AmsReceivers records on BaseClient<IAmsReceiversService>. Each
 * public method packs one request into several delegates: a direct service call, an HTTP call to
 * an "amsReceivers/..." route and, for writes, a CAP publish. The choice between them is left to
 * the inherited GetAsync or SetAsync. ISetClient is closed over SetAmsReceiversRequest, the type
 * SetAsync takes and SyncRequest wraps.
 */
using System;
using System.ComponentModel;
using Furion.DependencyInjection;
using System.Threading;
using System.Threading.Tasks;
using DotNetCore.CAP;
using System.Collections.Generic;
using RenneVik.Client;
using RenneVik.CAP;
using RenneVik.Request;
using RenneVik.Response;
using RenneVik.PushMessage.Service;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;

namespace RenneVik.PushMessage.Client
{
    using Response = RenneVik.Response.Response;

    /// <summary>
    /// AmsReceivers访问客户端类
    /// </summary>
    [Description( "AmsReceivers访问客户端类" )]
    [DisplayName( "AmsReceivers访问客户端类" )]
    public class AmsReceiversClient : BaseClient<IAmsReceiversService>, IAmsReceiversClient, ISetClient<SetAmsReceiversRequest>
    {
        /// <summary>
        /// Like the other clients, this passes "pushMsg" to BaseClient along with the provider.
        /// </summary>
        public AmsReceiversClient( IServiceProvider provider )
            : base( provider, "pushMsg" )
        {

        }

        #region 查询

        /// <inheritdoc />
        [DisplayName( "获取AmsReceivers分页列表" )]
        public virtual Task<IPagedList<AmsReceiversItemResponse>> PageAsync( PageAmsReceiversRequest request, CancellationToken cancellationToken = default )
        {
            // The camel-case route "amsReceivers/page" takes the page request as a POST body.
            // Response<IPagedList<...>> is the envelope type the HTTP call yields.
            return GetAsync( service => service.PageAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<IPagedList<AmsReceiversItemResponse>>>( System.Net.Http.HttpMethod.Post, $"amsReceivers/page", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "获取AmsReceivers列表" )]
        public virtual Task<IEnumerable<AmsReceiversItemResponse>> GetListAsync( ListAmsReceiversRequest request, CancellationToken cancellationToken = default )
        {
            // Listing differs from paging only in its route and in yielding an IEnumerable.
            return GetAsync( service => service.GetListAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<IEnumerable<AmsReceiversItemResponse>>>( System.Net.Http.HttpMethod.Post, $"amsReceivers/list", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "获取单条AmsReceivers对象实例" )]
        public virtual Task<AmsReceiversResponse> GetAsync( KeyAmsReceiversRequest request, CancellationToken cancellationToken = default )
        {
            // Get sends the key as the query of an HTTP GET to amsReceivers/get.
            return GetAsync( service => service.GetAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<AmsReceiversResponse>>( System.Net.Http.HttpMethod.Get, $"amsReceivers/get", null, query: request, cancellationToken: cancellationToken ) );
        }
        #endregion

        /// <inheritdoc />
        [DisplayName( "设置AmsReceivers" )]
        public virtual Task<bool> SetAsync( SetAmsReceiversRequest request, CancellationToken cancellationToken = default )
        {
            // All three delegates capture the same request. The publish topic
            // "RenneVik.PushMessage.AmsReceivers:Set" must match the subscriber's name exactly.
            return SetAsync( service => service.SetAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.AmsReceivers:Set", request, cancellationToken: cancellationToken ), baseUri => SendAsAsync<Response>( System.Net.Http.HttpMethod.Post, $"amsReceivers/set", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        public virtual Task<bool> SyncAsync( SyncRequest<SetAmsReceiversRequest> request, CancellationToken cancellationToken = default )
        {
            // Only the service and ":Sync" publish delegates are given, so this client has no HTTP
            // route for sync.
            return SetAsync( service => service.SyncAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.AmsReceivers:Sync", request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "删除AmsReceivers" )]
        public virtual Task<bool> DeleteAsync( KeyAmsReceiversRequest request, CancellationToken cancellationToken = default )
        {
            // Delete sends the key as query on an HTTP DELETE and publishes it under ":Delete".
            // The result is the bool from the inherited SetAsync.
            return SetAsync( service => service.DeleteAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.AmsReceivers:Delete", request, cancellationToken: cancellationToken ), baseUri => SendAsAsync<Response>( System.Net.Http.HttpMethod.Delete, $"amsReceivers/delete", null, query: request, cancellationToken: cancellationToken ) );
        }

    }
}
