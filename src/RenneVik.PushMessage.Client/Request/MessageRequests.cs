namespace RenneVik.PushMessage.Request;

/// <summary>
/// 按设备发送推送消息请求
/// </summary>
public class SendMessageByDeviceRequest
{
    /// <summary>
    /// 设备的推送客户端标识
    /// </summary>
    public string? ClientId { get; set; }

    public string? Content { get; set; }
}

/// <summary>
/// 按用户标识发送推送消息请求
/// </summary>
public class SendMessageByUserRequest
{
    public string? UserId { get; set; }

    public string? Content { get; set; }
}

/// <summary>
/// 绑定客户端请求
/// </summary>
public class BindClientRequest
{
    public string? ClientId { get; set; }
}
