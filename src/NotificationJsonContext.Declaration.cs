using Plugin.LocalNotification.Core.Models;

namespace Plugin.LocalNotification.Json;

/// <summary>
/// JSON serializer context with source generation.
/// This context supports serialization of notification models with proper camelCase property naming.
/// </summary>
[System.Text.Json.Serialization.JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = System.Text.Json.Serialization.JsonKnownNamingPolicy.CamelCase,
    DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull,
    NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals)]
// Model types
[System.Text.Json.Serialization.JsonSerializable(typeof(NotificationRequest))]
[System.Text.Json.Serialization.JsonSerializable(typeof(System.Collections.Generic.List<NotificationRequest>))]
[System.Text.Json.Serialization.JsonSerializable(typeof(NotificationImage))]
// Geofence types
[System.Text.Json.Serialization.JsonSerializable(typeof(NotificationRequestGeofence))]
[System.Text.Json.Serialization.JsonSerializable(typeof(NotificationRequestGeofence.Position))]
internal partial class NotificationJsonContext : System.Text.Json.Serialization.JsonSerializerContext
{
}
