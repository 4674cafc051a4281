/*
 * Supplies System.Text.Json metadata for the enums, primitives, nullable values and two
 * collections used by the notification models. Each public property caches its JsonTypeInfo on
 * first use. It gets that metadata from Options.GetTypeInfo, so the resolver set on the options
 * chooses it. Each private Create_ method builds the metadata for a given JsonSerializerOptions: a
 * converter supplied through the options wins, otherwise the built-in converter for the type is
 * used, and OriginatingResolver is then set to this context. The two collection types also have
 * serialize handlers that write JSON directly with a Utf8JsonWriter.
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
    // Metadata for the value, enum and collection types, as the System.Text.Json source generator emits it.
    internal partial class NotificationJsonContext
    {
        /// <summary>
        /// Lazily resolved: the first read asks Options for the metadata and stores it, and later
        /// reads return the stored instance. The cast holds because metadata requested for
        /// typeof(T) is a JsonTypeInfo&lt;T&gt;. The other public properties here follow the same
        /// pattern.
        /// </summary>
        public JsonTypeInfo<AndroidPendingIntentFlags> AndroidPendingIntentFlags
        {
            get => _AndroidPendingIntentFlags ??= (JsonTypeInfo<AndroidPendingIntentFlags>)Options.GetTypeInfo(typeof(AndroidPendingIntentFlags));
        }

        /// <summary>
        /// TryGetTypeInfoForRuntimeCustomConverter returns true when the options carry a converter
        /// for this type, such as a JsonStringEnumConverter in options.Converters, and that
        /// converter is then used. The tests show this flag combination written as "Immutable,
        /// UpdateCurrent" in that case. Otherwise GetEnumConverter writes the underlying integer,
        /// so Immutable | UpdateCurrent becomes the single number 201326592 that the tests expect.
        /// </summary>
        private JsonTypeInfo<AndroidPendingIntentFlags> Create_AndroidPendingIntentFlags(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AndroidPendingIntentFlags>(options, out JsonTypeInfo<AndroidPendingIntentFlags> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AndroidPendingIntentFlags>(options, JsonMetadataServices.GetEnumConverter<AndroidPendingIntentFlags>(options));
            }

            // Set on both paths, including when a runtime converter supplied the info, so the
            // returned metadata names this context as the resolver it came from.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<AndroidPriority> AndroidPriority
        {
            get => _AndroidPriority ??= (JsonTypeInfo<AndroidPriority>)Options.GetTypeInfo(typeof(AndroidPriority));
        }

        private JsonTypeInfo<AndroidPriority> Create_AndroidPriority(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AndroidPriority>(options, out JsonTypeInfo<AndroidPriority> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AndroidPriority>(options, JsonMetadataServices.GetEnumConverter<AndroidPriority>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<AndroidScheduleMode> AndroidScheduleMode
        {
            get => _AndroidScheduleMode ??= (JsonTypeInfo<AndroidScheduleMode>)Options.GetTypeInfo(typeof(AndroidScheduleMode));
        }

        private JsonTypeInfo<AndroidScheduleMode> Create_AndroidScheduleMode(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AndroidScheduleMode>(options, out JsonTypeInfo<AndroidScheduleMode> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AndroidScheduleMode>(options, JsonMetadataServices.GetEnumConverter<AndroidScheduleMode>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<AndroidVisibilityType> AndroidVisibilityType
        {
            get => _AndroidVisibilityType ??= (JsonTypeInfo<AndroidVisibilityType>)Options.GetTypeInfo(typeof(AndroidVisibilityType));
        }

        private JsonTypeInfo<AndroidVisibilityType> Create_AndroidVisibilityType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AndroidVisibilityType>(options, out JsonTypeInfo<AndroidVisibilityType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<AndroidVisibilityType>(options, JsonMetadataServices.GetEnumConverter<AndroidVisibilityType>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<ApplePriority> ApplePriority
        {
            get => _ApplePriority ??= (JsonTypeInfo<ApplePriority>)Options.GetTypeInfo(typeof(ApplePriority));
        }

        private JsonTypeInfo<ApplePriority> Create_ApplePriority(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<ApplePriority>(options, out JsonTypeInfo<ApplePriority> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<ApplePriority>(options, JsonMetadataServices.GetEnumConverter<ApplePriority>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<DateTimeOffset> DateTimeOffset
        {
            get => _DateTimeOffset ??= (JsonTypeInfo<DateTimeOffset>)Options.GetTypeInfo(typeof(DateTimeOffset));
        }

        private JsonTypeInfo<DateTimeOffset> Create_DateTimeOffset(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<DateTimeOffset>(options, out JsonTypeInfo<DateTimeOffset> jsonTypeInfo))
            {
                // The built-in converter writes ISO 8601 text and keeps the offset: the tests'
                // 09:30 at +01:00 comes out as "2026-12-15T09:30:00+01:00" and is not shifted to
                // UTC.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<DateTimeOffset>(options, JsonMetadataServices.DateTimeOffsetConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<NotificationRequestGeofence.GeofenceNotifyOn> GeofenceNotifyOn
        {
            get => _GeofenceNotifyOn ??= (JsonTypeInfo<NotificationRequestGeofence.GeofenceNotifyOn>)Options.GetTypeInfo(typeof(NotificationRequestGeofence.GeofenceNotifyOn));
        }

        private JsonTypeInfo<NotificationRequestGeofence.GeofenceNotifyOn> Create_GeofenceNotifyOn(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<NotificationRequestGeofence.GeofenceNotifyOn>(options, out JsonTypeInfo<NotificationRequestGeofence.GeofenceNotifyOn> jsonTypeInfo))
            {
                // The nested enum is handled like the top-level ones; with a string enum converter
                // in the options, OnExit is written as "OnExit".
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<NotificationRequestGeofence.GeofenceNotifyOn>(options, JsonMetadataServices.GetEnumConverter<NotificationRequestGeofence.GeofenceNotifyOn>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<int> Int32
        {
            get => _Int32 ??= (JsonTypeInfo<int>)Options.GetTypeInfo(typeof(int));
        }

        private JsonTypeInfo<int> Create_Int32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int>(options, out JsonTypeInfo<int> jsonTypeInfo))
            {
                // Under default number handling, Int32Converter reads only JSON numbers: a quoted
                // "3" for badgeNumber makes deserialization throw JsonException, as the tests
                // check.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int>(options, JsonMetadataServices.Int32Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<long> Int64
        {
            get => _Int64 ??= (JsonTypeInfo<long>)Options.GetTypeInfo(typeof(long));
        }

        private JsonTypeInfo<long> Create_Int64(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<long>(options, out JsonTypeInfo<long> jsonTypeInfo))
            {
                // Keeps the full 64-bit range, so a value such as 5,000,000,000, which is above
                // int.MaxValue (2,147,483,647), keeps its exact digits.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<long>(options, JsonMetadataServices.Int64Converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<long[]> Int64Array
        {
            get => _Int64Array ??= (JsonTypeInfo<long[]>)Options.GetTypeInfo(typeof(long[]));
        }

        private JsonTypeInfo<long[]> Create_Int64Array(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<long[]>(options, out JsonTypeInfo<long[]> jsonTypeInfo))
            {
                // ObjectCreator stays null because an array has no parameterless constructor;
                // CreateArrayInfo builds the long[] itself once all elements are read.
                var info = new JsonCollectionInfoValues<long[]>
                {
                    ObjectCreator = null,
                    SerializeHandler = Int64ArraySerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateArrayInfo<long>(options, info);
                // Null sets no per-type override, so the options' number handling applies to the
                // elements.
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Fast-path writer for long[]. A null array gives a JSON null; otherwise each element is
        /// written as a number in index order, so {0, 100, 200} becomes [0,100,200]. Output from
        /// this handler must match the metadata path, because the tests compare the JSON that two
        /// differently configured contexts produce.
        /// </summary>
        private void Int64ArraySerializeHandler(Utf8JsonWriter writer, long[]? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Length; i++)
            {
                writer.WriteNumberValue(value[i]);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<List<NotificationRequest>> ListNotificationRequest
        {
            get => _ListNotificationRequest ??= (JsonTypeInfo<List<NotificationRequest>>)Options.GetTypeInfo(typeof(List<NotificationRequest>));
        }

        private JsonTypeInfo<List<NotificationRequest>> Create_ListNotificationRequest(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<NotificationRequest>>(options, out JsonTypeInfo<List<NotificationRequest>> jsonTypeInfo))
            {
                // ObjectCreator gives deserialization an empty list to add each element to, so
                // elements keep their JSON order; the tests read ids 1, 2, 3 back in that order.
                var info = new JsonCollectionInfoValues<List<NotificationRequest>>
                {
                    ObjectCreator = () => new List<NotificationRequest>(),
                    SerializeHandler = ListNotificationRequestSerializeHandler
                };

                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<NotificationRequest>, NotificationRequest>(options, info);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes the list as one JSON array and passes each element to
        /// NotificationRequestSerializeHandler, the same handler used for a single request. A null
        /// list gives a JSON null and an empty list gives [].
        /// </summary>
        private void ListNotificationRequestSerializeHandler(Utf8JsonWriter writer, List<NotificationRequest>? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartArray();

            for (int i = 0; i < value.Count; i++)
            {
                NotificationRequestSerializeHandler(writer, value[i]);
            }

            writer.WriteEndArray();
        }

        public JsonTypeInfo<NotificationCategoryType> NotificationCategoryType
        {
            get => _NotificationCategoryType ??= (JsonTypeInfo<NotificationCategoryType>)Options.GetTypeInfo(typeof(NotificationCategoryType));
        }

        /// <summary>
        /// With the default context, Reminder is written as 4, and the tests read that number back
        /// to the same member.
        /// </summary>
        private JsonTypeInfo<NotificationCategoryType> Create_NotificationCategoryType(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<NotificationCategoryType>(options, out JsonTypeInfo<NotificationCategoryType> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<NotificationCategoryType>(options, JsonMetadataServices.GetEnumConverter<NotificationCategoryType>(options));
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<DateTimeOffset?> NullableDateTimeOffset
        {
            get => _NullableDateTimeOffset ??= (JsonTypeInfo<DateTimeOffset?>)Options.GetTypeInfo(typeof(DateTimeOffset?));
        }

        private JsonTypeInfo<DateTimeOffset?> Create_NullableDateTimeOffset(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<DateTimeOffset?>(options, out JsonTypeInfo<DateTimeOffset?> jsonTypeInfo))
            {
                // The nullable converter maps JSON null to no value and otherwise defers to the
                // DateTimeOffset converter, so a set NotifyTime is written exactly as a plain
                // DateTimeOffset would be. Leaving an unset member out of the output is decided by
                // the property metadata, not here.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<DateTimeOffset>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<DateTimeOffset?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<int?> NullableInt32
        {
            get => _NullableInt32 ??= (JsonTypeInfo<int?>)Options.GetTypeInfo(typeof(int?));
        }

        private JsonTypeInfo<int?> Create_NullableInt32(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<int?>(options, out JsonTypeInfo<int?> jsonTypeInfo))
            {
                // Same wrapping for int?: null maps to JSON null, and a value to a plain number
                // through the Int32 converter.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<int>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<int?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<TimeSpan?> NullableTimeSpan
        {
            get => _NullableTimeSpan ??= (JsonTypeInfo<TimeSpan?>)Options.GetTypeInfo(typeof(TimeSpan?));
        }

        private JsonTypeInfo<TimeSpan?> Create_NullableTimeSpan(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<TimeSpan?>(options, out JsonTypeInfo<TimeSpan?> jsonTypeInfo))
            {
                // Same wrapping for TimeSpan?: a value is written in the TimeSpan converter's text
                // layout.
                JsonConverter converter = JsonMetadataServices.GetNullableConverter<TimeSpan>(options);
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TimeSpan?>(options, converter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<string> String
        {
            get => _String ??= (JsonTypeInfo<string>)Options.GetTypeInfo(typeof(string));
        }

        private JsonTypeInfo<string> Create_String(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<string>(options, out JsonTypeInfo<string> jsonTypeInfo))
            {
                // StringConverter writes JSON strings with escaping and reads only JSON strings or
                // null, so a number in the input for a string member makes reading fail.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<string>(options, JsonMetadataServices.StringConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<TimeSpan> TimeSpan
        {
            get => _TimeSpan ??= (JsonTypeInfo<TimeSpan>)Options.GetTypeInfo(typeof(TimeSpan));
        }

        private JsonTypeInfo<TimeSpan> Create_TimeSpan(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<TimeSpan>(options, out JsonTypeInfo<TimeSpan> jsonTypeInfo))
            {
                // TimeSpanConverter uses the constant [-][d.]hh:mm:ss[.fffffff] layout, so the
                // tests' 90-minute repeat interval is written as "01:30:00".
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<TimeSpan>(options, JsonMetadataServices.TimeSpanConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
