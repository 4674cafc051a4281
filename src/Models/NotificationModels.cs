using System;
using Plugin.LocalNotification.Core.Models.AndroidOption;
using Plugin.LocalNotification.Core.Models.AppleOption;

namespace Plugin.LocalNotification.Core.Models;

/// <summary>A notification to show now or at a scheduled time or place.</summary>
public class NotificationRequest
{
    public int BadgeNumber { get; set; }
    public NotificationCategoryType CategoryType { get; set; }
    public string Description { get; set; } = string.Empty;
    public string Group { get; set; } = string.Empty;
    public NotificationImage Image { get; set; } = new();
    public AndroidOptions Android { get; set; } = new();
    public AppleOptions Apple { get; set; } = new();
    public int NotificationId { get; set; }
    public string ReturningData { get; set; } = string.Empty;
    public NotificationRequestSchedule Schedule { get; set; } = new();
    public NotificationRequestGeofence Geofence { get; set; } = new();
    public bool Silent { get; set; }
    public string Sound { get; set; } = string.Empty;
    public string Subtitle { get; set; } = string.Empty;
    public string Title { get; set; } = string.Empty;
}

/// <summary>An image shown with a notification, from bytes, a file or a named resource.</summary>
public class NotificationImage
{
    public byte[]? Binary { get; set; }
    public string? FilePath { get; set; }

    /// <summary>True when any of Binary, FilePath or ResourceName holds data.</summary>
    public bool HasValue => Binary is { Length: > 0 } || !string.IsNullOrEmpty(FilePath) || !string.IsNullOrEmpty(ResourceName);

    public string? ResourceName { get; set; }
}

/// <summary>When a notification is shown and whether it repeats.</summary>
public class NotificationRequestSchedule
{
    public AndroidScheduleOptions Android { get; set; } = new();
    public DateTimeOffset? NotifyTime { get; set; }
    public TimeSpan? NotifyRepeatInterval { get; set; }
    public NotificationRepeat RepeatType { get; set; }
}

/// <summary>A circular area whose entry or exit shows the notification.</summary>
public class NotificationRequestGeofence
{
    public AndroidGeofenceOptions Android { get; set; } = new();
    public AppleGeofenceOptions Apple { get; set; } = new();
    public Position Center { get; set; } = new();
    public GeofenceNotifyOn NotifyOn { get; set; }
    public double RadiusInMeters { get; set; }

    public enum GeofenceNotifyOn
    {
        OnEntry,
        OnExit
    }

    public class Position
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
    }
}

public enum NotificationCategoryType
{
    None,
    Alarm,
    Event,
    Progress,
    Reminder,
    Status
}

public enum NotificationRepeat
{
    No,
    Daily,
    Weekly,
    TimeInterval
}
