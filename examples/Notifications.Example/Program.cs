// Reads a JSON file of saved notification requests, prints one line per request and writes
// the list back as JSON, all through NotificationJsonContext.Default.
using System.Text.Json;
using Plugin.LocalNotification.Json;

if (args.Length != 1)
{
    Console.Error.WriteLine("usage: dotnet run --project examples/Notifications.Example -- <requests.json>");
    return 1;
}

var context = NotificationJsonContext.Default;
var requests = JsonSerializer.Deserialize(File.ReadAllText(args[0]), context.ListNotificationRequest) ?? [];
foreach (var request in requests)
{
    var notifyTime = request.Schedule.NotifyTime?.ToString("yyyy-MM-dd HH:mm zzz") ?? "now";
    Console.WriteLine($"#{request.NotificationId} \"{request.Title}\" at {notifyTime}, image: {(request.Image.HasValue ? "yes" : "no")}");
}

Console.WriteLine(JsonSerializer.Serialize(requests, context.ListNotificationRequest));
return 0;
