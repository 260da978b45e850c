/*
 * Wraps SMS receiver records in the same three-path client used for SMS. Reads give the inherited
 * GetAsync an ISmsReceiversService call plus an HTTP call under smsReceivers/. Writes give
 * SetAsync those plus a CAP publish on a RenneVik.PushMessage.SmsReceivers topic. The base is
 * constructed with the provider and "pushMsg", and BaseClient decides which path serves a call.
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
/// 短信接收者访问客户端类
/// </summary>
[Description("短信接收者访问客户端类")]
[DisplayName("短信接收者访问客户端类")]
public class SmsReceiversClient(IServiceProvider provider) : BaseClient<ISmsReceiversService>(provider, "pushMsg"),ISmsReceiversClient, ISetClient<SetSmsReceiversRequest>
{
    /// <summary>
    /// 获取短信接收者分页列表
    /// </summary>
    [DisplayName("获取短信接收者分页列表")]
    public virtual Task<IPagedList<SmsReceiversItemResponse>> PageAsync(PageSmsReceiversRequest request, CancellationToken cancellationToken = default)
    {
        // The page request is posted as the fifth SendAsAsync argument, and the reply is read as
        // Response<IPagedList<SmsReceiversItemResponse>>.
        return GetAsync(service => service.PageAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IPagedList<SmsReceiversItemResponse>>>(HttpMethod.Post, "smsReceivers/page", null!, null, request, null, null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 获取短信接收者列表
    /// </summary>
    [DisplayName("获取短信接收者列表")]
    public virtual Task<IEnumerable<SmsReceiversItemResponse>> GetListAsync(ListSmsReceiversRequest request, CancellationToken cancellationToken = default)
    {
        // This uses the same POST form as paging, on route smsReceivers/list, and the awaited
        // payload is a plain IEnumerable of item responses.
        return GetAsync(service => service.GetListAsync(request, cancellationToken), baseUri => SendAsAsync<Response<IEnumerable<SmsReceiversItemResponse>>>(HttpMethod.Post, "smsReceivers/list", null!, null, request, null, null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 获取单条短信接收者对象实例
    /// </summary>
    [DisplayName("获取单条短信接收者对象实例")]
    public virtual Task<SmsReceiversResponse> GetAsync(KeySmsReceiversRequest request, CancellationToken cancellationToken = default)
    {
        // The single-item lookup uses GET and returns the full SmsReceiversResponse, not the item
        // shape used by the list calls.
        return GetAsync(service => service.GetAsync(request, cancellationToken), baseUri => SendAsAsync<Response<SmsReceiversResponse>>(HttpMethod.Get, "smsReceivers/get", null!, request, null, null,null, "application/json", null, cancellationToken));
    }

    /// <summary>
    /// 设置短信接收者
    /// </summary>
    [DisplayName("设置短信接收者")]
    public virtual Task<bool> SetAsync(SetSmsReceiversRequest request,CancellationToken cancellationToken = default)
    {
        // Set is offered three ways: the service call, CAP topic SmsReceivers:Set carrying the
        // request as is, and a POST to smsReceivers/set whose reply is read as the non-generic
        // Response.
        return SetAsync(service => service.SetAsync(request,cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsReceivers:Set", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, "smsReceivers/set", null!, null, request,null,null,"application/json", null,cancellationToken));
    }


    public virtual Task<bool> SyncAsync(SyncRequest<SetSmsReceiversRequest> request, CancellationToken cancellationToken = default)
    {
        // Sync gets just two delegates, so it has no smsReceivers/ HTTP route, and the published
        // body is the whole SyncRequest.
        return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsReceivers:Sync", request, cancellationToken: cancellationToken));
    }

    /// <summary>
    /// 删除短信接收者
    /// </summary>
    [DisplayName("删除短信接收者")]
    public virtual Task<bool> DeleteAsync(KeySmsReceiversRequest request, CancellationToken cancellationToken = default)
    {
        // Delete uses HTTP DELETE with the key in the fourth SendAsAsync argument, the same slot
        // GetAsync fills, and publishes on topic SmsReceivers:Delete.
        return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsReceivers:Delete", request, cancellationToken: cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, "smsReceivers/delete", null!, request, null, null,null,"application/json", null,cancellationToken));
    }
}
