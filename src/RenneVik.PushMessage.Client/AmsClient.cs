/*
 * Gives the same six operations for Ams records on BaseClient<IAmsService>. Queries pass a service
 * delegate and an HTTP delegate to GetAsync. Set and delete add a CAP publish delegate for
 * SetAsync, and sync passes only the service and publish delegates. Routes start with "ams/" and
 * topics start with "RenneVik.PushMessage.Ams:".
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
    /// Ams访问客户端类
    /// </summary>
    [Description( "Ams访问客户端类" )]
    [DisplayName( "Ams访问客户端类" )]
    public class AmsClient : BaseClient<IAmsService>, IAmsClient, ISetClient<SetAmsRequest>
    {
        /// <summary>
        /// The "pushMsg" name passed to BaseClient matches the other two clients.
        /// </summary>
        public AmsClient( IServiceProvider provider )
            : base( provider, "pushMsg" )
        {

        }

        #region 查询

        /// <inheritdoc />
        [DisplayName( "获取Ams分页列表" )]
        public virtual Task<IPagedList<AmsItemResponse>> PageAsync( PageAmsRequest request, CancellationToken cancellationToken = default )
        {
            // Paging posts the request as the body to ams/page. The Response wrapper type the HTTP
            // call yields differs from the returned IPagedList, and GetAsync bridges them.
            return GetAsync( service => service.PageAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<IPagedList<AmsItemResponse>>>( System.Net.Http.HttpMethod.Post, $"ams/page", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "获取Ams列表" )]
        public virtual Task<IEnumerable<AmsItemResponse>> GetListAsync( ListAmsRequest request, CancellationToken cancellationToken = default )
        {
            // Listing posts to ams/list and returns an IEnumerable rather than a paged list.
            return GetAsync( service => service.GetListAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<IEnumerable<AmsItemResponse>>>( System.Net.Http.HttpMethod.Post, $"ams/list", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "获取单条Ams对象实例" )]
        public virtual Task<AmsResponse> GetAsync( KeyAmsRequest request, CancellationToken cancellationToken = default )
        {
            // Single lookup is an HTTP GET to ams/get, with KeyAmsRequest sent as query.
            return GetAsync( service => service.GetAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<AmsResponse>>( System.Net.Http.HttpMethod.Get, $"ams/get", null, query: request, cancellationToken: cancellationToken ) );
        }
        #endregion

        /// <inheritdoc />
        [DisplayName( "设置Ams" )]
        public virtual Task<bool> SetAsync( SetAmsRequest request, CancellationToken cancellationToken = default )
        {
            // Set can be carried by the service, by a POST to ams/set, or by a CAP message on
            // "RenneVik.PushMessage.Ams:Set". The HTTP reply is typed as the non-generic Response,
            // while the method yields bool.
            return SetAsync( service => service.SetAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.Ams:Set", request, cancellationToken: cancellationToken ), baseUri => SendAsAsync<Response>( System.Net.Http.HttpMethod.Post, $"ams/set", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        public virtual Task<bool> SyncAsync( SyncRequest<SetAmsRequest> request, CancellationToken cancellationToken = default )
        {
            // Sync has no HTTP route, only the service call or the "RenneVik.PushMessage.Ams:Sync"
            // topic.
            return SetAsync( service => service.SyncAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.Ams:Sync", request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "删除Ams" )]
        public virtual Task<bool> DeleteAsync( KeyAmsRequest request, CancellationToken cancellationToken = default )
        {
            // Delete reuses KeyAmsRequest from lookup. It sends the key as query on an HTTP DELETE
            // to ams/delete and publishes it on ":Delete".
            return SetAsync( service => service.DeleteAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.Ams:Delete", request, cancellationToken: cancellationToken ), baseUri => SendAsAsync<Response>( System.Net.Http.HttpMethod.Delete, $"ams/delete", null, query: request, cancellationToken: cancellationToken ) );
        }

    }
}
