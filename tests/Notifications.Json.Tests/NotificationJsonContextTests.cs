/*
 * Checks that the notification JSON context writes requests in camelCase with enums as numbers,
 * and reads them back with every field intact, both alone and in lists. A fully populated request
 * from FullRequest is compared field by field through AssertSameRequest and AssertSameGeofence
 * after each round trip. Further tests cover base64 image bytes and the derived HasValue flag, a
 * caller-supplied string enum converter overriding the numeric default, and using the context as a
 * TypeInfoResolver. They also check that two contexts produce identical output, and which number
 * formats are accepted when reading.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using Xunit;
using Plugin.LocalNotification.Core.Models;
using Plugin.LocalNotification.Core.Models.AndroidOption;
using Plugin.LocalNotification.Core.Models.AppleOption;
using Plugin.LocalNotification.Json;

namespace Notifications.Json.Tests;

public class NotificationJsonContextTests
{
    /// <summary>
    /// The shared default instance; tests that need other options build their own context rather
    /// than changing this one.
    /// </summary>
    private static readonly NotificationJsonContext Context = NotificationJsonContext.Default;

    /// <summary>
    /// Sets members to non-default values so that a field lost or altered in a round trip makes a
    /// comparison fail. The id parameter lets the list test tell entries apart. The geofence
    /// expiration of 5,000,000,000 ms lies beyond the 32-bit int range, so it survives only if that
    /// field is read and written with a wider type.
    /// </summary>
    private static NotificationRequest FullRequest(int id = 42) => new()
    {
        BadgeNumber = 3,
        CategoryType = NotificationCategoryType.Reminder,
        Description = "Bring the slides",
        Group = "work",
        Image = new NotificationImage { Binary = [1, 2, 3], FilePath = "/img/a.png", ResourceName = "icon_a" },
        Android = new AndroidOptions
        {
            AudioAttributeUsage = AndroidAudioAttributeUsage.Alarm,
            Color = new AndroidColor { Argb = -16776961, ResourceName = "blue" },
            Icon = new AndroidIcon { ResourceName = "ic_bell", Type = "drawable" },
            LaunchApp = new AndroidLaunch { InHighPriority = true },
            PendingIntentFlags = AndroidPendingIntentFlags.Immutable | AndroidPendingIntentFlags.UpdateCurrent,
            Priority = AndroidPriority.High,
            ProgressBar = new AndroidProgressBar { IsIndeterminate = true },
            Style = new AndroidStyleBase(),
            VibrationPattern = [0, 100, 200],
            VisibilityType = AndroidVisibilityType.Secret,
        },
        Apple = new AppleOptions
        {
            Priority = ApplePriority.TimeSensitive,
            RelevanceScore = 0.5f,
            ThumbnailClippingRect = new AppleAttachmentThumbnailClippingRect(),
        },
        NotificationId = id,
        ReturningData = "payload",
        Schedule = new NotificationRequestSchedule
        {
            Android = new AndroidScheduleOptions { AlarmType = AndroidAlarmType.ElapsedRealtime, ScheduleMode = AndroidScheduleMode.Exact },
            NotifyTime = new DateTimeOffset(2026, 12, 15, 9, 30, 0, TimeSpan.FromHours(1)),
            NotifyRepeatInterval = TimeSpan.FromMinutes(90),
            RepeatType = NotificationRepeat.TimeInterval,
        },
        Geofence = new NotificationRequestGeofence
        {
            Android = new AndroidGeofenceOptions { ExpirationDurationInMilliseconds = 5_000_000_000, LoiteringDelayMilliseconds = 7, ResponsivenessMilliseconds = 8 },
            Apple = new AppleGeofenceOptions(),
            Center = new NotificationRequestGeofence.Position { Latitude = 52.37, Longitude = 4.89 },
            NotifyOn = NotificationRequestGeofence.GeofenceNotifyOn.OnExit,
            RadiusInMeters = 150.5,
        },
        Silent = true,
        Sound = "chime",
        Subtitle = "Room 4",
        Title = "Stand-up",
    };

    /// <summary>
    /// Compares the scalar fields as one tuple, so a failure shows all values side by side. Style
    /// and ThumbnailClippingRect are compared only by whether they are null, so their contents are
    /// not checked.
    /// </summary>
    private static void AssertSameRequest(NotificationRequest expected, NotificationRequest actual)
    {
        Assert.Equal(
            (expected.BadgeNumber, expected.CategoryType, expected.Description, expected.Group, expected.NotificationId,
             expected.ReturningData, expected.Silent, expected.Sound, expected.Subtitle, expected.Title),
            (actual.BadgeNumber, actual.CategoryType, actual.Description, actual.Group, actual.NotificationId,
             actual.ReturningData, actual.Silent, actual.Sound, actual.Subtitle, actual.Title));
        // Assert.Equal on two arrays compares them element by element, not by reference.
        Assert.Equal(expected.Image.Binary, actual.Image.Binary);
        Assert.Equal((expected.Image.FilePath, expected.Image.ResourceName), (actual.Image.FilePath, actual.Image.ResourceName));
        AndroidOptions ea = expected.Android, aa = actual.Android;
        Assert.Equal(
            (ea.AudioAttributeUsage, ea.Color.Argb, ea.Color.ResourceName, ea.Icon.ResourceName, ea.Icon.Type, ea.LaunchApp.InHighPriority,
             ea.PendingIntentFlags, ea.Priority, ea.ProgressBar.IsIndeterminate, ea.Style is null, ea.VisibilityType),
            (aa.AudioAttributeUsage, aa.Color.Argb, aa.Color.ResourceName, aa.Icon.ResourceName, aa.Icon.Type, aa.LaunchApp.InHighPriority,
             aa.PendingIntentFlags, aa.Priority, aa.ProgressBar.IsIndeterminate, aa.Style is null, aa.VisibilityType));
        Assert.Equal(ea.VibrationPattern, aa.VibrationPattern);
        Assert.Equal(
            (expected.Apple.Priority, expected.Apple.RelevanceScore, expected.Apple.ThumbnailClippingRect is null),
            (actual.Apple.Priority, actual.Apple.RelevanceScore, actual.Apple.ThumbnailClippingRect is null));
        NotificationRequestSchedule es = expected.Schedule, s = actual.Schedule;
        // Offset is compared separately because DateTimeOffset equality looks only at the instant:
        // 09:30+01:00 equals 08:30+00:00, and only the offset check catches a writer that converts
        // to UTC.
        Assert.Equal(
            (es.Android.AlarmType, es.Android.ScheduleMode, es.NotifyTime, es.NotifyTime?.Offset, es.NotifyRepeatInterval, es.RepeatType),
            (s.Android.AlarmType, s.Android.ScheduleMode, s.NotifyTime, s.NotifyTime?.Offset, s.NotifyRepeatInterval, s.RepeatType));
        AssertSameGeofence(expected.Geofence, actual.Geofence);
    }

    private static void AssertSameGeofence(NotificationRequestGeofence expected, NotificationRequestGeofence actual)
    {
        AndroidGeofenceOptions ea = expected.Android, aa = actual.Android;
        Assert.Equal(
            (ea.ExpirationDurationInMilliseconds, ea.LoiteringDelayMilliseconds, ea.ResponsivenessMilliseconds,
             expected.Center.Latitude, expected.Center.Longitude, expected.NotifyOn, expected.RadiusInMeters),
            (aa.ExpirationDurationInMilliseconds, aa.LoiteringDelayMilliseconds, aa.ResponsivenessMilliseconds,
             actual.Center.Latitude, actual.Center.Longitude, actual.NotifyOn, actual.RadiusInMeters));
        // The Apple geofence options only need to come back as a non-null object.
        Assert.NotNull(actual.Apple);
    }

    [Fact]
    public void Request_is_saved_in_camel_case_with_numeric_enums_and_restored_whole()
    {
        var request = FullRequest();

        string json = JsonSerializer.Serialize(request, Context.NotificationRequest);

        Assert.Contains("\"notificationId\":42", json);
        Assert.Contains("\"notifyTime\":\"2026-12-15T09:30:00+01:00\"", json);
        Assert.Contains("\"radiusInMeters\":150.5", json);
        // Under the default context enums are numbers: Reminder is 4, and the combined pending
        // intent flags form one integer.
        Assert.Contains("\"categoryType\":4", json);
        Assert.Contains("\"pendingIntentFlags\":201326592", json);
        AssertSameRequest(request, JsonSerializer.Deserialize(json, Context.NotificationRequest)!);

        // A default request must leave out notifyTime, style and relevanceScore, since none of
        // them is set.
        string plain = JsonSerializer.Serialize(new NotificationRequest(), Context.NotificationRequest);
        Assert.DoesNotContain("notifyTime", plain);
        Assert.DoesNotContain("style", plain);
        Assert.DoesNotContain("relevanceScore", plain);
    }

    [Fact]
    public void List_of_requests_round_trips_in_order()
    {
        // The third entry has only an id and a title, so defaults must survive next to fully
        // populated entries; ids 1, 2, 3 check that order is kept.
        var requests = new List<NotificationRequest> { FullRequest(1), FullRequest(2), new() { NotificationId = 3, Title = "plain" } };

        string json = JsonSerializer.Serialize(requests, Context.ListNotificationRequest);
        var restored = JsonSerializer.Deserialize(json, Context.ListNotificationRequest)!;

        Assert.Equal([1, 2, 3], restored.Select(r => r.NotificationId));
        for (int i = 0; i < requests.Count; i++)
        {
            AssertSameRequest(requests[i], restored[i]);
        }
    }

    [Fact]
    public void Image_writes_binary_as_base64_and_always_writes_but_never_reads_hasValue()
    {
        // The three bytes 1, 2, 3 are written as the base64 text "AQID".
        string json = JsonSerializer.Serialize(new NotificationImage { Binary = [1, 2, 3] }, Context.NotificationImage);

        Assert.Equal("{\"binary\":\"AQID\",\"hasValue\":true}", json);
        Assert.Equal([1, 2, 3], JsonSerializer.Deserialize(json, Context.NotificationImage)!.Binary);
        // hasValue is written even when it is false, for an image with no source.
        Assert.Equal("{\"hasValue\":false}", JsonSerializer.Serialize(new NotificationImage(), Context.NotificationImage));
        // An incoming hasValue is ignored: HasValue is derived from the sources, all unset here,
        // so it reads back false.
        Assert.False(JsonSerializer.Deserialize("{\"hasValue\":true}", Context.NotificationImage)!.HasValue);
    }

    [Fact]
    public void Geofence_and_position_round_trip_on_their_own()
    {
        var geofence = FullRequest().Geofence;

        string json = JsonSerializer.Serialize(geofence, Context.NotificationRequestGeofence);

        // Center is a nested object whose members follow the same camelCase naming.
        Assert.Contains("\"center\":{\"latitude\":52.37,\"longitude\":4.89}", json);
        AssertSameGeofence(geofence, JsonSerializer.Deserialize(json, Context.NotificationRequestGeofence)!);
        // Position has metadata of its own, so it round-trips without its geofence.
        var position = JsonSerializer.Deserialize(
            JsonSerializer.Serialize(geofence.Center, Context.Position), Context.Position)!;
        Assert.Equal((52.37, 4.89), (position.Latitude, position.Longitude));
    }

    [Fact]
    public void Caller_converter_takes_precedence_and_context_serves_as_resolver()
    {
        var options = new JsonSerializerOptions { PropertyNamingPolicy = JsonNamingPolicy.CamelCase };
        // The context finds this converter through the options and uses it instead of the numeric
        // enum default, so enums become names and a flags value becomes a comma-separated list of
        // names.
        options.Converters.Add(new JsonStringEnumConverter());
        var context = new NotificationJsonContext(options);

        string json = JsonSerializer.Serialize(FullRequest(), context.NotificationRequest);

        Assert.Contains("\"categoryType\":\"Reminder\"", json);
        Assert.Contains("\"notifyOn\":\"OnExit\"", json);
        Assert.Contains("\"pendingIntentFlags\":\"Immutable, UpdateCurrent\"", json);
        AssertSameRequest(FullRequest(), JsonSerializer.Deserialize(json, context.NotificationRequest)!);

        // Used as a TypeInfoResolver, the context takes its naming from these outer options, which
        // have no naming policy, so the PascalCase "Latitude" matches the property.
        var resolved = new JsonSerializerOptions { TypeInfoResolver = new NotificationJsonContext() };
        var position = JsonSerializer.Deserialize<NotificationRequestGeofence.Position>("{\"Latitude\":1.5}", resolved)!;
        Assert.Equal(1.5, position.Latitude);
        // Uri has no metadata in the context, so serializing it with these options throws
        // NotSupportedException.
        Assert.Throws<NotSupportedException>(() => JsonSerializer.Serialize(new Uri("http://localhost/"), resolved));
    }

    [Fact]
    public void Serialize_handlers_write_the_same_json_as_the_property_metadata()
    {
        // A second context with explicit camelCase naming and null-skipping; its output for a full
        // request and an empty one must match the default context character for character.
        var strict = new NotificationJsonContext(new JsonSerializerOptions
        {
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
        });
        var requests = new List<NotificationRequest> { FullRequest(), new() };

        Assert.Equal(
            JsonSerializer.Serialize(requests, Context.ListNotificationRequest),
            JsonSerializer.Serialize(requests, strict.ListNotificationRequest));
    }

    [Fact]
    public void Numbers_must_be_json_numbers_except_named_floating_point_literals()
    {
        // A quoted number is rejected for an int member, because it must be a JSON number.
        Assert.Throws<JsonException>(() => JsonSerializer.Deserialize("{\"badgeNumber\":\"3\"}", Context.NotificationRequest));

        // Position's doubles accept the named literals NaN and -Infinity as strings, unlike the
        // integer case above.
        var position = JsonSerializer.Deserialize("{\"latitude\":\"NaN\",\"longitude\":\"-Infinity\"}", Context.Position)!;

        Assert.True(double.IsNaN(position.Latitude));
        Assert.Equal(double.NegativeInfinity, position.Longitude);
    }

    [Fact]
    public void Image_has_a_value_when_any_source_is_set()
    {
        Assert.True(new NotificationImage { Binary = [0] }.HasValue);
        Assert.True(new NotificationImage { FilePath = "a.png" }.HasValue);
        Assert.True(new NotificationImage { ResourceName = "icon" }.HasValue);
        // An empty array and empty strings count as unset, so HasValue stays false.
        Assert.False(new NotificationImage { Binary = [], FilePath = "", ResourceName = "" }.HasValue);
        Assert.False(new NotificationImage().HasValue);
    }
}
