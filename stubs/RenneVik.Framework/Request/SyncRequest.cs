// Stand-in for RenneVik.Request.SyncRequest<T> of the RenneVik framework (not published).
namespace RenneVik.Request;

/// <summary>
/// 同步请求：要同步的设置请求
/// </summary>
public class SyncRequest<T>
{
    public List<T> Items { get; set; } = [];
}
