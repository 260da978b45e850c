/*
 * Provides SMS signature records through the shared client pattern. Each read passes GetAsync an
 * ISmsSignNamesService delegate alongside an HTTP delegate on an smsSignNames/ route, and writes
 * also pass SetAsync a CAP publish delegate. BaseClient, given the provider and "pushMsg", chooses
 * among them, so changing a route or topic here affects only the matching path.
 */
using System.ComponentModel;
using RenneVik.CAP;
using RenneVik.Client;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using RenneVik.PushMessage.Service;
using RenneVik.Request;
using RenneVik.Response;
using DotNetCore.CAP;

namespace RenneVik.PushMessage.Client;
/// <summary>
/// 短信签名访问客户端类
/// </summary>
[Description("短信签名访问客户端类")]
[DisplayName("短信签名访问客户端类")]
public class SmsSignNamesClient(IServiceProvider provider) : BaseClient<ISmsSignNamesService>(provider, "pushMsg"),ISmsSignNamesClient, ISetClient<SetSmsSignNamesRequest>
{
    /// <summary>
    /// 获取短信签名分页列表
    /// </summary>
    [DisplayName("获取短信签名分页列表")]
    public virtual Task<IPagedList<SmsSignNamesItemResponse>> PageAsync(PageSmsSignNamesRequest request, CancellationToken cancellationToken = default)
    {
        // Paging posts the request in the fifth SendAsAsync argument, with content type
        // application/json.
        return GetAsync(service => service.PageAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IPagedList<SmsSignNamesItemResponse>>>(HttpMethod.Post, "smsSignNames/page", null!, null, request, null, null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 获取短信签名列表
    /// </summary>
    [DisplayName("获取短信签名列表")]
    public virtual Task<IEnumerable<SmsSignNamesItemResponse>> GetListAsync(ListSmsSignNamesRequest request, CancellationToken cancellationToken = default)
    {
        // This uses the smsSignNames/list route and expects an IEnumerable, so the typed result
        // carries no paging wrapper.
        return GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IEnumerable<SmsSignNamesItemResponse>>>(HttpMethod.Post, "smsSignNames/list", null!, null, request, null, null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 获取单条短信签名对象实例
    /// </summary>
    [DisplayName("获取单条短信签名对象实例")]
    public virtual Task<SmsSignNamesResponse> GetAsync(KeySmsSignNamesRequest request, CancellationToken cancellationToken = default)
    {
        // GET places the key request in the fourth argument, on route smsSignNames/get.
        return GetAsync(service => service.GetAsync(request, cancellationToken), baseUri => SendAsAsync<Response<SmsSignNamesResponse>>(HttpMethod.Get, "smsSignNames/get", null!, request, null, null,null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 设置短信签名
    /// </summary>
    [DisplayName("设置短信签名")]
    public virtual Task<bool> SetAsync(SetSmsSignNamesRequest request,CancellationToken cancellationToken = default)
    {
        // The publish delegate sends the request unchanged on
        // RenneVik.PushMessage.SmsSignNames:Set. The POST delegate reads a non-generic Response,
        // while the method itself yields a bool.
        return SetAsync(service => service.SetAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsSignNames:Set", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, "smsSignNames/set", null!, null, request,null,null,"application/json", null,cancellationToken));
    }


    public virtual Task<bool> SyncAsync(SyncRequest<SetSmsSignNamesRequest> request, CancellationToken cancellationToken = default)
    {
        // Only the service and publish delegates are passed. The topic ends in :Sync and carries
        // the SyncRequest wrapper rather than a single SetSmsSignNamesRequest.
        return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsSignNames:Sync", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 删除短信签名
    /// </summary>
    [DisplayName("删除短信签名")]
    public virtual Task<bool> DeleteAsync(KeySmsSignNamesRequest request, CancellationToken cancellationToken = default)
    {
        // Removal mirrors SetAsync with topic :Delete, but its HTTP call uses DELETE and puts the
        // key in the fourth SendAsAsync argument.
        return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsSignNames:Delete", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, "smsSignNames/delete", null!, request, null, null,null,"application/json", null,cancellationToken));
    }
}
