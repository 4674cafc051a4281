/*
 * Sets up the JSON context that reads and writes the notification models: it fixes the default
 * options, exposes a shared Default instance, and answers metadata lookups by mapping each
 * supported type to its Create_ method. Requests arrive through GetTypeInfo, which defers to
 * Options; on a cache miss the options call the explicit IJsonTypeInfoResolver.GetTypeInfo, and
 * each Create_ method first asks Options.Converters for a matching converter before building
 * object metadata of its own. The pre-encoded names at the end are shared by the serialize
 * handlers, so writing needs no name conversion per call.
 */
using Plugin.LocalNotification.Core.Models;
using Plugin.LocalNotification.Core.Models.AndroidOption;
using Plugin.LocalNotification.Core.Models.AppleOption;
using System;
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Plugin.LocalNotification.Json
{
    // The context's frame as the System.Text.Json source generator emits it: default options,
    // constructors, runtime converter lookup, type dispatch and the encoded property names.
    internal partial class NotificationJsonContext
    {
        /// <summary>
        /// WhenWritingNull drops null members from output, so a schedule whose NotifyTime is null
        /// has no notifyTime key; CamelCase turns property names such as NotifyRepeatInterval into
        /// notifyRepeatInterval; AllowNamedFloatingPointLiterals lets floating-point values that
        /// pass through the options read and write NaN and the infinities as the strings "NaN",
        /// "Infinity" and "-Infinity"; WriteIndented false keeps each document on one line.
        /// </summary>
        private readonly static JsonSerializerOptions s_defaultOptions = new()
        {
            DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
            NumberHandling = JsonNumberHandling.AllowNamedFloatingPointLiterals,
            PropertyNamingPolicy = JsonNamingPolicy.CamelCase,
            WriteIndented = false,
        };

        /// <summary>
        /// Default receives a copy of s_defaultOptions, so binding that copy to this context, and
        /// its becoming read-only once used, leaves the static settings untouched for reuse.
        /// </summary>
        public static NotificationJsonContext Default { get; } = new NotificationJsonContext(new JsonSerializerOptions(s_defaultOptions));

        /// <summary>
        /// Reports the settings this context was built for; the base class compares them with the
        /// options in use to decide whether the SerializeHandler fast paths may be used.
        /// </summary>
        protected override JsonSerializerOptions? GeneratedSerializerOptions { get; } = s_defaultOptions;

        /// <summary>
        /// Passes null to the base in place of options, leaving the base class to provide them;
        /// Default instead hands over its own copy of s_defaultOptions.
        /// </summary>
        public NotificationJsonContext() : base(null)
        {
        }

        /// <summary>
        /// Binds the given options to this context, which becomes their type-info resolver.
        /// </summary>
        public NotificationJsonContext(JsonSerializerOptions options) : base(options)
        {
        }

        /// <summary>
        /// Returns true with value metadata when a converter in options handles TJsonMetadataType,
        /// so that converter replaces this context's object metadata for the type; otherwise
        /// returns false and the calling Create_ method builds object metadata itself. For example,
        /// options whose Converters include a converter for AndroidColor make Create_AndroidColor
        /// hand all reading and writing of colors to that converter.
        /// </summary>
        private static bool TryGetTypeInfoForRuntimeCustomConverter<TJsonMetadataType>(JsonSerializerOptions options, out JsonTypeInfo<TJsonMetadataType> jsonTypeInfo)
        {
            JsonConverter? converter = GetRuntimeConverterForType(typeof(TJsonMetadataType), options);
            if (converter != null)
            {
                // CreateValueInfo makes the serializer treat the type as one opaque value handled
                // wholly by the converter, with no per-property metadata.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TJsonMetadataType>(options, converter);
                return true;
            }

            // The null out value is only paired with false, and each caller then overwrites it
            // with the object metadata it builds.
            jsonTypeInfo = null;
            return false;
        }

        /// <summary>
        /// Walks Options.Converters in list order and returns the first converter whose CanConvert
        /// accepts the type, so when two converters claim the same type the earlier one wins; null
        /// entries fail the ?. check and are passed over. Returns null when nothing matches.
        /// </summary>
        private static JsonConverter? GetRuntimeConverterForType(Type type, JsonSerializerOptions options)
        {
            for (int i = 0; i < options.Converters.Count; i++)
            {
                JsonConverter? converter = options.Converters[i];
                if (converter?.CanConvert(type) == true)
                {
                    // validateCanConvert is false because CanConvert has just returned true, so
                    // ExpandConverter only has to resolve factories.
                    return ExpandConverter(type, converter, options, validateCanConvert: false);
                }
            }

            return null;
        }

        /// <summary>
        /// Turns a matched converter into one usable directly for the type: a plain converter comes
        /// back unchanged, while a JsonConverterFactory is asked to create a concrete converter for
        /// that type.
        /// </summary>
        private static JsonConverter ExpandConverter(Type type, JsonConverter converter, JsonSerializerOptions options, bool validateCanConvert = true)
        {
            // With validation on, a converter that cannot handle the type is rejected with
            // InvalidOperationException instead of being used on the wrong type.
            if (validateCanConvert && !converter.CanConvert(type))
            {
                throw new InvalidOperationException(string.Format("The converter '{0}' is not compatible with the type '{1}'.", converter.GetType(), type));
            }

            if (converter is JsonConverterFactory factory)
            {
                converter = factory.CreateConverter(type, options);
                // A factory must yield a real, non-factory converter; a null result or a further
                // factory would leave nothing to convert with, so both throw
                // InvalidOperationException.
                if (converter is null || converter is JsonConverterFactory)
                {
                    throw new InvalidOperationException(string.Format("The converter '{0}' cannot return null or a JsonConverterFactory instance.", factory.GetType()));
                }
            }

            return converter;
        }

        /// <summary>
        /// Goes through Options rather than straight to the resolver, so metadata is cached by the
        /// options and the resolver below runs on a miss; a type this context does not know yields
        /// null here instead of an exception.
        /// </summary>
        public override JsonTypeInfo? GetTypeInfo(Type type)
        {
            Options.TryGetTypeInfo(type, out JsonTypeInfo? typeInfo);
            return typeInfo;
        }

        /// <summary>
        /// The resolver entry point the options call on a cache miss. Matching uses exact type
        /// equality, so only the listed types resolve: a class derived from AndroidStyleBase, or
        /// List&lt;int&gt;, falls through to null. Each branch hands the options on, so the
        /// metadata it creates belongs to those options.
        /// </summary>
        JsonTypeInfo? IJsonTypeInfoResolver.GetTypeInfo(Type type, JsonSerializerOptions options)
        {
            if (type == typeof(bool))
            {
                return Create_Boolean(options);
            }
            // Nullable value types are separate entries from their underlying types; bool? is
            // never matched by the bool branch above.
            if (type == typeof(bool?))
            {
                return Create_NullableBoolean(options);
            }
            if (type == typeof(byte[]))
            {
                return Create_ByteArray(options);
            }
            if (type == typeof(double))
            {
                return Create_Double(options);
            }
            if (type == typeof(float))
            {
                return Create_Single(options);
            }
            if (type == typeof(float?))
            {
                return Create_NullableSingle(options);
            }
            if (type == typeof(AndroidAlarmType))
            {
                return Create_AndroidAlarmType(options);
            }
            if (type == typeof(AndroidAudioAttributeUsage))
            {
                return Create_AndroidAudioAttributeUsage(options);
            }
            if (type == typeof(AndroidColor))
            {
                return Create_AndroidColor(options);
            }
            if (type == typeof(AndroidGeofenceOptions))
            {
                return Create_AndroidGeofenceOptions(options);
            }
            if (type == typeof(AndroidIcon))
            {
                return Create_AndroidIcon(options);
            }
            if (type == typeof(AndroidLaunch))
            {
                return Create_AndroidLaunch(options);
            }
            if (type == typeof(AndroidOptions))
            {
                return Create_AndroidOptions(options);
            }
            if (type == typeof(AndroidPendingIntentFlags))
            {
                return Create_AndroidPendingIntentFlags(options);
            }
            if (type == typeof(AndroidPriority))
            {
                return Create_AndroidPriority(options);
            }
            if (type == typeof(AndroidProgressBar))
            {
                return Create_AndroidProgressBar(options);
            }
            if (type == typeof(AndroidScheduleMode))
            {
                return Create_AndroidScheduleMode(options);
            }
            if (type == typeof(AndroidScheduleOptions))
            {
                return Create_AndroidScheduleOptions(options);
            }
            if (type == typeof(AndroidStyleBase))
            {
                return Create_AndroidStyleBase(options);
            }
            if (type == typeof(AndroidVisibilityType))
            {
                return Create_AndroidVisibilityType(options);
            }
            if (type == typeof(AppleAttachmentThumbnailClippingRect))
            {
                return Create_AppleAttachmentThumbnailClippingRect(options);
            }
            if (type == typeof(AppleGeofenceOptions))
            {
                return Create_AppleGeofenceOptions(options);
            }
            if (type == typeof(AppleOptions))
            {
                return Create_AppleOptions(options);
            }
            if (type == typeof(ApplePriority))
            {
                return Create_ApplePriority(options);
            }
            if (type == typeof(NotificationCategoryType))
            {
                return Create_NotificationCategoryType(options);
            }
            if (type == typeof(NotificationImage))
            {
                return Create_NotificationImage(options);
            }
            if (type == typeof(NotificationRepeat))
            {
                return Create_NotificationRepeat(options);
            }
            if (type == typeof(NotificationRequest))
            {
                return Create_NotificationRequest(options);
            }
            if (type == typeof(NotificationRequestGeofence))
            {
                return Create_NotificationRequestGeofence(options);
            }
            if (type == typeof(NotificationRequestGeofence.GeofenceNotifyOn))
            {
                return Create_GeofenceNotifyOn(options);
            }
            if (type == typeof(NotificationRequestGeofence.Position))
            {
                return Create_Position(options);
            }
            if (type == typeof(NotificationRequestSchedule))
            {
                return Create_NotificationRequestSchedule(options);
            }
            // The list of requests is the root type that Program reads and writes through the
            // ListNotificationRequest property.
            if (type == typeof(List<NotificationRequest>))
            {
                return Create_ListNotificationRequest(options);
            }
            if (type == typeof(DateTimeOffset))
            {
                return Create_DateTimeOffset(options);
            }
            if (type == typeof(DateTimeOffset?))
            {
                return Create_NullableDateTimeOffset(options);
            }
            if (type == typeof(TimeSpan))
            {
                return Create_TimeSpan(options);
            }
            if (type == typeof(TimeSpan?))
            {
                return Create_NullableTimeSpan(options);
            }
            if (type == typeof(int))
            {
                return Create_Int32(options);
            }
            if (type == typeof(int?))
            {
                return Create_NullableInt32(options);
            }
            if (type == typeof(long))
            {
                return Create_Int64(options);
            }
            if (type == typeof(long[]))
            {
                return Create_Int64Array(options);
            }
            if (type == typeof(string))
            {
                return Create_String(options);
            }
            // Null tells the options that this resolver has no metadata for the type.
            return null;
        }

        /// <summary>
        /// Names encoded once as JSON text, so the handlers write them without escaping or
        /// converting on each call. The handlers write these fixed names without applying a naming
        /// policy, so each must remain the camelCase form of its property name, as RadiusInMeters
        /// is radiusInMeters.
        /// </summary>
        private static readonly JsonEncodedText PropName_argb = JsonEncodedText.Encode("argb");
        /// <summary>
        /// One field per distinct JSON name, not per property: resourceName serves every class that
        /// has a ResourceName property.
        /// </summary>
        private static readonly JsonEncodedText PropName_resourceName = JsonEncodedText.Encode("resourceName");
        private static readonly JsonEncodedText PropName_expirationDurationInMilliseconds = JsonEncodedText.Encode("expirationDurationInMilliseconds");
        private static readonly JsonEncodedText PropName_loiteringDelayMilliseconds = JsonEncodedText.Encode("loiteringDelayMilliseconds");
        private static readonly JsonEncodedText PropName_responsivenessMilliseconds = JsonEncodedText.Encode("responsivenessMilliseconds");
        /// <summary>
        /// type is the name written for AndroidIcon.Type.
        /// </summary>
        private static readonly JsonEncodedText PropName_type = JsonEncodedText.Encode("type");
        private static readonly JsonEncodedText PropName_inHighPriority = JsonEncodedText.Encode("inHighPriority");
        private static readonly JsonEncodedText PropName_audioAttributeUsage = JsonEncodedText.Encode("audioAttributeUsage");
        private static readonly JsonEncodedText PropName_color = JsonEncodedText.Encode("color");
        private static readonly JsonEncodedText PropName_icon = JsonEncodedText.Encode("icon");
        private static readonly JsonEncodedText PropName_launchApp = JsonEncodedText.Encode("launchApp");
        private static readonly JsonEncodedText PropName_pendingIntentFlags = JsonEncodedText.Encode("pendingIntentFlags");
        /// <summary>
        /// priority serves both AndroidOptions.Priority and AppleOptions.Priority, which have
        /// different enum types but the same JSON name.
        /// </summary>
        private static readonly JsonEncodedText PropName_priority = JsonEncodedText.Encode("priority");
        private static readonly JsonEncodedText PropName_progressBar = JsonEncodedText.Encode("progressBar");
        private static readonly JsonEncodedText PropName_style = JsonEncodedText.Encode("style");
        private static readonly JsonEncodedText PropName_vibrationPattern = JsonEncodedText.Encode("vibrationPattern");
        private static readonly JsonEncodedText PropName_visibilityType = JsonEncodedText.Encode("visibilityType");
        private static readonly JsonEncodedText PropName_isIndeterminate = JsonEncodedText.Encode("isIndeterminate");
        private static readonly JsonEncodedText PropName_alarmType = JsonEncodedText.Encode("alarmType");
        private static readonly JsonEncodedText PropName_scheduleMode = JsonEncodedText.Encode("scheduleMode");
        private static readonly JsonEncodedText PropName_relevanceScore = JsonEncodedText.Encode("relevanceScore");
        private static readonly JsonEncodedText PropName_thumbnailClippingRect = JsonEncodedText.Encode("thumbnailClippingRect");
        private static readonly JsonEncodedText PropName_binary = JsonEncodedText.Encode("binary");
        private static readonly JsonEncodedText PropName_filePath = JsonEncodedText.Encode("filePath");
        private static readonly JsonEncodedText PropName_hasValue = JsonEncodedText.Encode("hasValue");
        private static readonly JsonEncodedText PropName_badgeNumber = JsonEncodedText.Encode("badgeNumber");
        private static readonly JsonEncodedText PropName_categoryType = JsonEncodedText.Encode("categoryType");
        private static readonly JsonEncodedText PropName_description = JsonEncodedText.Encode("description");
        private static readonly JsonEncodedText PropName_group = JsonEncodedText.Encode("group");
        private static readonly JsonEncodedText PropName_image = JsonEncodedText.Encode("image");
        /// <summary>
        /// android is reused by the request, schedule and geofence handlers, and apple by the
        /// request and geofence handlers, each for its own platform-specific member.
        /// </summary>
        private static readonly JsonEncodedText PropName_android = JsonEncodedText.Encode("android");
        private static readonly JsonEncodedText PropName_apple = JsonEncodedText.Encode("apple");
        private static readonly JsonEncodedText PropName_notificationId = JsonEncodedText.Encode("notificationId");
        private static readonly JsonEncodedText PropName_returningData = JsonEncodedText.Encode("returningData");
        private static readonly JsonEncodedText PropName_schedule = JsonEncodedText.Encode("schedule");
        private static readonly JsonEncodedText PropName_geofence = JsonEncodedText.Encode("geofence");
        private static readonly JsonEncodedText PropName_silent = JsonEncodedText.Encode("silent");
        private static readonly JsonEncodedText PropName_sound = JsonEncodedText.Encode("sound");
        private static readonly JsonEncodedText PropName_subtitle = JsonEncodedText.Encode("subtitle");
        private static readonly JsonEncodedText PropName_title = JsonEncodedText.Encode("title");
        private static readonly JsonEncodedText PropName_center = JsonEncodedText.Encode("center");
        private static readonly JsonEncodedText PropName_notifyOn = JsonEncodedText.Encode("notifyOn");
        private static readonly JsonEncodedText PropName_radiusInMeters = JsonEncodedText.Encode("radiusInMeters");
        private static readonly JsonEncodedText PropName_latitude = JsonEncodedText.Encode("latitude");
        private static readonly JsonEncodedText PropName_longitude = JsonEncodedText.Encode("longitude");
        private static readonly JsonEncodedText PropName_notifyTime = JsonEncodedText.Encode("notifyTime");
        private static readonly JsonEncodedText PropName_notifyRepeatInterval = JsonEncodedText.Encode("notifyRepeatInterval");
        private static readonly JsonEncodedText PropName_repeatType = JsonEncodedText.Encode("repeatType");
    }
}
