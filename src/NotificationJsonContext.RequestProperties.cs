using System.Collections.Generic;
using System.Text.Json.Serialization;
namespace Plugin.LocalNotification.Json
{
    // Root serializable types to generate metadata for, including:
    [JsonSerializable(typeof(Core.Models.NotificationRequest))]
    [JsonSerializable(typeof(List<Core.Models.NotificationRequest>))]
    [JsonSerializable(typeof(Core.Models.NotificationImage))]
    [JsonSerializable(typeof(Core.Models.NotificationRequestGeofence))]
    [JsonSerializable(typeof(Core.Models.NotificationRequestGeofence.Position))]
    internal partial class NotificationJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property list that the serializer uses to read and write a
        /// NotificationRequest under the given options. Each call creates new JsonPropertyInfo
        /// objects tied to that options instance, so they cannot be shared with another options
        /// instance.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] NotificationRequestPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The size must equal the number of slots filled below. A slot left null would make
            // the property list unusable, and an index past 14 would throw. Slot order is the
            // order the properties are written to JSON, so moving a block reorders the output.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[15];

            // Converter, IgnoreCondition and NumberHandling left null mean the options decide. A
            // DefaultIgnoreCondition on the options can therefore drop a zero BadgeNumber from the
            // output.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // Getter and Setter cast the boxed object straight to NotificationRequest, so any
                // other object passed in throws InvalidCastException. The lambdas are static so
                // they capture nothing and no closure is allocated.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).BadgeNumber,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).BadgeNumber = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "BadgeNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("BadgeNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // With JsonPropertyName null, the JSON key is PropertyName after the options' naming
            // policy. With a camel-case policy "BadgeNumber" is written as "badgeNumber". Renaming
            // the C# property changes the key, and JSON stored under the old key is then skipped
            // on read.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // No converter is set, so unless the options add a string enum converter, CategoryType
            // is written as its underlying number. Reordering or renumbering the enum members
            // changes what previously stored numbers read back as.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Plugin.LocalNotification.Core.Models.NotificationCategoryType>
            {
                // AttributeProviderFactory looks the property up by name, return type and an empty
                // index list. It includes non-public members. If the property is renamed or
                // retyped without updating this string and type, the lookup returns null and no
                // attributes are found for it.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).CategoryType,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).CategoryType = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CategoryType",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("CategoryType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Plugin.LocalNotification.Core.Models.NotificationCategoryType), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 1 must stay the CategoryType entry for the order of keys in the output to stay
            // as it is.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Plugin.LocalNotification.Core.Models.NotificationCategoryType>(options, info1);

            // Description is a reference type, so unlike the int, enum and bool entries it gets
            // nullability flags after creation.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Description,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Description = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // A JSON null for Description is accepted on read only while the options do not
            // enforce nullable annotations.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // IsGetNullable false declares the getter as never returning null. When the options
            // respect nullable annotations, serializing a request whose Description is null throws
            // instead of writing null.
            properties[2].IsGetNullable = false;
            // IsSetNullable false works the same way on read. With nullable annotations respected,
            // a JSON null for Description throws rather than being assigned. Without that option
            // both flags have no effect.
            properties[2].IsSetNullable = false;

            // Group follows the same string rules as Description: the key comes from the naming
            // policy, and null is rejected only under enforced nullable annotations.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Group,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Group = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Group",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Group", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            // Keep both flags paired with the declared non-nullable string. Dropping them lets
            // null through even when annotations are enforced.
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;

            // NotificationImage is also listed as a root type above, so it has its own metadata in
            // this context. The Image value is read and written as a nested JSON object.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Plugin.LocalNotification.Core.Models.NotificationImage>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Image,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Image = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Image",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Image", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Plugin.LocalNotification.Core.Models.NotificationImage), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Plugin.LocalNotification.Core.Models.NotificationImage>(options, info4);
            // A null Image is written as JSON null unless the options ignore nulls or enforce
            // annotations. In the second case this flag makes the write throw.
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // AndroidOptions and AppleOptions are reached only through these properties, not
            // through the root list. Their metadata must still be resolvable from the same
            // options, or serializing a request fails when it reaches them.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Plugin.LocalNotification.Core.Models.AndroidOption.AndroidOptions>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Android,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Android = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Android",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Android", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Plugin.LocalNotification.Core.Models.AndroidOption.AndroidOptions), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Plugin.LocalNotification.Core.Models.AndroidOption.AndroidOptions>(options, info5);
            // The same non-null rule applies to Android as to the other object-valued properties.
            properties[5].IsGetNullable = false;
            properties[5].IsSetNullable = false;

            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Plugin.LocalNotification.Core.Models.AppleOption.AppleOptions>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Apple,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Apple = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Apple",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Apple", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Plugin.LocalNotification.Core.Models.AppleOption.AppleOptions), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Apple sits in slot 6, after Android, so platform options appear in this order in the
            // output.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Plugin.LocalNotification.Core.Models.AppleOption.AppleOptions>(options, info6);
            properties[6].IsGetNullable = false;
            properties[6].IsSetNullable = false;

