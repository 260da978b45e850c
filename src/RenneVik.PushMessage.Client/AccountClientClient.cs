/*
 * Offers paging, listing, lookup, set, sync and delete for account-client relationship records.
 * Each method hands its request to the inherited GetAsync or SetAsync as alternative delegates.
 * These are a direct IAccountClientService call, an HTTP call to an "accountClient/..." route,
 * and, for writes, a CAP publish. Which delegate runs is decided by BaseClient, not here.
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
    /// 用户账号客户端关系访问客户端类
    /// </summary>
    [Description( "用户账号客户端关系访问客户端类" )]
    [DisplayName( "用户账号客户端关系访问客户端类" )]
    public class AccountClientClient : BaseClient<IAccountClientService>, IAccountClientClient, ISetClient<SetAccountClientRequest>
    {
        /// <summary>
        /// Passes the provider and the name "pushMsg" to BaseClient, the same name AmsClient and
        /// AmsReceiversClient pass.
        /// </summary>
        public AccountClientClient( IServiceProvider provider )
            : base( provider, "pushMsg" )
        {

        }

        #region 查询

        /// <inheritdoc />
        [DisplayName( "获取用户账号客户端关系分页列表" )]
        public virtual Task<IPagedList<AccountClientItemResponse>> PageAsync( PageAccountClientRequest request, CancellationToken cancellationToken = default )
        {
            // Both delegates carry the same request. The HTTP one posts it as the body and is
            // typed as a Response envelope around the paged list, while this method returns the
            // bare list, so GetAsync bridges the two types.
            return GetAsync( service => service.PageAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<IPagedList<AccountClientItemResponse>>>( System.Net.Http.HttpMethod.Post, $"accountClient/page", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "获取用户账号客户端关系列表" )]
        public virtual Task<IEnumerable<AccountClientItemResponse>> GetListAsync( ListAccountClientRequest request, CancellationToken cancellationToken = default )
        {
            // Same shape as paging, but it posts to accountClient/list and yields an unpaged
            // sequence.
            return GetAsync( service => service.GetListAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<IEnumerable<AccountClientItemResponse>>>( System.Net.Http.HttpMethod.Post, $"accountClient/list", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "获取单条用户账号客户端关系对象实例" )]
        public virtual Task<AccountClientResponse> GetAsync( KeyAccountClientRequest request, CancellationToken cancellationToken = default )
        {
            // The lookup is an HTTP GET, so the key request goes as query, not as body.
            return GetAsync( service => service.GetAsync( request, cancellationToken ), baseUri => SendAsAsync<Response<AccountClientResponse>>( System.Net.Http.HttpMethod.Get, $"accountClient/get", null, query: request, cancellationToken: cancellationToken ) );
        }
        #endregion

        /// <inheritdoc />
        [DisplayName( "设置用户账号客户端关系" )]
        public virtual Task<bool> SetAsync( SetAccountClientRequest request, CancellationToken cancellationToken = default )
        {
            // Writes add a publisher delegate, so a CAP subscriber must listen on exactly
            // "RenneVik.PushMessage.AccountClient:Set" to receive this request.
            return SetAsync( service => service.SetAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.AccountClient:Set", request, cancellationToken: cancellationToken ), baseUri => SendAsAsync<Response>( System.Net.Http.HttpMethod.Post, $"accountClient/set", null, null, body: request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        public virtual Task<bool> SyncAsync( SyncRequest<SetAccountClientRequest> request, CancellationToken cancellationToken = default )
        {
            // No HTTP delegate is given, so sync can only go through the service or the ":Sync"
            // topic, which carries the whole SyncRequest wrapper as one message.
            return SetAsync( service => service.SyncAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.AccountClient:Sync", request, cancellationToken: cancellationToken ) );
        }

        /// <inheritdoc />
        [DisplayName( "删除用户账号客户端关系" )]
        public virtual Task<bool> DeleteAsync( KeyAccountClientRequest request, CancellationToken cancellationToken = default )
        {
            // Delete sends an HTTP DELETE with the key as query and publishes the same key on
            // ":Delete".
            return SetAsync( service => service.DeleteAsync( request, cancellationToken ), publisher => publisher.PublishAsync( "RenneVik.PushMessage.AccountClient:Delete", request, cancellationToken: cancellationToken ), baseUri => SendAsAsync<Response>( System.Net.Http.HttpMethod.Delete, $"accountClient/delete", null, query: request, cancellationToken: cancellationToken ) );
        }

    }
}
