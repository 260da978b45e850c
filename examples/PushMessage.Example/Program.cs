// The caller's part: start the push-message server stand-in, register the "pushMsg" HTTP connection to it
// and call the clients with that provider.
using Microsoft.Extensions.DependencyInjection;
using PushMessage.Server;
using RenneVik.PushMessage.Client;
using RenneVik.PushMessage.Request;

// The server is disposed asynchronously when the program ends, and only after the provider below,
// since using declarations are disposed in reverse order.
await using var server = await PushMessageServer.StartAsync();
var services = new ServiceCollection();
// First() takes the server's first listening address and throws if the server reports none; the
// HTTP client is registered under the name "pushMsg".
services.AddHttpClient("pushMsg", http => http.BaseAddress = new Uri(server.Urls.First()));
using var provider = services.BuildServiceProvider();

var sms = new SmsClient(provider);
Console.WriteLine($"set sms 1: {await sms.SetAsync(new SetSmsRequest { Id = "1" })}");
Console.WriteLine($"set sms 2: {await sms.SetAsync(new SetSmsRequest { Id = "2" })}");
// PageIndex counts from 1, so page 2 with size 1 asks for a single record, the second one in the
// server's order.
var page = await sms.PageAsync(new PageSmsRequest { PageIndex = 2, PageSize = 1 });
Console.WriteLine($"page 2 of size 1: [{string.Join(", ", page.Items.Select(item => item.Id))}] of {page.TotalCount}");
var list = await sms.GetListAsync(new ListSmsRequest());
Console.WriteLine($"list: [{string.Join(", ", list.Select(item => item.Id))}]");
Console.WriteLine($"get 1: {(await sms.GetAsync(new KeySmsRequest { Id = "1" }))?.Id}");
Console.WriteLine($"delete 1: {await sms.DeleteAsync(new KeySmsRequest { Id = "1" })}");
// After the delete, a null result prints "nothing" instead of an empty value.
Console.WriteLine($"get 1 again: {(await sms.GetAsync(new KeySmsRequest { Id = "1" }))?.Id ?? "nothing"}");

var message = new MessageClient(provider);
Console.WriteLine($"send by device: {await message.SendAsync(new SendMessageByDeviceRequest { ClientId = "device-1", Content = "hello" })}");
Console.WriteLine($"send by user: {await message.SendAsync(new SendMessageByUserRequest { UserId = "user-1", Content = "hello" })}");
// Uses the string overload, passing the client id directly rather than a BindClientRequest.
Console.WriteLine($"bind client: {await message.BindClientAsync("device-1")}");
