/*
 * Exposes the SMS template account mapping operations (paged list, list, single fetch, set, sync
 * and delete) as typed async methods that do no work themselves. Each read hands BaseClient's
 * GetAsync two delegates: a direct call on ISmsTemplateAccountService, and an HTTP send under the
 * smsTemplateAccount/ path that expects a Response<T> envelope. Each write hands BaseClient's
 * SetAsync the service call, a CAP publish on a RenneVik.PushMessage.SmsTemplateAccount:Set, :Sync
 * or :Delete topic and, for set and delete only, an HTTP send that expects the bare Response type,
 * and reports the outcome as a bool. Which delegate runs is left to BaseClient, and the methods
 * here keep no state.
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
    /// 短信模板账号对照访问客户端类
    /// </summary>
    [Description("短信模板账号对照访问客户端类")]
    [DisplayName("短信模板账号对照访问客户端类")]
    public class SmsTemplateAccountClient : BaseClient<ISmsTemplateAccountService>, ISmsTemplateAccountClient, ISetClient<SetSmsTemplateAccountRequest>, ITransient
    {
        /// <summary>
        /// Furion's ITransient marker gives the client a transient lifetime, so each resolution
        /// builds a fresh instance over the supplied provider. The "pushMsg" string passes to
        /// BaseClient unchanged and is the same in all three clients of this document. In the HTTP
        /// delegates below, the POST calls put the request in the fifth argument with null in the
        /// fourth, and the GET and DELETE calls swap the two. Moving an endpoint to another verb
        /// therefore means moving the request to the other slot as well.
        /// </summary>
        public SmsTemplateAccountClient(IServiceProvider provider) : base(provider, "pushMsg") { }

        /// <summary>
        /// 获取短信模板账号对照分页列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取短信模板账号对照分页列表")]
        public virtual Task<IPagedList<SmsTemplateAccountItemResponse>> PageAsync(PageSmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.PageAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<IPagedList<SmsTemplateAccountItemResponse>>>(HttpMethod.Post, $"smsTemplateAccount/page", default, null, request, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 获取短信模板账号对照列表
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取短信模板账号对照列表")]
        public virtual Task<IEnumerable<SmsTemplateAccountItemResponse>> GetListAsync(ListSmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.GetListAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<IEnumerable<SmsTemplateAccountItemResponse>>>(HttpMethod.Post, $"smsTemplateAccount/list", default, null, request, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 获取单条短信模板账号对照对象实例
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("获取单条短信模板账号对照对象实例")]
        public virtual Task<SmsTemplateAccountResponse> GetAsync(KeySmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
        {
            // 控制器请求
            return GetAsync(service => service.GetAsync(request, cancellationToken),
                baseUri => SendAsAsync<Response<SmsTemplateAccountResponse>>(HttpMethod.Get, $"smsTemplateAccount/get", default, request, null, default, default, "application/json", default, cancellationToken)
                );
        }

        /// <summary>
        /// 设置短信模板账号对照
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("设置短信模板账号对照")]
        public virtual Task<bool> SetAsync(SetSmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
        {
            // CAP本地消息表请求
            return SetAsync(service => service.SetAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsTemplateAccount:Set", request, callbackName: null, cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Post, $"smsTemplateAccount/set", default, null, request, default, default, "application/json", default, cancellationToken));
        }

        /// <summary>
        /// Sends a SyncRequest wrapping SetSmsTemplateAccountRequest through the same SetAsync
        /// helper that the set and delete methods use, but passes only two delegates: the service's
        /// SyncAsync and a CAP publish. No HTTP delegate is supplied, so unlike set and delete,
        /// sync has no smsTemplateAccount/... endpoint in this client.
        /// </summary>
        public virtual Task<bool> SyncAsync(SyncRequest<SetSmsTemplateAccountRequest> request, CancellationToken cancellationToken = default)
        {
            // The whole SyncRequest becomes the CAP message body on the :Sync topic, whose name
            // differs from the set and delete topics only in its suffix, and callbackName: null
            // names no callback subscriber.
            return SetAsync(service => service.SyncAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsTemplateAccount:Sync", request, callbackName: null, cancellationToken));
        }

        /// <summary>
        /// 删除短信模板账号对照
        /// </summary>
        /// <param name="request"></param>
        /// <param name="cancellationToken"></param>
        /// <returns></returns>
        [DisplayName("删除短信模板账号对照")]
        public virtual Task<bool> DeleteAsync(KeySmsTemplateAccountRequest request, CancellationToken cancellationToken = default)
        {
            // CAP本地消息表请求
            return SetAsync(service => service.DeleteAsync(request, cancellationToken), publisher => publisher.PublishAsync("RenneVik.PushMessage.SmsTemplateAccount:Delete", request, callbackName: null, cancellationToken), baseUri => SendAsAsync<RenneVik.Response.Response>(HttpMethod.Delete, $"smsTemplateAccount/delete", default, request, null, default, default, "application/json", default, cancellationToken));
        }
    }
}
