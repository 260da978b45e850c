// Runs the stand-in for the push-message server "pushMsg" on its own: see PushMessageServer.cs.
await PushMessage.Server.PushMessageServer.Build(args).RunAsync();
