/*
 * Supplies System.Text.Json metadata and a direct writer for the notification image, repeat and
 * request models, so they can be serialized without reflection over their members.
 * NotificationImagePropInit describes the four image properties for the general serializer, while
 * NotificationImageSerializeHandler writes an image straight to a Utf8JsonWriter. The
 * NotificationRepeat and NotificationRequest properties fetch their metadata through
 * Options.GetTypeInfo and cache it on first read, and the Create_ methods build that metadata.
 * Every Create_ method stamps its result with this context as OriginatingResolver, whichever
 * branch produced it.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Plugin.LocalNotification.Json
{
    internal partial class NotificationJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the property list for NotificationImage in declaration order: Binary, FilePath,
        /// HasValue, ResourceName. Each entry pairs a typed getter and setter with the CLR property
        /// name, so values are read and assigned without reflection.
        /// </summary>
        private static JsonPropertyInfo[] NotificationImagePropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties =
            [
                JsonMetadataServices.CreatePropertyInfo<global::System.Byte[]?>(
                    options,
                    new JsonPropertyInfoValues<global::System.Byte[]?>
                    {
                        // None of these entries sets a custom converter, ignore condition or
                        // number handling, so the options passed in decide how each value is
                        // converted.
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(Plugin.LocalNotification.Core.Models.NotificationImage),
                        Converter = null,
                        Getter = static obj => ((Plugin.LocalNotification.Core.Models.NotificationImage)obj).Binary,
                        Setter = static (obj, value) => ((Plugin.LocalNotification.Core.Models.NotificationImage)obj).Binary = value,
                        IgnoreCondition = default,
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default,
                        PropertyName = "Binary",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(Plugin.LocalNotification.Core.Models.NotificationImage).GetProperty("Binary", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Byte[]), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo<string?>(
                    options,
                    new JsonPropertyInfoValues<string?>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(Plugin.LocalNotification.Core.Models.NotificationImage),
                        Converter = null,
                        Getter = static obj => ((Plugin.LocalNotification.Core.Models.NotificationImage)obj).FilePath,
                        Setter = static (obj, value) => ((Plugin.LocalNotification.Core.Models.NotificationImage)obj).FilePath = value,
                        IgnoreCondition = default,
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default,
                        PropertyName = "FilePath",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(Plugin.LocalNotification.Core.Models.NotificationImage).GetProperty("FilePath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo<bool>(
                    options,
                    new JsonPropertyInfoValues<bool>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(Plugin.LocalNotification.Core.Models.NotificationImage),
                        Converter = null,
                        Getter = static obj => ((Plugin.LocalNotification.Core.Models.NotificationImage)obj).HasValue,
                        Setter = null,
                        IgnoreCondition = default,
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default,
                        PropertyName = "HasValue",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(Plugin.LocalNotification.Core.Models.NotificationImage).GetProperty("HasValue", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
                    }),
                JsonMetadataServices.CreatePropertyInfo<string?>(
                    options,
                    new JsonPropertyInfoValues<string?>
                    {
                        IsProperty = true,
                        IsPublic = true,
                        IsVirtual = false,
                        DeclaringType = typeof(Plugin.LocalNotification.Core.Models.NotificationImage),
                        Converter = null,
                        Getter = static obj => ((Plugin.LocalNotification.Core.Models.NotificationImage)obj).ResourceName,
                        Setter = static (obj, value) => ((Plugin.LocalNotification.Core.Models.NotificationImage)obj).ResourceName = value,
                        IgnoreCondition = default,
                        HasJsonInclude = false,
                        IsExtensionData = false,
                        NumberHandling = default,
                        PropertyName = "ResourceName",
                        JsonPropertyName = null,
                        AttributeProviderFactory = static () => typeof(Plugin.LocalNotification.Core.Models.NotificationImage).GetProperty("ResourceName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
                    }),
            ];
            return properties;
        }

        /// <summary>
        /// Writes one image directly, skipping the per-property metadata path, and uses the
        /// PropName_ fields as the JSON keys.
        /// </summary>
        private void NotificationImageSerializeHandler(Utf8JsonWriter writer, Plugin.LocalNotification.Core.Models.NotificationImage value)
        {
            // A null image becomes a JSON null literal rather than an empty object, and nothing
            // else is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();

            // Each reference-typed property is read once into a local and its key is written only
            // when the value is non-null. An image with only FilePath "a.png" set therefore
            // produces just the file path key and the hasValue key.
            var __value_Binary = value.Binary;
            if (__value_Binary != null)
            {
                // The byte array is emitted as a Base64 string, so bytes {1,2,3} appear as "AQID".
                writer.WriteBase64String(PropName_binary, __value_Binary);
            }

            var __value_FilePath = value.FilePath;
            if (__value_FilePath != null)
            {
                writer.WriteString(PropName_filePath, __value_FilePath);
            }

            // HasValue is a non-nullable bool and is written every time, unlike the other three
            // properties.
            writer.WriteBoolean(PropName_hasValue, value.HasValue);

            var __value_ResourceName = value.ResourceName;
            if (__value_ResourceName != null)
            {
                writer.WriteString(PropName_resourceName, __value_ResourceName);
            }

            // Closes the object opened above; every non-null path reaches this line, so the writer
            // is left balanced.
            writer.WriteEndObject();
        }

        public JsonTypeInfo<global::Plugin.LocalNotification.Core.Models.NotificationRepeat> NotificationRepeat
        {
            // On first read, this asks Options for the metadata and stores the cast result in
            // _NotificationRepeat. Later reads reuse the stored instance for as long as the field
            // stays non-null.
            get => _NotificationRepeat ??= (JsonTypeInfo<global::Plugin.LocalNotification.Core.Models.NotificationRepeat>)Options.GetTypeInfo(typeof(global::Plugin.LocalNotification.Core.Models.NotificationRepeat));
        }

        /// <summary>
        /// NotificationRepeat is treated as a single value, not an object with properties, and is
        /// read and written through an enum converter.
        /// </summary>
        private JsonTypeInfo<global::Plugin.LocalNotification.Core.Models.NotificationRepeat> Create_NotificationRepeat(JsonSerializerOptions options)
        {
            // If TryGetTypeInfoForRuntimeCustomConverter returns true, its metadata is used
            // unchanged. Otherwise, enum metadata is built from the converter that
            // JsonMetadataServices supplies for these options.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Plugin.LocalNotification.Core.Models.NotificationRepeat>(options, out JsonTypeInfo<global::Plugin.LocalNotification.Core.Models.NotificationRepeat> jsonTypeInfo))
            {
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Plugin.LocalNotification.Core.Models.NotificationRepeat>(options, JsonMetadataServices.GetEnumConverter<global::Plugin.LocalNotification.Core.Models.NotificationRepeat>(options));
            }
            // This assignment runs after both branches, so metadata from a custom converter is
            // also tied to this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        public JsonTypeInfo<global::Plugin.LocalNotification.Core.Models.NotificationRequest> NotificationRequest
        {
            // This uses the same lazy caching as NotificationRepeat, stored in
            // _NotificationRequest.
            get => _NotificationRequest ??= (JsonTypeInfo<global::Plugin.LocalNotification.Core.Models.NotificationRequest>)Options.GetTypeInfo(typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest));
        }

        /// <summary>
        /// This builds object metadata for NotificationRequest unless a runtime custom converter is
        /// found first. The object is created through its parameterless constructor and serialized
        /// by NotificationRequestSerializeHandler.
        /// </summary>
        private JsonTypeInfo<global::Plugin.LocalNotification.Core.Models.NotificationRequest> Create_NotificationRequest(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Plugin.LocalNotification.Core.Models.NotificationRequest>(options, out JsonTypeInfo<global::Plugin.LocalNotification.Core.Models.NotificationRequest> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Plugin.LocalNotification.Core.Models.NotificationRequest>
                {
                    // A static lambda creates instances during deserialization, and no
                    // parameterized constructor is registered.
                    ObjectCreator = static () => new global::Plugin.LocalNotification.Core.Models.NotificationRequest(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => NotificationRequestPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(Plugin.LocalNotification.Core.Models.NotificationRequest).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = NotificationRequestSerializeHandler
                };

                // The object info is combined with the options here. The type-level NumberHandling
                // is then reset to default, which only affects this branch.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Plugin.LocalNotification.Core.Models.NotificationRequest>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }
            // The metadata is marked as coming from this context on both paths before it is
            // returned and cached by the NotificationRequest property.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
