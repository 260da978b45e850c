/*
 * Declares one generic contract for record access and closes it once per record kind. The six type
 * parameters are, in order, the page, list, key and set request types, then the item type used in
 * paged and list results, then the single-result type. PageAsync returns an IPagedList of items,
 * GetListAsync a plain sequence and GetAsync one response. SetAsync, SyncAsync and DeleteAsync
 * return a bool, and SyncAsync wraps the kind's set request type in a SyncRequest.
 */
using RenneVik.PushMessage.Request;
using RenneVik.PushMessage.Response;
using RenneVik.Request;
using RenneVik.Response;

namespace RenneVik.PushMessage.Service;

/// <summary>
/// 记录服务：分页、列表、单条、设置、同步与删除
/// </summary>
public interface IRecordService<TPageRequest, TListRequest, TKeyRequest, TSetRequest, TItemResponse, TResponse>
{
    /// <summary>
    /// 获取分页列表
    /// </summary>
    Task<IPagedList<TItemResponse>> PageAsync(TPageRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取列表
    /// </summary>
    Task<IEnumerable<TItemResponse>> GetListAsync(TListRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 获取单条对象实例
    /// </summary>
    Task<TResponse> GetAsync(TKeyRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 设置
    /// </summary>
    Task<bool> SetAsync(TSetRequest request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 同步
    /// </summary>
    Task<bool> SyncAsync(SyncRequest<TSetRequest> request, CancellationToken cancellationToken = default);

    /// <summary>
    /// 删除
    /// </summary>
    Task<bool> DeleteAsync(TKeyRequest request, CancellationToken cancellationToken = default);
}

/// <summary>
/// Closes the contract for SMS records. The type parameters have no constraints, so their order is
/// the only check: swapping PageSmsRequest and ListSmsRequest here would still compile but hand
/// PageAsync a list request. In the example, PageAsync(new PageSmsRequest { PageIndex = 2, PageSize
/// = 1 }) yields an IPagedList&lt;SmsItemResponse&gt; whose Items and TotalCount are read.
/// </summary>
public interface ISmsService : IRecordService<PageSmsRequest, ListSmsRequest, KeySmsRequest, SetSmsRequest, SmsItemResponse, SmsResponse> { }

public interface ISmsReceiversService : IRecordService<PageSmsReceiversRequest, ListSmsReceiversRequest, KeySmsReceiversRequest, SetSmsReceiversRequest, SmsReceiversItemResponse, SmsReceiversResponse> { }

public interface ISmsSignNamesService : IRecordService<PageSmsSignNamesRequest, ListSmsSignNamesRequest, KeySmsSignNamesRequest, SetSmsSignNamesRequest, SmsSignNamesItemResponse, SmsSignNamesResponse> { }

public interface ISmsTemplatesService : IRecordService<PageSmsTemplatesRequest, ListSmsTemplatesRequest, KeySmsTemplatesRequest, SetSmsTemplatesRequest, SmsTemplatesItemResponse, SmsTemplatesResponse> { }

public interface ISmsTemplateAccountService : IRecordService<PageSmsTemplateAccountRequest, ListSmsTemplateAccountRequest, KeySmsTemplateAccountRequest, SetSmsTemplateAccountRequest, SmsTemplateAccountItemResponse, SmsTemplateAccountResponse> { }

/// <summary>
/// The Ams group repeats the SMS shape, with its own request, item and response types in the same
/// six positions.
/// </summary>
public interface IAmsService : IRecordService<PageAmsRequest, ListAmsRequest, KeyAmsRequest, SetAmsRequest, AmsItemResponse, AmsResponse> { }

public interface IAmsReceiversService : IRecordService<PageAmsReceiversRequest, ListAmsReceiversRequest, KeyAmsReceiversRequest, SetAmsReceiversRequest, AmsReceiversItemResponse, AmsReceiversResponse> { }

public interface IAmsTemplatesService : IRecordService<PageAmsTemplatesRequest, ListAmsTemplatesRequest, KeyAmsTemplatesRequest, SetAmsTemplatesRequest, AmsTemplatesItemResponse, AmsTemplatesResponse> { }

public interface IAmsTemplateAccountService : IRecordService<PageAmsTemplateAccountRequest, ListAmsTemplateAccountRequest, KeyAmsTemplateAccountRequest, SetAmsTemplateAccountRequest, AmsTemplateAccountItemResponse, AmsTemplateAccountResponse> { }

public interface IAssetsService : IRecordService<PageAssetsRequest, ListAssetsRequest, KeyAssetsRequest, SetAssetsRequest, AssetsItemResponse, AssetsResponse> { }

public interface IAssetChangeLogsService : IRecordService<PageAssetChangeLogsRequest, ListAssetChangeLogsRequest, KeyAssetChangeLogsRequest, SetAssetChangeLogsRequest, AssetChangeLogsItemResponse, AssetChangeLogsResponse> { }

/// <summary>
/// The record kind is AccountClient, so the service is IAccountClientService, and
/// IAccountClientClient builds on it.
/// </summary>
public interface IAccountClientService : IRecordService<PageAccountClientRequest, ListAccountClientRequest, KeyAccountClientRequest, SetAccountClientRequest, AccountClientItemResponse, AccountClientResponse> { }

public interface INotificationTypeService : IRecordService<PageNotificationTypeRequest, ListNotificationTypeRequest, KeyNotificationTypeRequest, SetNotificationTypeRequest, NotificationTypeItemResponse, NotificationTypeResponse> { }

public interface INotificationsService : IRecordService<PageNotificationsRequest, ListNotificationsRequest, KeyNotificationsRequest, SetNotificationsRequest, NotificationsItemResponse, NotificationsResponse> { }

public interface IVideoRoomsService : IRecordService<PageVideoRoomsRequest, ListVideoRoomsRequest, KeyVideoRoomsRequest, SetVideoRoomsRequest, VideoRoomsItemResponse, VideoRoomsResponse> { }

public interface IVideoRoomReceiversService : IRecordService<PageVideoRoomReceiversRequest, ListVideoRoomReceiversRequest, KeyVideoRoomReceiversRequest, SetVideoRoomReceiversRequest, VideoRoomReceiversItemResponse, VideoRoomReceiversResponse> { }

/// <summary>
/// None of the 17 closed interfaces adds members of its own, so all behaviour sits in the six
/// generic methods.
/// </summary>
public interface IVmsService : IRecordService<PageVmsRequest, ListVmsRequest, KeyVmsRequest, SetVmsRequest, VmsItemResponse, VmsResponse> { }
