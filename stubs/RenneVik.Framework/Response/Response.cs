// Stand-in for RenneVik.Response.Response and Response<T> of the RenneVik framework (not published):
// the push-message server's answer.
namespace RenneVik.Response;

public class Response
{
    public bool Success { get; set; }

    public string? Message { get; set; }
}

public class Response<T> : Response
{
    public T? Data { get; set; }
}
