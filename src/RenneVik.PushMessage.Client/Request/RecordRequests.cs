/*
 * Defines the request types for the generic record service. Three abstract bases carry the shared
 * fields: PageIndex and PageSize for paging, and an Id for key and set requests. Each of the 17
 * record kinds then gets four classes. Page, Key and Set derive from those bases, while List
 * derives from nothing and carries no fields. This lets every kind bind its own request types into
 * IRecordService.
 */
namespace RenneVik.PushMessage.Request;

/// <summary>
/// 分页请求
/// </summary>
public abstract class PageRequest
{
    /// <summary>
    /// 页码，从1开始
    /// </summary>
    public int PageIndex { get; set; } = 1;

    /// <summary>
    /// 每页条数
    /// </summary>
    public int PageSize { get; set; } = 20;
}

/// <summary>
/// 主键请求
/// </summary>
public abstract class KeyRequest
{
    /// <summary>
    /// Defaults to an empty string, so a key request's Id is not null unless the caller assigns
    /// null.
    /// </summary>
    public string Id { get; set; } = string.Empty;
}

/// <summary>
/// 设置请求
/// </summary>
public abstract class SetRequest
{
    /// <summary>
    /// Same shape as KeyRequest, but a separate base keeps set and key types apart:
    /// DeleteAsync(KeySmsRequest) will not accept a SetSmsRequest.
    /// </summary>
    public string Id { get; set; } = string.Empty;
}

/// <summary>
/// Inherits PageIndex 1 and PageSize 20, so new PageSmsRequest() asks for the first 20 records;
/// nothing in these types rejects a zero or negative page or size.
/// </summary>
public class PageSmsRequest : PageRequest { }
/// <summary>
/// Has no members, so a list call passes no filter through this type; the same holds for every List
/// request below.
/// </summary>
public class ListSmsRequest { }
public class KeySmsRequest : KeyRequest { }
public class SetSmsRequest : SetRequest { }

public class PageSmsReceiversRequest : PageRequest { }
public class ListSmsReceiversRequest { }
public class KeySmsReceiversRequest : KeyRequest { }
public class SetSmsReceiversRequest : SetRequest { }

public class PageSmsSignNamesRequest : PageRequest { }
public class ListSmsSignNamesRequest { }
public class KeySmsSignNamesRequest : KeyRequest { }
public class SetSmsSignNamesRequest : SetRequest { }

public class PageSmsTemplatesRequest : PageRequest { }
public class ListSmsTemplatesRequest { }
public class KeySmsTemplatesRequest : KeyRequest { }
public class SetSmsTemplatesRequest : SetRequest { }

public class PageSmsTemplateAccountRequest : PageRequest { }
public class ListSmsTemplateAccountRequest { }
public class KeySmsTemplateAccountRequest : KeyRequest { }
public class SetSmsTemplateAccountRequest : SetRequest { }

public class PageAmsRequest : PageRequest { }
public class ListAmsRequest { }
public class KeyAmsRequest : KeyRequest { }
public class SetAmsRequest : SetRequest { }

public class PageAmsReceiversRequest : PageRequest { }
public class ListAmsReceiversRequest { }
public class KeyAmsReceiversRequest : KeyRequest { }
public class SetAmsReceiversRequest : SetRequest { }

public class PageAmsTemplatesRequest : PageRequest { }
public class ListAmsTemplatesRequest { }
public class KeyAmsTemplatesRequest : KeyRequest { }
public class SetAmsTemplatesRequest : SetRequest { }

public class PageAmsTemplateAccountRequest : PageRequest { }
public class ListAmsTemplateAccountRequest { }
public class KeyAmsTemplateAccountRequest : KeyRequest { }
public class SetAmsTemplateAccountRequest : SetRequest { }

public class PageAssetsRequest : PageRequest { }
public class ListAssetsRequest { }
public class KeyAssetsRequest : KeyRequest { }
public class SetAssetsRequest : SetRequest { }

public class PageAssetChangeLogsRequest : PageRequest { }
public class ListAssetChangeLogsRequest { }
public class KeyAssetChangeLogsRequest : KeyRequest { }
public class SetAssetChangeLogsRequest : SetRequest { }

public class PageAccountClientRequest : PageRequest { }
public class ListAccountClientRequest { }
public class KeyAccountClientRequest : KeyRequest { }
public class SetAccountClientRequest : SetRequest { }

public class PageNotificationTypeRequest : PageRequest { }
public class ListNotificationTypeRequest { }
public class KeyNotificationTypeRequest : KeyRequest { }
public class SetNotificationTypeRequest : SetRequest { }

public class PageNotificationsRequest : PageRequest { }
public class ListNotificationsRequest { }
public class KeyNotificationsRequest : KeyRequest { }
public class SetNotificationsRequest : SetRequest { }

public class PageVideoRoomsRequest : PageRequest { }
public class ListVideoRoomsRequest { }
public class KeyVideoRoomsRequest : KeyRequest { }
public class SetVideoRoomsRequest : SetRequest { }

public class PageVideoRoomReceiversRequest : PageRequest { }
public class ListVideoRoomReceiversRequest { }
public class KeyVideoRoomReceiversRequest : KeyRequest { }
public class SetVideoRoomReceiversRequest : SetRequest { }

/// <summary>
/// The Vms group closes the set; a new record kind needs all four request classes plus matching
/// response types and a service interface.
/// </summary>
public class PageVmsRequest : PageRequest { }
public class ListVmsRequest { }
public class KeyVmsRequest : KeyRequest { }
public class SetVmsRequest : SetRequest { }
