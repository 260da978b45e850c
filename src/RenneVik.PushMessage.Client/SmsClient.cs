/*
 * Gives callers one typed entry point for SMS records. Each method hands the inherited GetAsync or
 * SetAsync a delegate that calls ISmsService in process and, where a route exists, a delegate that
 * sends HTTP to an sms/ route. Writes also pass a delegate that publishes a CAP message. The base
 * class is built from the provider and "pushMsg", and it picks which delegate runs.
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
/// 短信访问客户端类
/// </summary>
[Description("短信访问客户端类")]
[DisplayName("短信访问客户端类")]
public class SmsClient(IServiceProvider provider) : BaseClient<ISmsService>(provider, "pushMsg"),ISmsClient, ISetClient<SetSmsRequest>
{
    /// <summary>
    /// 获取短信分页列表
    /// </summary>
    [DisplayName("获取短信分页列表")]
    public virtual Task<IPagedList<SmsItemResponse>> PageAsync(PageSmsRequest request, CancellationToken cancellationToken = default)
    {
        // This sends a POST with the request in the fifth SendAsAsync argument, while GetAsync and
        // DeleteAsync put theirs in the fourth.
        return GetAsync(service => service.PageAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IPagedList<SmsItemResponse>>>(HttpMethod.Post, "sms/page", null!, null, request, null, null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 获取短信列表
    /// </summary>
    [DisplayName("获取短信列表")]
    public virtual Task<IEnumerable<SmsItemResponse>> GetListAsync(ListSmsRequest request, CancellationToken cancellationToken = default)
    {
        // This differs from paging only in the route sms/list and in expecting a bare IEnumerable
        // rather than an IPagedList.
        return GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IEnumerable<SmsItemResponse>>>(HttpMethod.Post, "sms/list", null!, null, request, null, null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 获取单条短信对象实例
    /// </summary>
    [DisplayName("获取单条短信对象实例")]
    public virtual Task<SmsResponse> GetAsync(KeySmsRequest request, CancellationToken cancellationToken = default)
    {
        // This uses GET, so the key request moves to the fourth SendAsAsync argument and the fifth
        // is null.
        return GetAsync(service => service.GetAsync(request, cancellationToken), baseUri => SendAsAsync<Response<SmsResponse>>(HttpMethod.Get, "sms/get", null!, request, null, null,null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 设置短信
    /// </summary>
    [DisplayName("设置短信")]
    public virtual Task<bool> SetAsync(SetSmsRequest request,CancellationToken cancellationToken = default)
    {
        // Writes also pass a publisher delegate, here on topic RenneVik.PushMessage.Sms:Set with
        // the unchanged request. The HTTP reply is read as the non-generic Response, and the bool
        // result comes from the base SetAsync.
        return SetAsync(service => service.SetAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Sms:Set", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, "sms/set", null!, null, request,null,null,"application/json", null,cancellationToken));
    }


    public virtual Task<bool> SyncAsync(SyncRequest<SetSmsRequest> request, CancellationToken cancellationToken = default)
    {
        // No HTTP delegate is given, so sync has no sms/ route; only the service call and the Sync
        // topic are offered.
        return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Sms:Sync", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 删除短信
    /// </summary>
    [DisplayName("删除短信")]
    public virtual Task<bool> DeleteAsync(KeySmsRequest request, CancellationToken cancellationToken = default)
    {
        // This works like SetAsync but uses topic Sms:Delete and HTTP DELETE, with the key in the
        // fourth SendAsAsync argument.
        return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.Sms:Delete", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, "sms/delete", null!, request, null, null,null,"application/json", null,cancellationToken));
    }
}
