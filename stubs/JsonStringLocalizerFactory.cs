// Stand-in for ABP's Volo.Abp.Localization package: texts come from the embedded en.json files
// ({"texts": {...}}) of the resource's assembly; an unknown key shows as itself.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using Microsoft.Extensions.Localization;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Localization;

[ExposeServices(typeof(IStringLocalizerFactory))]
public class JsonStringLocalizerFactory : IStringLocalizerFactory, ISingletonDependency
{
    private readonly ConcurrentDictionary<Assembly, JsonStringLocalizer> _localizers = new();

    public IStringLocalizer Create(Type resourceSource) => _localizers.GetOrAdd(resourceSource.Assembly, Load);

    public IStringLocalizer Create(string baseName, string location) => _localizers.GetOrAdd(Assembly.Load(location), Load);

    private static JsonStringLocalizer Load(Assembly assembly)
    {
        var texts = new Dictionary<string, string>();
        // Only en.json texts are read, whatever the current UI culture, unlike ABP, which picks
        // texts by culture.
        foreach (var name in assembly.GetManifestResourceNames().Where(n => n.EndsWith(".en.json")))
        {
            using var document = JsonDocument.Parse(assembly.GetManifestResourceStream(name));
            foreach (var text in document.RootElement.GetProperty("texts").EnumerateObject())
            {
                texts[text.Name] = text.Value.GetString();
            }
        }

        return new JsonStringLocalizer(texts);
    }
}

public class JsonStringLocalizer : IStringLocalizer
{
    private readonly Dictionary<string, string> _texts;

    public JsonStringLocalizer(Dictionary<string, string> texts)
    {
        _texts = texts;
    }

    public LocalizedString this[string name] =>
        new(name, _texts.GetValueOrDefault(name, name), !_texts.ContainsKey(name));

    public LocalizedString this[string name, params object[] arguments] =>
        new(name, string.Format(this[name].Value, arguments), !_texts.ContainsKey(name));

    /// <summary>
    /// includeParentCultures is ignored here, unlike ABP, which adds base-culture texts when it is
    /// true.
    /// </summary>
    public IEnumerable<LocalizedString> GetAllStrings(bool includeParentCultures) =>
        _texts.Keys.Select(key => this[key]);
}
