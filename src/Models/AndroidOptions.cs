/*
 * Plain settable classes and enums that hold Android-only settings; they carry no logic beyond
 * their defaults, and the JSON context writes each enum as its numeric value unless a converter in
 * the options says otherwise.
 */
using System;

namespace Plugin.LocalNotification.Core.Models.AndroidOption;

/// <summary>Notification settings that apply on Android only.</summary>
public class AndroidOptions
{
    public AndroidAudioAttributeUsage AudioAttributeUsage { get; set; }
    /// <summary>
    /// Nested settings objects start as empty instances, so a fresh AndroidOptions writes them as
    /// objects instead of leaving them out.
    /// </summary>
    public AndroidColor Color { get; set; } = new();
    public AndroidIcon Icon { get; set; } = new();
    public AndroidLaunch LaunchApp { get; set; } = new();
    public AndroidPendingIntentFlags PendingIntentFlags { get; set; }
    public AndroidPriority Priority { get; set; }
    public AndroidProgressBar ProgressBar { get; set; } = new();
    /// <summary>
    /// Style and VibrationPattern start null and are left out of written JSON until they are set.
    /// </summary>
    public AndroidStyleBase? Style { get; set; }
    public long[]? VibrationPattern { get; set; }
    public AndroidVisibilityType VisibilityType { get; set; }
}

public class AndroidColor
{
    public int? Argb { get; set; }
    public string ResourceName { get; set; } = string.Empty;
}

public class AndroidGeofenceOptions
{
    public long ExpirationDurationInMilliseconds { get; set; }
    public int LoiteringDelayMilliseconds { get; set; }
    public int ResponsivenessMilliseconds { get; set; }
}

public class AndroidIcon
{
    public string ResourceName { get; set; } = string.Empty;
    public string Type { get; set; } = string.Empty;
}

public class AndroidLaunch
{
    public bool InHighPriority { get; set; }
}

public class AndroidProgressBar
{
    public bool? IsIndeterminate { get; set; }
}

public class AndroidScheduleOptions
{
    public AndroidAlarmType AlarmType { get; set; }
    public AndroidScheduleMode ScheduleMode { get; set; }
}

public class AndroidStyleBase
{
}

/// <summary>Android's alarm types (AlarmManager).</summary>
public enum AndroidAlarmType
{
    /// <summary>
    /// An unset AlarmType reads as RtcWakeup, the zero member.
    /// </summary>
    RtcWakeup = 0,
    Rtc = 1,
    ElapsedRealtimeWakeup = 2,
    ElapsedRealtime = 3
}

/// <summary>Android's audio usages (AudioAttributes).</summary>
public enum AndroidAudioAttributeUsage
{
    Unknown = 0,
    Media = 1,
    Alarm = 4,
    Notification = 5
}

/// <summary>Android's pending-intent flags (PendingIntent).</summary>
[Flags]
public enum AndroidPendingIntentFlags
{
    None = 0,
    /// <summary>
    /// Each member is one distinct bit, so they combine with |; Immutable | UpdateCurrent is
    /// 0x0C000000, written as the number 201326592.
    /// </summary>
    Mutable = 0x02000000,
    Immutable = 0x04000000,
    UpdateCurrent = 0x08000000,
    CancelCurrent = 0x10000000,
    NoCreate = 0x20000000,
    OneShot = 0x40000000
}

/// <summary>Android's notification priorities (NotificationCompat).</summary>
public enum AndroidPriority
{
    /// <summary>
    /// Values are signed, so an unset Priority is Default (0) and Min is stored as -2.
    /// </summary>
    Min = -2,
    Low = -1,
    Default = 0,
    High = 1,
    Max = 2
}

public enum AndroidScheduleMode
{
    /// <summary>
    /// No values are given, so Default is 0 and Exact is 1.
    /// </summary>
    Default,
    Exact
}

/// <summary>Android's lock-screen visibility (NotificationCompat).</summary>
public enum AndroidVisibilityType
{
    /// <summary>
    /// An unset VisibilityType is Private, the zero member.
    /// </summary>
    Secret = -1,
    Private = 0,
    Public = 1
}