            // NotificationId is an int. On read a JSON number outside the int range, or with a
            // fraction, throws JsonException rather than being truncated. A quoted number is
            // accepted only if the options' number handling allows strings.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).NotificationId,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).NotificationId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "NotificationId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("NotificationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Value-type slots, such as 0, 7 and 11, take no nullability flags because they can
            // never hold null.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info7);

            // ReturningData is carried through the JSON as a plain string. Any structure inside it
            // is not parsed here and stays escaped text.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).ReturningData,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).ReturningData = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReturningData",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("ReturningData", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Flags follow below because the property is a non-nullable string.
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info8);
            properties[8].IsGetNullable = false;
            properties[8].IsSetNullable = false;

            // The Schedule object is serialized with whatever metadata the options resolve for
            // NotificationRequestSchedule. Changing that type's shape changes this property's
            // nested JSON as well.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Plugin.LocalNotification.Core.Models.NotificationRequestSchedule>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Schedule,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Schedule = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Schedule",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Schedule", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequestSchedule), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Slot 9 holds Schedule and slot 10 holds Geofence. Swapping the two blocks changes
            // only output order, not how either is read.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Plugin.LocalNotification.Core.Models.NotificationRequestSchedule>(options, info9);
            properties[9].IsGetNullable = false;
            properties[9].IsSetNullable = false;

            // NotificationRequestGeofence and its nested Position are listed as root types, so
            // geofence data can also be serialized on its own with the same shape it has here.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Plugin.LocalNotification.Core.Models.NotificationRequestGeofence>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Geofence,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Geofence = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Geofence",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Geofence", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequestGeofence), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Plugin.LocalNotification.Core.Models.NotificationRequestGeofence>(options, info10);
            properties[10].IsGetNullable = false;
            properties[10].IsSetNullable = false;

            // A bool accepts only JSON true or false on read. Strings and numbers throw.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Silent,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Silent = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Silent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Silent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };
            // A false Silent value is still written unless the options' ignore condition skips
            // default values.
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info11);

            // Sound, Subtitle and Title are the last three slots and all use the non-nullable
            // string rules.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Sound,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Sound = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Sound",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Sound", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            // Under enforced nullable annotations a null Sound blocks both writing and reading the
            // whole request, not just this property.
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info12);
            properties[12].IsGetNullable = false;
            properties[12].IsSetNullable = false;

            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Subtitle,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Subtitle = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Subtitle",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Subtitle", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info13);
            properties[13].IsGetNullable = false;
            properties[13].IsSetNullable = false;

            // Title is the final slot, index 14, matching the array size of 15. Adding a property
            // means growing the array and appending a new slot.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest),
                Converter = null,
                Getter = static obj => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Title,
                Setter = static (obj, value) => ((global::Plugin.LocalNotification.Core.Models.NotificationRequest)obj).Title = value,
                IgnoreCondition = null,
                HasJsonInclude = false,

                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Plugin.LocalNotification.Core.Models.NotificationRequest).GetProperty("Title", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info14);
            properties[14].IsGetNullable = false;
            properties[14].IsSetNullable = false;

            // The caller receives the array as the complete property set. Properties of
            // NotificationRequest not listed here are never read or written.
            return properties;
        }
    }
}
