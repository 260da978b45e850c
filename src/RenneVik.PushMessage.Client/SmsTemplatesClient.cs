/*
 * Wraps the SMS template operations (paging, listing, fetching one template, setting, syncing and
 * deleting) as async methods that only build delegates for BaseClient. Reads give GetAsync a
 * direct ISmsTemplatesService call and an HTTP send to smsTemplates/page, /list or /get, decoded
 * as Response<T>. Writes give SetAsync the service call, a CAP publish on
 * RenneVik.PushMessage.SmsTemplates:Set, :Sync or :Delete and, for set and delete, an HTTP send
 * decoded as the plain Response, and they yield a bool. The class matches SmsTemplateAccountClient
 * member for member and differs only in its types, paths and topics.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Furion.DependencyInjection;
using RenneVik.Client;
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using RenneVik.PushMessage.Service;
using RenneVik.Request;
using RenneVik.Response;

namespace RenneVik.PushMessage.Client
{
    /// <summary>
    /// 短信模板访问客户端类
    /// </summary>
    [Description("短信模板访问客户端类")]
    [DisplayName("短信模板访问客户端类")]
    public class SmsTemplatesClient : BaseClient<ISmsTemplatesService>, ISmsTemplatesClient, ISetClient<SetSmsTemplatesRequest>, ITransient
    {
        /// <summary>
        /// Furion's ITransient marker resolves the client with a transient lifetime, and the
        /// constructor passes the provider and the shared "pushMsg" string straight to BaseClient.
        /// The page and list calls send the request as the fifth SendAsAsync argument and leave the
        /// fourth null. The get and delete calls do the reverse, placing the request fourth and
        /// passing null fifth.
        /// </summary>
        public SmsTemplatesClient(IServiceProvider provider) : base(provider, "pushMsg") { }

        /// <summary>
        /// 获取短信模板分页列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取短信模板分页列表")]
        public virtual Task<IPagedList<SmsTemplatesItemResponse>> PageAsync(PageSmsTemplatesRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.PageAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<IPagedList<SmsTemplatesItemResponse>>>(HttpMethod.Post, $"smsTemplates/page", default, null, request, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 获取短信模板列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取短信模板列表")]
        public virtual Task<IEnumerable<SmsTemplatesItemResponse>> GetListAsync(ListSmsTemplatesRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.GetListAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<IEnumerable<SmsTemplatesItemResponse>>>(HttpMethod.Post, $"smsTemplates/list", default, null, request, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 获取单条短信模板对象实例
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取单条短信模板对象实例")]
        public virtual Task<SmsTemplatesResponse> GetAsync(KeySmsTemplatesRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.GetAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<SmsTemplatesResponse>>(HttpMethod.Get, $"smsTemplates/get", default, request, null, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 设置短信模板
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置短信模板")]
        public virtual Task<bool> SetAsync(SetSmsTemplatesRequest request, CancellationToken cancellationToken = default)
        {
            // CAP本地消息表请求
            return SetAsync(service => service.SetAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsTemplates:Set", request, callbackName: null, cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, $"smsTemplates/set", default, null, request, default, default, "application/json", default, cancellationToken));
        }

        /// <summary>
        /// Offers only two routes for a SyncRequest of SetSmsTemplatesRequest: the service's
        /// SyncAsync or a publish on the CAP topic. With no HTTP delegate, no smsTemplates/...
        /// endpoint backs sync here, while set and delete each have one.
        /// </summary>
        public virtual Task<bool> SyncAsync(SyncRequest<SetSmsTemplatesRequest> request, CancellationToken cancellationToken = default)
        {
            // callbackName: null publishes without naming a callback subscriber, and the message
            // body is the entire SyncRequest rather than a single SetSmsTemplatesRequest.
            return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsTemplates:Sync", request, callbackName: null, cancellationToken));
        }

        /// <summary>
        /// 删除短信模板
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("删除短信模板")]
        public virtual Task<bool> DeleteAsync(KeySmsTemplatesRequest request, CancellationToken cancellationToken = default)
        {
            // CAP本地消息表请求
            return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsTemplates:Delete", request, callbackName: null, cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, $"smsTemplates/delete", default, request, null, default, default, "application/json", default, cancellationToken));
        }
    }
}
