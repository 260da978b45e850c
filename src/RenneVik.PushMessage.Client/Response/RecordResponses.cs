/*
 * Defines the result types for the record service: a base that holds only an Id and, for each of
 * the 17 record kinds, an item type returned in paged and list results and a type returned for a
 * single get. None of them adds fields, so every result carries just its Id.
 */
namespace RenneVik.PushMessage.Response;

/// <summary>
/// 记录应答
/// </summary>
public abstract class RecordResponse
{
    /// <summary>
    /// Starts as an empty string rather than null until set.
    /// </summary>
    public string Id { get; set; } = string.Empty;
}

/// <summary>
/// Element type of the SMS PageAsync and GetListAsync results; the example prints each item's Id.
/// </summary>
public class SmsItemResponse : RecordResponse { }
/// <summary>
/// Returned by the SMS GetAsync; it has the same fields as the item type but is a distinct class.
/// </summary>
public class SmsResponse : RecordResponse { }

public class SmsReceiversItemResponse : RecordResponse { }
public class SmsReceiversResponse : RecordResponse { }

public class SmsSignNamesItemResponse : RecordResponse { }
public class SmsSignNamesResponse : RecordResponse { }

public class SmsTemplatesItemResponse : RecordResponse { }
public class SmsTemplatesResponse : RecordResponse { }

public class SmsTemplateAccountItemResponse : RecordResponse { }
public class SmsTemplateAccountResponse : RecordResponse { }

public class AmsItemResponse : RecordResponse { }
public class AmsResponse : RecordResponse { }

public class AmsReceiversItemResponse : RecordResponse { }
public class AmsReceiversResponse : RecordResponse { }

public class AmsTemplatesItemResponse : RecordResponse { }
public class AmsTemplatesResponse : RecordResponse { }

public class AmsTemplateAccountItemResponse : RecordResponse { }
public class AmsTemplateAccountResponse : RecordResponse { }

public class AssetsItemResponse : RecordResponse { }
public class AssetsResponse : RecordResponse { }

public class AssetChangeLogsItemResponse : RecordResponse { }
public class AssetChangeLogsResponse : RecordResponse { }

public class AccountClientItemResponse : RecordResponse { }
public class AccountClientResponse : RecordResponse { }

public class NotificationTypeItemResponse : RecordResponse { }
public class NotificationTypeResponse : RecordResponse { }

public class NotificationsItemResponse : RecordResponse { }
public class NotificationsResponse : RecordResponse { }

public class VideoRoomsItemResponse : RecordResponse { }
public class VideoRoomsResponse : RecordResponse { }

public class VideoRoomReceiversItemResponse : RecordResponse { }
public class VideoRoomReceiversResponse : RecordResponse { }

public class VmsItemResponse : RecordResponse { }
public class VmsResponse : RecordResponse { }
