// Stand-in for ABP's Volo.Abp.Data package: objects that keep extra values by name.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.Json;

namespace Volo.Abp.Data;

public interface IHasExtraProperties
{
    ExtraPropertyDictionary ExtraProperties { get; }
}

public class ExtraPropertyDictionary : Dictionary<string, object>
{
}

public static class HasExtraPropertiesExtensions
{
    /// <summary>
    /// A missing key gives the default; a string, a number or a JsonElement (after JSON or the
    /// database) is converted to T.
    /// </summary>
    public static T GetProperty<T>(this IHasExtraProperties source, string name, T defaultValue = default)
    {
        if (!source.ExtraProperties.TryGetValue(name, out var value) || value == null)
        {
            return defaultValue;
        }

        if (value is JsonElement json)
        {
            if (json.ValueKind == JsonValueKind.Null)
            {
                return defaultValue;
            }

            value = json.ValueKind == JsonValueKind.String ? json.GetString() : json.GetRawText();
        }

        if (value is T typed)
        {
            return typed;
        }

        var type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
        return (T)(type.IsEnum
            ? Enum.Parse(type, value.ToString())
            : Convert.ChangeType(value, type, CultureInfo.InvariantCulture));
    }

    public static TSource SetProperty<TSource>(this TSource source, string name, object value)
        where TSource : IHasExtraProperties
    {
        source.ExtraProperties[name] = value;
        return source;
    }
}
