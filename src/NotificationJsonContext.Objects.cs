/*
 * Builds reading metadata and writing code for each object type in the notification model, one
 * group per type: a cached JsonTypeInfo property, a Create_ method that assembles object metadata
 * unless a converter from the options takes over, a PropInit method listing the properties with
 * their getters and setters, and a SerializeHandler that writes the object directly. Reading uses
 * the property lists, while writing can run through the handlers, which call one another for
 * nested objects, as NotificationRequestSerializeHandler calls
 * NotificationRequestScheduleSerializeHandler. Handlers and PropInit lists must stay in step with
 * the model classes: a new property needs an entry in both and, for writing, a PropName_ field.
 */
using Plugin.LocalNotification.Core.Models;
using Plugin.LocalNotification.Core.Models.AndroidOption;
using Plugin.LocalNotification.Core.Models.AppleOption;
using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;

namespace Plugin.LocalNotification.Json
{
    // Metadata for the object types, as the System.Text.Json source generator emits it.
    internal partial class NotificationJsonContext
    {
        /// <summary>
        /// Describes the ten AndroidOptions properties; the array length must equal the number of
        /// entries filled below, and the order follows the class declaration.
        /// </summary>
        private static JsonPropertyInfo[] AndroidOptionsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[10];

            // Each entry pairs a getter and setter with the property's own name; JsonPropertyName
            // is null, so the JSON name comes from the CamelCase policy, here audioAttributeUsage.
            // Converter and NumberHandling are null, so the options' converters and number
            // handling apply. AttributeProviderFactory finds the property by reflection with its
            // name, type and no index parameters, so renaming or retyping the property without
            // updating these literals leaves that lookup returning null.
            var info0 = new JsonPropertyInfoValues<AndroidAudioAttributeUsage>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).AudioAttributeUsage,
                Setter = static (obj, value) => ((AndroidOptions)obj).AudioAttributeUsage = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AudioAttributeUsage",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("AudioAttributeUsage", InstanceMemberBindingFlags, null, typeof(AndroidAudioAttributeUsage), Array.Empty<Type>(), null),
            };

            // CreatePropertyInfo binds the description to these options, which also supply the
            // metadata for the enum type itself.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<AndroidAudioAttributeUsage>(options, info0);

            // Color is a reference-type member that AndroidOptions initializes to an empty
            // instance.
            var info1 = new JsonPropertyInfoValues<AndroidColor>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).Color,
                Setter = static (obj, value) => ((AndroidOptions)obj).Color = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Color",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("Color", InstanceMemberBindingFlags, null, typeof(AndroidColor), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<AndroidColor>(options, info1);
            // Color is declared non-nullable, so both directions are flagged non-nullable; options
            // that respect nullable annotations then reject a JSON null for color on read and a
            // null Color on write.
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            // Icon follows the same pattern as Color, with its own nested metadata.
            var info2 = new JsonPropertyInfoValues<AndroidIcon>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).Icon,
                Setter = static (obj, value) => ((AndroidOptions)obj).Icon = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Icon",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("Icon", InstanceMemberBindingFlags, null, typeof(AndroidIcon), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<AndroidIcon>(options, info2);
            // Same non-nullable marking as Color, for Icon.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // LaunchApp maps to the JSON name launchApp, not a name built from its type.
            var info3 = new JsonPropertyInfoValues<AndroidLaunch>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).LaunchApp,
                Setter = static (obj, value) => ((AndroidOptions)obj).LaunchApp = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LaunchApp",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("LaunchApp", InstanceMemberBindingFlags, null, typeof(AndroidLaunch), Array.Empty<Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<AndroidLaunch>(options, info3);
            // Same non-nullable marking, for LaunchApp.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // Enum properties are value types, so they get no nullability flags.
            var info4 = new JsonPropertyInfoValues<AndroidPendingIntentFlags>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).PendingIntentFlags,
                Setter = static (obj, value) => ((AndroidOptions)obj).PendingIntentFlags = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PendingIntentFlags",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("PendingIntentFlags", InstanceMemberBindingFlags, null, typeof(AndroidPendingIntentFlags), Array.Empty<Type>(), null),
            };

            // PendingIntentFlags is a [Flags] enum; a combined value such as Immutable |
            // UpdateCurrent reads and writes as the single number 201326592 unless a converter in
            // the options writes it another way.
            properties[4] = JsonMetadataServices.CreatePropertyInfo<AndroidPendingIntentFlags>(options, info4);

            // Priority is signed; JSON -2 reads back as Min.
            var info5 = new JsonPropertyInfoValues<AndroidPriority>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).Priority,
                Setter = static (obj, value) => ((AndroidOptions)obj).Priority = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Priority",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("Priority", InstanceMemberBindingFlags, null, typeof(AndroidPriority), Array.Empty<Type>(), null),
            };

            properties[5] = JsonMetadataServices.CreatePropertyInfo<AndroidPriority>(options, info5);

            // ProgressBar is another non-nullable nested object.
            var info6 = new JsonPropertyInfoValues<AndroidProgressBar>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).ProgressBar,
                Setter = static (obj, value) => ((AndroidOptions)obj).ProgressBar = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProgressBar",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("ProgressBar", InstanceMemberBindingFlags, null, typeof(AndroidProgressBar), Array.Empty<Type>(), null),
            };

            properties[6] = JsonMetadataServices.CreatePropertyInfo<AndroidProgressBar>(options, info6);
            // Same non-nullable marking, for ProgressBar.
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;

            // Style is declared nullable, so unlike Color it keeps the default nullability flags
            // and a JSON null reads back as a null Style.
            var info7 = new JsonPropertyInfoValues<AndroidStyleBase>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).Style,
                Setter = static (obj, value) => ((AndroidOptions)obj).Style = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Style",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("Style", InstanceMemberBindingFlags, null, typeof(AndroidStyleBase), Array.Empty<Type>(), null),
            };

            properties[7] = JsonMetadataServices.CreatePropertyInfo<AndroidStyleBase>(options, info7);

            // VibrationPattern is a nullable long[]; a JSON array such as [0, 250, 250] reads into
            // a three-element array, and null stays null.
            var info8 = new JsonPropertyInfoValues<long[]>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).VibrationPattern,
                Setter = static (obj, value) => ((AndroidOptions)obj).VibrationPattern = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VibrationPattern",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("VibrationPattern", InstanceMemberBindingFlags, null, typeof(long[]), Array.Empty<Type>(), null),
            };

            properties[8] = JsonMetadataServices.CreatePropertyInfo<long[]>(options, info8);

            // VisibilityType is the last entry, index 9, matching the array size of ten.
            var info9 = new JsonPropertyInfoValues<AndroidVisibilityType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidOptions),
                Converter = null,
                Getter = static obj => ((AndroidOptions)obj).VisibilityType,
                Setter = static (obj, value) => ((AndroidOptions)obj).VisibilityType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "VisibilityType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidOptions).GetProperty("VisibilityType", InstanceMemberBindingFlags, null, typeof(AndroidVisibilityType), Array.Empty<Type>(), null),
            };

            properties[9] = JsonMetadataServices.CreatePropertyInfo<AndroidVisibilityType>(options, info9);

            // Handed to the object metadata, which calls PropInit lazily through its
            // PropertyMetadataInitializer.
            return properties;
        }

        /// <summary>
        /// Writes AndroidOptions straight to the writer in declaration order without consulting the
        /// property metadata above. The four enums are always written; reference members are
        /// written only when non-null, matching WhenWritingNull, so a default instance produces
        /// audioAttributeUsage, color, icon, launchApp, pendingIntentFlags, priority, progressBar
        /// and visibilityType but no style or vibrationPattern.
        /// </summary>
        private void AndroidOptionsSerializeHandler(Utf8JsonWriter writer, AndroidOptions? value)
        {
            // A null value becomes a JSON null rather than being skipped; nested calls in this
            // file check for null first, so they never take this branch.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WritePropertyName(PropName_audioAttributeUsage);
            // Enums go through JsonSerializer with the AndroidAudioAttributeUsage metadata, so any
            // converter in the options is honoured; with none, the number is written, e.g. Alarm
            // as 4.
            JsonSerializer.Serialize(writer, ((AndroidOptions)value).AudioAttributeUsage, AndroidAudioAttributeUsage);
            // The getter is read once into a local so the null check and the write see the same
            // value.
            AndroidColor __value_Color = ((AndroidOptions)value).Color;
            if (__value_Color is not null)
            {
                writer.WritePropertyName(PropName_color);
                // Nested objects call their handler directly instead of going back through
                // JsonSerializer, keeping the whole write on this path.
                AndroidColorSerializeHandler(writer, __value_Color);
            }
            AndroidIcon __value_Icon = ((AndroidOptions)value).Icon;
            if (__value_Icon is not null)
            {
                writer.WritePropertyName(PropName_icon);
                AndroidIconSerializeHandler(writer, __value_Icon);
            }
            AndroidLaunch __value_LaunchApp = ((AndroidOptions)value).LaunchApp;
            if (__value_LaunchApp is not null)
            {
                writer.WritePropertyName(PropName_launchApp);
                AndroidLaunchSerializeHandler(writer, __value_LaunchApp);
            }
            writer.WritePropertyName(PropName_pendingIntentFlags);
            JsonSerializer.Serialize(writer, ((AndroidOptions)value).PendingIntentFlags, AndroidPendingIntentFlags);
            writer.WritePropertyName(PropName_priority);
            // Priority is signed, so Min is written as -2 and Max as 2.
            JsonSerializer.Serialize(writer, ((AndroidOptions)value).Priority, AndroidPriority);
            AndroidProgressBar __value_ProgressBar = ((AndroidOptions)value).ProgressBar;
            if (__value_ProgressBar is not null)
            {
                writer.WritePropertyName(PropName_progressBar);
                AndroidProgressBarSerializeHandler(writer, __value_ProgressBar);
            }
            AndroidStyleBase __value_Style = ((AndroidOptions)value).Style;
            if (__value_Style is not null)
            {
                writer.WritePropertyName(PropName_style);
                AndroidStyleBaseSerializeHandler(writer, __value_Style);
            }
            // Only null leaves vibrationPattern out; an empty array is passed to
            // Int64ArraySerializeHandler like any other.
            long[] __value_VibrationPattern = ((AndroidOptions)value).VibrationPattern;
            if (__value_VibrationPattern is not null)
            {
                writer.WritePropertyName(PropName_vibrationPattern);
                Int64ArraySerializeHandler(writer, __value_VibrationPattern);
            }
            writer.WritePropertyName(PropName_visibilityType);
            // visibilityType ends the object; Secret is written as -1.
            JsonSerializer.Serialize(writer, ((AndroidOptions)value).VisibilityType, AndroidVisibilityType);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Fetches AndroidProgressBar metadata once and keeps it in _AndroidProgressBar; the first
        /// read goes through Options.GetTypeInfo, which reaches Create_AndroidProgressBar by way of
        /// the resolver dispatch, and later reads return the stored instance. The cast holds
        /// because that dispatch returns JsonTypeInfo&lt;AndroidProgressBar&gt; for this type.
        /// </summary>
        public JsonTypeInfo<AndroidProgressBar> AndroidProgressBar
        {
            get => _AndroidProgressBar ??= (JsonTypeInfo<AndroidProgressBar>)Options.GetTypeInfo(typeof(AndroidProgressBar));
        }

        /// <summary>
        /// Builds AndroidProgressBar metadata for the given options: when a converter in options
        /// covers the type, its value metadata is used as is; otherwise object metadata is
        /// assembled from the parameterless constructor, the PropInit list and the serialize
        /// handler.
        /// </summary>
        private JsonTypeInfo<AndroidProgressBar> Create_AndroidProgressBar(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AndroidProgressBar>(options, out JsonTypeInfo<AndroidProgressBar> jsonTypeInfo))
            {
                // The parameterized-constructor members are null because instances are created
                // empty and then filled through property setters.
                var objectInfo = new JsonObjectInfoValues<AndroidProgressBar>
                {
                    ObjectCreator = () => new AndroidProgressBar(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AndroidProgressBarPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AndroidProgressBar).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = AndroidProgressBarSerializeHandler,
                };

                // PropertyMetadataInitializer ignores its argument and uses the captured options,
                // so the property list is built for the same options as the object metadata.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AndroidProgressBar>(options, objectInfo);
                // NumberHandling null adds no override for this type, so the options'
                // AllowNamedFloatingPointLiterals setting applies to its numbers.
                jsonTypeInfo.NumberHandling = null;
            }

            // Set on both paths, so the metadata records this context as its source even when a
            // converter from the options supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// A single property, IsIndeterminate, a bool? whose null means unset.
        /// </summary>
        private static JsonPropertyInfo[] AndroidProgressBarPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[1];

            var info0 = new JsonPropertyInfoValues<bool?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidProgressBar),
                Converter = null,
                Getter = static obj => ((AndroidProgressBar)obj).IsIndeterminate,
                Setter = static (obj, value) => ((AndroidProgressBar)obj).IsIndeterminate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsIndeterminate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidProgressBar).GetProperty("IsIndeterminate", InstanceMemberBindingFlags, null, typeof(bool?), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<bool?>(options, info0);

            return properties;
        }

        private void AndroidProgressBarSerializeHandler(Utf8JsonWriter writer, AndroidProgressBar? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // IsIndeterminate is written only when it has a value, so null leaves {} while false
            // writes {"isIndeterminate":false}.
            bool? __value_IsIndeterminate = ((AndroidProgressBar)value).IsIndeterminate;
            if (__value_IsIndeterminate is not null)
            {
                writer.WritePropertyName(PropName_isIndeterminate);
                // The nullable is passed as is with NullableBoolean metadata rather than being
                // unwrapped first.
                JsonSerializer.Serialize(writer, __value_IsIndeterminate, NullableBoolean);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Same once-only lookup and caching as AndroidProgressBar, for the schedule's Android
        /// settings.
        /// </summary>
        public JsonTypeInfo<AndroidScheduleOptions> AndroidScheduleOptions
        {
            get => _AndroidScheduleOptions ??= (JsonTypeInfo<AndroidScheduleOptions>)Options.GetTypeInfo(typeof(AndroidScheduleOptions));
        }

        /// <summary>
        /// Same converter check and object assembly as Create_AndroidProgressBar.
        /// </summary>
        private JsonTypeInfo<AndroidScheduleOptions> Create_AndroidScheduleOptions(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AndroidScheduleOptions>(options, out JsonTypeInfo<AndroidScheduleOptions> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AndroidScheduleOptions>
                {
                    ObjectCreator = () => new AndroidScheduleOptions(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AndroidScheduleOptionsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AndroidScheduleOptions).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = AndroidScheduleOptionsSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AndroidScheduleOptions>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Two enum properties; as value types, neither gets nullability flags.
        /// </summary>
        private static JsonPropertyInfo[] AndroidScheduleOptionsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<AndroidAlarmType>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidScheduleOptions),
                Converter = null,
                Getter = static obj => ((AndroidScheduleOptions)obj).AlarmType,
                Setter = static (obj, value) => ((AndroidScheduleOptions)obj).AlarmType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "AlarmType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidScheduleOptions).GetProperty("AlarmType", InstanceMemberBindingFlags, null, typeof(AndroidAlarmType), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<AndroidAlarmType>(options, info0);

            var info1 = new JsonPropertyInfoValues<AndroidScheduleMode>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AndroidScheduleOptions),
                Converter = null,
                Getter = static obj => ((AndroidScheduleOptions)obj).ScheduleMode,
                Setter = static (obj, value) => ((AndroidScheduleOptions)obj).ScheduleMode = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ScheduleMode",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AndroidScheduleOptions).GetProperty("ScheduleMode", InstanceMemberBindingFlags, null, typeof(AndroidScheduleMode), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<AndroidScheduleMode>(options, info1);

            return properties;
        }

        /// <summary>
        /// Both enums are always written, so a default instance gives
        /// {"alarmType":0,"scheduleMode":0}, RtcWakeup and Default both being 0.
        /// </summary>
        private void AndroidScheduleOptionsSerializeHandler(Utf8JsonWriter writer, AndroidScheduleOptions? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WritePropertyName(PropName_alarmType);
            JsonSerializer.Serialize(writer, ((AndroidScheduleOptions)value).AlarmType, AndroidAlarmType);
            writer.WritePropertyName(PropName_scheduleMode);
            JsonSerializer.Serialize(writer, ((AndroidScheduleOptions)value).ScheduleMode, AndroidScheduleMode);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached like the others; AndroidStyleBase declares no properties.
        /// </summary>
        public JsonTypeInfo<AndroidStyleBase> AndroidStyleBase
        {
            get => _AndroidStyleBase ??= (JsonTypeInfo<AndroidStyleBase>)Options.GetTypeInfo(typeof(AndroidStyleBase));
        }

        private JsonTypeInfo<AndroidStyleBase> Create_AndroidStyleBase(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AndroidStyleBase>(options, out JsonTypeInfo<AndroidStyleBase> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AndroidStyleBase>
                {
                    ObjectCreator = () => new AndroidStyleBase(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AndroidStyleBasePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AndroidStyleBase).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = AndroidStyleBaseSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AndroidStyleBase>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// No properties, so an empty array; members found under style in incoming JSON are skipped
        /// under the default unmapped-member handling, and a bare AndroidStyleBase is created.
        /// </summary>
        private static JsonPropertyInfo[] AndroidStyleBasePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[0];

            return properties;
        }

        /// <summary>
        /// Writes {} for any non-null value, since there are no members to emit.
        /// </summary>
        private void AndroidStyleBaseSerializeHandler(Utf8JsonWriter writer, AndroidStyleBase? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached like the others; the clipping rectangle declares no properties.
        /// </summary>
        public JsonTypeInfo<AppleAttachmentThumbnailClippingRect> AppleAttachmentThumbnailClippingRect
        {
            get => _AppleAttachmentThumbnailClippingRect ??= (JsonTypeInfo<AppleAttachmentThumbnailClippingRect>)Options.GetTypeInfo(typeof(AppleAttachmentThumbnailClippingRect));
        }

        private JsonTypeInfo<AppleAttachmentThumbnailClippingRect> Create_AppleAttachmentThumbnailClippingRect(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AppleAttachmentThumbnailClippingRect>(options, out JsonTypeInfo<AppleAttachmentThumbnailClippingRect> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AppleAttachmentThumbnailClippingRect>
                {
                    ObjectCreator = () => new AppleAttachmentThumbnailClippingRect(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AppleAttachmentThumbnailClippingRectPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AppleAttachmentThumbnailClippingRect).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = AppleAttachmentThumbnailClippingRectSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AppleAttachmentThumbnailClippingRect>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Empty list, so reading thumbnailClippingRect yields a bare instance whatever its JSON
        /// members.
        /// </summary>
        private static JsonPropertyInfo[] AppleAttachmentThumbnailClippingRectPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[0];

            return properties;
        }

        /// <summary>
        /// Writes {} for any non-null value.
        /// </summary>
        private void AppleAttachmentThumbnailClippingRectSerializeHandler(Utf8JsonWriter writer, AppleAttachmentThumbnailClippingRect? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached like the others; AppleGeofenceOptions declares no properties.
        /// </summary>
        public JsonTypeInfo<AppleGeofenceOptions> AppleGeofenceOptions
        {
            get => _AppleGeofenceOptions ??= (JsonTypeInfo<AppleGeofenceOptions>)Options.GetTypeInfo(typeof(AppleGeofenceOptions));
        }

        private JsonTypeInfo<AppleGeofenceOptions> Create_AppleGeofenceOptions(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AppleGeofenceOptions>(options, out JsonTypeInfo<AppleGeofenceOptions> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AppleGeofenceOptions>
                {
                    ObjectCreator = () => new AppleGeofenceOptions(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AppleGeofenceOptionsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AppleGeofenceOptions).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = AppleGeofenceOptionsSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AppleGeofenceOptions>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Empty list, as the class has no members.
        /// </summary>
        private static JsonPropertyInfo[] AppleGeofenceOptionsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[0];

            return properties;
        }

        /// <summary>
        /// Geofence.Apple starts as an empty instance, so a default geofence writes "apple":{}
        /// through this handler.
        /// </summary>
        private void AppleGeofenceOptionsSerializeHandler(Utf8JsonWriter writer, AppleGeofenceOptions? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached like the others, for the Apple settings of a request.
        /// </summary>
        public JsonTypeInfo<AppleOptions> AppleOptions
        {
            get => _AppleOptions ??= (JsonTypeInfo<AppleOptions>)Options.GetTypeInfo(typeof(AppleOptions));
        }

        private JsonTypeInfo<AppleOptions> Create_AppleOptions(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<AppleOptions>(options, out JsonTypeInfo<AppleOptions> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<AppleOptions>
                {
                    ObjectCreator = () => new AppleOptions(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => AppleOptionsPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(AppleOptions).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = AppleOptionsSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<AppleOptions>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Three properties: Priority, a value type; RelevanceScore, a float?; and
        /// ThumbnailClippingRect, a nullable reference; none gets non-nullable flags.
        /// </summary>
        private static JsonPropertyInfo[] AppleOptionsPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<ApplePriority>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AppleOptions),
                Converter = null,
                Getter = static obj => ((AppleOptions)obj).Priority,
                Setter = static (obj, value) => ((AppleOptions)obj).Priority = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Priority",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AppleOptions).GetProperty("Priority", InstanceMemberBindingFlags, null, typeof(ApplePriority), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<ApplePriority>(options, info0);

            // RelevanceScore uses float? metadata, where the options' number handling lets the
            // string "NaN" read as float.NaN.
            var info1 = new JsonPropertyInfoValues<float?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AppleOptions),
                Converter = null,
                Getter = static obj => ((AppleOptions)obj).RelevanceScore,
                Setter = static (obj, value) => ((AppleOptions)obj).RelevanceScore = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RelevanceScore",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AppleOptions).GetProperty("RelevanceScore", InstanceMemberBindingFlags, null, typeof(float?), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<float?>(options, info1);

            // ThumbnailClippingRect reads through the empty-class metadata for
            // AppleAttachmentThumbnailClippingRect.
            var info2 = new JsonPropertyInfoValues<AppleAttachmentThumbnailClippingRect>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(AppleOptions),
                Converter = null,
                Getter = static obj => ((AppleOptions)obj).ThumbnailClippingRect,
                Setter = static (obj, value) => ((AppleOptions)obj).ThumbnailClippingRect = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ThumbnailClippingRect",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(AppleOptions).GetProperty("ThumbnailClippingRect", InstanceMemberBindingFlags, null, typeof(AppleAttachmentThumbnailClippingRect), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<AppleAttachmentThumbnailClippingRect>(options, info2);

            return properties;
        }

        /// <summary>
        /// Priority is always written; RelevanceScore and ThumbnailClippingRect only when set, so a
        /// default AppleOptions writes {"priority":0}, 0 being Passive.
        /// </summary>
        private void AppleOptionsSerializeHandler(Utf8JsonWriter writer, AppleOptions? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WritePropertyName(PropName_priority);
            JsonSerializer.Serialize(writer, ((AppleOptions)value).Priority, ApplePriority);
            float? __value_RelevanceScore = ((AppleOptions)value).RelevanceScore;
            if (__value_RelevanceScore is not null)
            {
                writer.WritePropertyName(PropName_relevanceScore);
                // Goes through NullableSingle so the options' floating-point handling applies; a
                // NaN score is written as the string "NaN".
                JsonSerializer.Serialize(writer, __value_RelevanceScore, NullableSingle);
            }
            AppleAttachmentThumbnailClippingRect __value_ThumbnailClippingRect = ((AppleOptions)value).ThumbnailClippingRect;
            if (__value_ThumbnailClippingRect is not null)
            {
                writer.WritePropertyName(PropName_thumbnailClippingRect);
                AppleAttachmentThumbnailClippingRectSerializeHandler(writer, __value_ThumbnailClippingRect);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached like the others, for a request's image.
        /// </summary>
        public JsonTypeInfo<NotificationImage> NotificationImage
        {
            get => _NotificationImage ??= (JsonTypeInfo<NotificationImage>)Options.GetTypeInfo(typeof(NotificationImage));
        }

        /// <summary>
        /// Properties come from NotificationImagePropInit and writing from
        /// NotificationImageSerializeHandler, in the same pattern as the other Create_ methods.
        /// </summary>
        private JsonTypeInfo<NotificationImage> Create_NotificationImage(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<NotificationImage>(options, out JsonTypeInfo<NotificationImage> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<NotificationImage>
                {
                    ObjectCreator = () => new NotificationImage(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => NotificationImagePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(NotificationImage).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = NotificationImageSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<NotificationImage>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Writes a whole request in the class's declaration order; string members default to empty
        /// strings, which are not null, so a default request writes them as "", e.g.
        /// {"badgeNumber":0,"categoryType":0,"description":"","group":"",... Nested objects are
        /// written by their own handlers.
        /// </summary>
        private void NotificationRequestSerializeHandler(Utf8JsonWriter writer, NotificationRequest? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // int and bool members use the writer's typed methods directly, bypassing metadata,
            // and are never skipped.
            writer.WriteNumber(PropName_badgeNumber, ((NotificationRequest)value).BadgeNumber);
            writer.WritePropertyName(PropName_categoryType);
            // CategoryType goes through metadata like the other enums; as a number, None is 0 and
            // Status is 5.
            JsonSerializer.Serialize(writer, ((NotificationRequest)value).CategoryType, NotificationCategoryType);
            // Strings are skipped only when null; an empty Description still writes
            // "description":"".
            string __value_Description = ((NotificationRequest)value).Description;
            if (__value_Description is not null)
            {
                writer.WriteString(PropName_description, __value_Description);
            }
            string __value_Group = ((NotificationRequest)value).Group;
            if (__value_Group is not null)
            {
                writer.WriteString(PropName_group, __value_Group);
            }
            // A default Image is still written, since only null is skipped and HasValue is not
            // consulted.
            NotificationImage __value_Image = ((NotificationRequest)value).Image;
            if (__value_Image is not null)
            {
                writer.WritePropertyName(PropName_image);
                NotificationImageSerializeHandler(writer, __value_Image);
            }
            AndroidOptions __value_Android = ((NotificationRequest)value).Android;
            if (__value_Android is not null)
            {
                writer.WritePropertyName(PropName_android);
                // Android settings nest fully, down to color, icon and the rest, through
                // AndroidOptionsSerializeHandler.
                AndroidOptionsSerializeHandler(writer, __value_Android);
            }
            AppleOptions __value_Apple = ((NotificationRequest)value).Apple;
            if (__value_Apple is not null)
            {
                writer.WritePropertyName(PropName_apple);
                AppleOptionsSerializeHandler(writer, __value_Apple);
            }
            // notificationId comes after the platform objects because the handler follows
            // declaration order, not alphabetical order.
            writer.WriteNumber(PropName_notificationId, ((NotificationRequest)value).NotificationId);
            string __value_ReturningData = ((NotificationRequest)value).ReturningData;
            if (__value_ReturningData is not null)
            {
                writer.WriteString(PropName_returningData, __value_ReturningData);
            }
            NotificationRequestSchedule __value_Schedule = ((NotificationRequest)value).Schedule;
            if (__value_Schedule is not null)
            {
                writer.WritePropertyName(PropName_schedule);
                // The schedule handler decides for itself which of its members to write.
                NotificationRequestScheduleSerializeHandler(writer, __value_Schedule);
            }
            NotificationRequestGeofence __value_Geofence = ((NotificationRequest)value).Geofence;
            if (__value_Geofence is not null)
            {
                writer.WritePropertyName(PropName_geofence);
                NotificationRequestGeofenceSerializeHandler(writer, __value_Geofence);
            }
            // Silent is always written, false by default.
            writer.WriteBoolean(PropName_silent, ((NotificationRequest)value).Silent);
            string __value_Sound = ((NotificationRequest)value).Sound;
            if (__value_Sound is not null)
            {
                writer.WriteString(PropName_sound, __value_Sound);
            }
            string __value_Subtitle = ((NotificationRequest)value).Subtitle;
            if (__value_Subtitle is not null)
            {
                writer.WriteString(PropName_subtitle, __value_Subtitle);
            }
            string __value_Title = ((NotificationRequest)value).Title;
            if (__value_Title is not null)
            {
                writer.WriteString(PropName_title, __value_Title);
            }

            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached like the others, for a request's geofence.
        /// </summary>
        public JsonTypeInfo<NotificationRequestGeofence> NotificationRequestGeofence
        {
            get => _NotificationRequestGeofence ??= (JsonTypeInfo<NotificationRequestGeofence>)Options.GetTypeInfo(typeof(NotificationRequestGeofence));
        }

        /// <summary>
        /// Same converter check and object assembly as the other Create_ methods.
        /// </summary>
        private JsonTypeInfo<NotificationRequestGeofence> Create_NotificationRequestGeofence(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<NotificationRequestGeofence>(options, out JsonTypeInfo<NotificationRequestGeofence> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<NotificationRequestGeofence>
                {
                    ObjectCreator = () => new NotificationRequestGeofence(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => NotificationRequestGeofencePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(NotificationRequestGeofence).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = NotificationRequestGeofenceSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<NotificationRequestGeofence>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Five properties; Android, Apple and Center are non-nullable references and flagged so
        /// below, while NotifyOn and RadiusInMeters are value types.
        /// </summary>
        private static JsonPropertyInfo[] NotificationRequestGeofencePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[5];

            var info0 = new JsonPropertyInfoValues<AndroidGeofenceOptions>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestGeofence),
                Converter = null,
                Getter = static obj => ((NotificationRequestGeofence)obj).Android,
                Setter = static (obj, value) => ((NotificationRequestGeofence)obj).Android = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Android",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestGeofence).GetProperty("Android", InstanceMemberBindingFlags, null, typeof(AndroidGeofenceOptions), Array.Empty<Type>(), null),
            };

            // Same non-nullable marking as AndroidOptions.Color, for the geofence's Android
            // settings.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<AndroidGeofenceOptions>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<AppleGeofenceOptions>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestGeofence),
                Converter = null,
                Getter = static obj => ((NotificationRequestGeofence)obj).Apple,
                Setter = static (obj, value) => ((NotificationRequestGeofence)obj).Apple = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Apple",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestGeofence).GetProperty("Apple", InstanceMemberBindingFlags, null, typeof(AppleGeofenceOptions), Array.Empty<Type>(), null),
            };

            // Same non-nullable marking, for the geofence's Apple settings.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<AppleGeofenceOptions>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;

            var info2 = new JsonPropertyInfoValues<NotificationRequestGeofence.Position>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestGeofence),
                Converter = null,
                Getter = static obj => ((NotificationRequestGeofence)obj).Center,
                Setter = static (obj, value) => ((NotificationRequestGeofence)obj).Center = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Center",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestGeofence).GetProperty("Center", InstanceMemberBindingFlags, null, typeof(NotificationRequestGeofence.Position), Array.Empty<Type>(), null),
            };

            // Same non-nullable marking, for Center, whose type is the nested Position class.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<NotificationRequestGeofence.Position>(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // NotifyOn is a nested enum: OnEntry is 0 and OnExit is 1.
            var info3 = new JsonPropertyInfoValues<NotificationRequestGeofence.GeofenceNotifyOn>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestGeofence),
                Converter = null,
                Getter = static obj => ((NotificationRequestGeofence)obj).NotifyOn,
                Setter = static (obj, value) => ((NotificationRequestGeofence)obj).NotifyOn = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NotifyOn",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestGeofence).GetProperty("NotifyOn", InstanceMemberBindingFlags, null, typeof(NotificationRequestGeofence.GeofenceNotifyOn), Array.Empty<Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<NotificationRequestGeofence.GeofenceNotifyOn>(options, info3);

            // RadiusInMeters is a double; with the options' number handling, the string "NaN" is
            // also accepted on read.
            var info4 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestGeofence),
                Converter = null,
                Getter = static obj => ((NotificationRequestGeofence)obj).RadiusInMeters,
                Setter = static (obj, value) => ((NotificationRequestGeofence)obj).RadiusInMeters = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RadiusInMeters",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestGeofence).GetProperty("RadiusInMeters", InstanceMemberBindingFlags, null, typeof(double), Array.Empty<Type>(), null),
            };

            properties[4] = JsonMetadataServices.CreatePropertyInfo<double>(options, info4);

            return properties;
        }

        /// <summary>
        /// Writes android, apple, center, notifyOn and radiusInMeters in that order; a default
        /// geofence ends ..."center":{"latitude":0,"longitude":0},"notifyOn":0,"radiusInMeters":0}.
        /// </summary>
        private void NotificationRequestGeofenceSerializeHandler(Utf8JsonWriter writer, NotificationRequestGeofence? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            AndroidGeofenceOptions __value_Android = ((NotificationRequestGeofence)value).Android;
            if (__value_Android is not null)
            {
                writer.WritePropertyName(PropName_android);
                AndroidGeofenceOptionsSerializeHandler(writer, __value_Android);
            }
            AppleGeofenceOptions __value_Apple = ((NotificationRequestGeofence)value).Apple;
            if (__value_Apple is not null)
            {
                writer.WritePropertyName(PropName_apple);
                AppleGeofenceOptionsSerializeHandler(writer, __value_Apple);
            }
            NotificationRequestGeofence.Position __value_Center = ((NotificationRequestGeofence)value).Center;
            if (__value_Center is not null)
            {
                writer.WritePropertyName(PropName_center);
                PositionSerializeHandler(writer, __value_Center);
            }
            writer.WritePropertyName(PropName_notifyOn);
            JsonSerializer.Serialize(writer, ((NotificationRequestGeofence)value).NotifyOn, GeofenceNotifyOn);
            // RadiusInMeters goes straight to WriteNumber rather than through double metadata, so
            // the options' number handling does not take part in writing it.
            writer.WriteNumber(PropName_radiusInMeters, ((NotificationRequestGeofence)value).RadiusInMeters);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached like the others, for a request's schedule.
        /// </summary>
        public JsonTypeInfo<NotificationRequestSchedule> NotificationRequestSchedule
        {
            get => _NotificationRequestSchedule ??= (JsonTypeInfo<NotificationRequestSchedule>)Options.GetTypeInfo(typeof(NotificationRequestSchedule));
        }

        /// <summary>
        /// Same converter check and object assembly as the other Create_ methods.
        /// </summary>
        private JsonTypeInfo<NotificationRequestSchedule> Create_NotificationRequestSchedule(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<NotificationRequestSchedule>(options, out JsonTypeInfo<NotificationRequestSchedule> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<NotificationRequestSchedule>
                {
                    ObjectCreator = () => new NotificationRequestSchedule(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => NotificationRequestSchedulePropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(NotificationRequestSchedule).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = NotificationRequestScheduleSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<NotificationRequestSchedule>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Four properties; only Android is a non-nullable reference and gets the flags, while
        /// NotifyTime and NotifyRepeatInterval are nullable value types.
        /// </summary>
        private static JsonPropertyInfo[] NotificationRequestSchedulePropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[4];

            var info0 = new JsonPropertyInfoValues<AndroidScheduleOptions>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestSchedule),
                Converter = null,
                Getter = static obj => ((NotificationRequestSchedule)obj).Android,
                Setter = static (obj, value) => ((NotificationRequestSchedule)obj).Android = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Android",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestSchedule).GetProperty("Android", InstanceMemberBindingFlags, null, typeof(AndroidScheduleOptions), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<AndroidScheduleOptions>(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // NotifyTime is a DateTimeOffset?; its offset is kept, so a time read with +02:00 is
            // written back with +02:00.
            var info1 = new JsonPropertyInfoValues<DateTimeOffset?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestSchedule),
                Converter = null,
                Getter = static obj => ((NotificationRequestSchedule)obj).NotifyTime,
                Setter = static (obj, value) => ((NotificationRequestSchedule)obj).NotifyTime = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NotifyTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestSchedule).GetProperty("NotifyTime", InstanceMemberBindingFlags, null, typeof(DateTimeOffset?), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<DateTimeOffset?>(options, info1);

            // NotifyRepeatInterval uses the library's TimeSpan text form
            // [-][d.]hh:mm:ss[.fffffff], e.g. 90 minutes as "01:30:00" and one day as
            // "1.00:00:00".
            var info2 = new JsonPropertyInfoValues<TimeSpan?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestSchedule),
                Converter = null,
                Getter = static obj => ((NotificationRequestSchedule)obj).NotifyRepeatInterval,
                Setter = static (obj, value) => ((NotificationRequestSchedule)obj).NotifyRepeatInterval = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NotifyRepeatInterval",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestSchedule).GetProperty("NotifyRepeatInterval", InstanceMemberBindingFlags, null, typeof(TimeSpan?), Array.Empty<Type>(), null),
            };

            properties[2] = JsonMetadataServices.CreatePropertyInfo<TimeSpan?>(options, info2);

            // RepeatType is a value type and always has a value, No by default.
            var info3 = new JsonPropertyInfoValues<NotificationRepeat>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestSchedule),
                Converter = null,
                Getter = static obj => ((NotificationRequestSchedule)obj).RepeatType,
                Setter = static (obj, value) => ((NotificationRequestSchedule)obj).RepeatType = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "RepeatType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestSchedule).GetProperty("RepeatType", InstanceMemberBindingFlags, null, typeof(NotificationRepeat), Array.Empty<Type>(), null),
            };

            properties[3] = JsonMetadataServices.CreatePropertyInfo<NotificationRepeat>(options, info3);

            return properties;
        }

        /// <summary>
        /// android is written first, notifyTime and notifyRepeatInterval only when set, and
        /// repeatType always; a schedule with no time therefore has no notifyTime key, and reading
        /// it back leaves NotifyTime null.
        /// </summary>
        private void NotificationRequestScheduleSerializeHandler(Utf8JsonWriter writer, NotificationRequestSchedule? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            AndroidScheduleOptions __value_Android = ((NotificationRequestSchedule)value).Android;
            if (__value_Android is not null)
            {
                writer.WritePropertyName(PropName_android);
                AndroidScheduleOptionsSerializeHandler(writer, __value_Android);
            }
            DateTimeOffset? __value_NotifyTime = ((NotificationRequestSchedule)value).NotifyTime;
            if (__value_NotifyTime is not null)
            {
                writer.WritePropertyName(PropName_notifyTime);
                JsonSerializer.Serialize(writer, __value_NotifyTime, NullableDateTimeOffset);
            }
            TimeSpan? __value_NotifyRepeatInterval = ((NotificationRequestSchedule)value).NotifyRepeatInterval;
            if (__value_NotifyRepeatInterval is not null)
            {
                writer.WritePropertyName(PropName_notifyRepeatInterval);
                JsonSerializer.Serialize(writer, __value_NotifyRepeatInterval, NullableTimeSpan);
            }
            writer.WritePropertyName(PropName_repeatType);
            // As numbers, No is 0 and TimeInterval is 3.
            JsonSerializer.Serialize(writer, ((NotificationRequestSchedule)value).RepeatType, NotificationRepeat);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached like the others, for a geofence's center.
        /// </summary>
        public JsonTypeInfo<NotificationRequestGeofence.Position> Position
        {
            get => _Position ??= (JsonTypeInfo<NotificationRequestGeofence.Position>)Options.GetTypeInfo(typeof(NotificationRequestGeofence.Position));
        }

        /// <summary>
        /// Same converter check and object assembly as the other Create_ methods.
        /// </summary>
        private JsonTypeInfo<NotificationRequestGeofence.Position> Create_Position(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<NotificationRequestGeofence.Position>(options, out JsonTypeInfo<NotificationRequestGeofence.Position> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<NotificationRequestGeofence.Position>
                {
                    ObjectCreator = () => new NotificationRequestGeofence.Position(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PositionPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(NotificationRequestGeofence.Position).GetConstructor(InstanceMemberBindingFlags, binder: null, Array.Empty<Type>(), modifiers: null),
                    SerializeHandler = PositionSerializeHandler,
                };

                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<NotificationRequestGeofence.Position>(options, objectInfo);
                jsonTypeInfo.NumberHandling = null;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Latitude and Longitude are plain doubles with no range checks; any number, including
        /// values past ±90 or ±180, reads and writes unchanged.
        /// </summary>
        private static JsonPropertyInfo[] PositionPropInit(JsonSerializerOptions options)
        {
            var properties = new JsonPropertyInfo[2];

            var info0 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestGeofence.Position),
                Converter = null,
                Getter = static obj => ((NotificationRequestGeofence.Position)obj).Latitude,
                Setter = static (obj, value) => ((NotificationRequestGeofence.Position)obj).Latitude = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Latitude",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestGeofence.Position).GetProperty("Latitude", InstanceMemberBindingFlags, null, typeof(double), Array.Empty<Type>(), null),
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo<double>(options, info0);

            var info1 = new JsonPropertyInfoValues<double>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(NotificationRequestGeofence.Position),
                Converter = null,
                Getter = static obj => ((NotificationRequestGeofence.Position)obj).Longitude,
                Setter = static (obj, value) => ((NotificationRequestGeofence.Position)obj).Longitude = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Longitude",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(NotificationRequestGeofence.Position).GetProperty("Longitude", InstanceMemberBindingFlags, null, typeof(double), Array.Empty<Type>(), null),
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo<double>(options, info1);

            return properties;
        }

        /// <summary>
        /// Both coordinates are always written with WriteNumber, so (0, 0) still appears as
        /// {"latitude":0,"longitude":0}.
        /// </summary>
        private void PositionSerializeHandler(Utf8JsonWriter writer, NotificationRequestGeofence.Position? value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            writer.WriteNumber(PropName_latitude, ((NotificationRequestGeofence.Position)value).Latitude);
            writer.WriteNumber(PropName_longitude, ((NotificationRequestGeofence.Position)value).Longitude);

            writer.WriteEndObject();
        }
    }
}
