// Stand-in for RenneVik.Response.IPagedList<T> of the RenneVik framework (not published): one page of
// items with its paging figures, read from JSON as a PagedList<T>.
using System.Text.Json;
using System.Text.Json.Serialization;

namespace RenneVik.Response;

[JsonConverter(typeof(PagedListConverter))]
public interface IPagedList<T>
{
    int PageIndex { get; }

    int PageSize { get; }

    int TotalCount { get; }

    IList<T> Items { get; }
}

public class PagedList<T> : IPagedList<T>
{
    public int PageIndex { get; set; }

    public int PageSize { get; set; }

    public int TotalCount { get; set; }

    public IList<T> Items { get; set; } = [];
}

internal class PagedListConverter : JsonConverterFactory
{
    public override bool CanConvert(Type typeToConvert)
        => typeToConvert.IsGenericType && typeToConvert.GetGenericTypeDefinition() == typeof(IPagedList<>);

    public override JsonConverter CreateConverter(Type typeToConvert, JsonSerializerOptions options)
        => (JsonConverter)Activator.CreateInstance(typeof(Converter<>).MakeGenericType(typeToConvert.GetGenericArguments()))!;

    private class Converter<T> : JsonConverter<IPagedList<T>>
    {
        public override IPagedList<T>? Read(ref Utf8JsonReader reader, Type typeToConvert, JsonSerializerOptions options)
            => JsonSerializer.Deserialize<PagedList<T>>(ref reader, options);

        public override void Write(Utf8JsonWriter writer, IPagedList<T> value, JsonSerializerOptions options)
            => JsonSerializer.Serialize(writer, value, value.GetType(), options);
    }
}
