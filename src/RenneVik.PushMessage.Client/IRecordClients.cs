/*
 * Gives each of the 17 record services a client interface that adds no members, so a client offers
 * exactly its service's six record operations under a distinct type that can be registered and
 * resolved apart from the service.
 */
using RenneVik.PushMessage.Service;

namespace RenneVik.PushMessage.Client;

// 每个记录访问客户端以HTTP、CAP或本地服务实现其服务的契约

public interface ISmsClient : ISmsService { }

public interface ISmsReceiversClient : ISmsReceiversService { }

public interface ISmsSignNamesClient : ISmsSignNamesService { }

public interface ISmsTemplatesClient : ISmsTemplatesService { }

public interface ISmsTemplateAccountClient : ISmsTemplateAccountService { }

public interface IAmsClient : IAmsService { }

public interface IAmsReceiversClient : IAmsReceiversService { }

public interface IAmsTemplatesClient : IAmsTemplatesService { }

public interface IAmsTemplateAccountClient : IAmsTemplateAccountService { }

public interface IAssetsClient : IAssetsService { }

public interface IAssetChangeLogsClient : IAssetChangeLogsService { }

/// <summary>
/// The doubled word is the record name AccountClient plus the Client suffix, matching
/// IAccountClientService.
/// </summary>
public interface IAccountClientClient : IAccountClientService { }

public interface INotificationTypeClient : INotificationTypeService { }

public interface INotificationsClient : INotificationsService { }

public interface IVideoRoomsClient : IVideoRoomsService { }

public interface IVideoRoomReceiversClient : IVideoRoomReceiversService { }

public interface IVmsClient : IVmsService { }
