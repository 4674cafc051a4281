namespace Plugin.LocalNotification.Core.Models.AppleOption;

/// <summary>Notification settings that apply on Apple platforms only.</summary>
public class AppleOptions
{
    public ApplePriority Priority { get; set; }
    public float? RelevanceScore { get; set; }
    public AppleAttachmentThumbnailClippingRect? ThumbnailClippingRect { get; set; }
}

public class AppleAttachmentThumbnailClippingRect
{
}

public class AppleGeofenceOptions
{
}

/// <summary>Apple's interruption levels (UNNotificationInterruptionLevel).</summary>
public enum ApplePriority
{
    Passive = 0,
    Active = 1,
    TimeSensitive = 2,
    Critical = 3
}
