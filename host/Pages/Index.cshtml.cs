using System.Collections.Generic;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Volo.Abp.Data;
using Zalvotia.Ics.Dashboard.WidgetComponents;

namespace Zalvotia.Ics.LedScreen.Host.Pages;

/// <summary>
/// Stands in for the dashboard: shows each registered widget with the settings given in the query;
/// an empty setting is left out, so the widget's default applies.
/// </summary>
public class IndexModel : PageModel, IHasExtraProperties
{
    public IEnumerable<IDashboardWidgetComponent> Widgets { get; }
    public ExtraPropertyDictionary ExtraProperties { get; } = new();

    public IndexModel(IEnumerable<IDashboardWidgetComponent> widgets)
    {
        Widgets = widgets;
    }

    public void OnGet()
    {
        foreach (var (name, value) in Request.Query)
        {
            if (!string.IsNullOrEmpty(value))
            {
                ExtraProperties[name] = value.ToString();
            }
        }
    }
}
