/*
 * Describes a dashboard widget that wraps the LED screen client-list view component. It declares
 * the widget's three settings with their default values, and later turns a widget's stored extra
 * properties into the typed arguments that the view component is invoked with.
 */
using System;
using Zalvotia.Ics.Dashboard.WidgetComponents;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;
using Zalvotia.Ics.LedScreen.Localization;
using Volo.Abp.Data;

namespace Zalvotia.Ics.LedScreen.Web.Components.LedScreen.LedScreenClientListHomeWidget;

public class LedScreenClientListHomeWidgetDashboardWidgetComponent : AbstractDashboardWidgetComponent<
    LedScreenResource, LedScreenClientListHomeWidgetViewComponent>
{
    public LedScreenClientListHomeWidgetDashboardWidgetComponent(IServiceProvider serviceProvider) : base(
        serviceProvider)
    {
        DisplayName = L["LedScreenClientListHomeWidget"];
        // Defaults are stored as strings, so the int constants go through ToString here, and
        // BuildComponentParamsObject reads them back as numbers.
        ParamItems = [
            new DashboardWidgetComponentParamItemDto("height", LedScreenClientListHomeWidgetViewComponent.DefaultHeight),
            new DashboardWidgetComponentParamItemDto("pageSize", LedScreenClientListHomeWidgetViewComponent.DefaultPageSize.ToString()),
            new DashboardWidgetComponentParamItemDto("interval", LedScreenClientListHomeWidgetViewComponent.DefaultInterval.ToString())
        ];
    }

    public override object BuildComponentParamsObject(IHasExtraProperties data)
    {
        string height = data.GetProperty("height", LedScreenClientListHomeWidgetViewComponent.DefaultHeight);
        // When no pageSize property is stored, the constant default of 5 is returned; interval
        // falls back to 5000 the same way.
        int pageSize = data.GetProperty("pageSize", LedScreenClientListHomeWidgetViewComponent.DefaultPageSize);
        int interval = data.GetProperty("interval", LedScreenClientListHomeWidgetViewComponent.DefaultInterval);
        return new
        {
            height,
            pageSize,
            interval
        };
    }
}
