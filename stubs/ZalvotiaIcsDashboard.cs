// Stand-in for the product's Dashboard module: the widget component base, found by the dashboard
// as IDashboardWidgetComponent, and its parameter item DTO.
using System;
using System.Collections.Generic;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Volo.Abp.Data;
using Volo.Abp.DependencyInjection;
using Zalvotia.Ics.Dashboard.WidgetComponents.Dtos;

namespace Zalvotia.Ics.Dashboard.WidgetComponents
{
    public interface IDashboardWidgetComponent
    {
        string DisplayName { get; }
        List<DashboardWidgetComponentParamItemDto> ParamItems { get; }
        Type ViewComponentType { get; }

        /// <summary>
        /// Builds the arguments the view component is invoked with from the saved settings.
        /// </summary>
        object BuildComponentParamsObject(IHasExtraProperties data);
    }

    public abstract class AbstractDashboardWidgetComponent<TResource, TViewComponent> : IDashboardWidgetComponent,
        ITransientDependency
    {
        public string DisplayName { get; protected set; }
        public List<DashboardWidgetComponentParamItemDto> ParamItems { get; protected set; } = new();
        public Type ViewComponentType => typeof(TViewComponent);
        protected IStringLocalizer<TResource> L { get; }

        protected AbstractDashboardWidgetComponent(IServiceProvider serviceProvider)
        {
            L = serviceProvider.GetRequiredService<IStringLocalizer<TResource>>();
        }

        public abstract object BuildComponentParamsObject(IHasExtraProperties data);
    }
}

namespace Zalvotia.Ics.Dashboard.WidgetComponents.Dtos
{
    public class DashboardWidgetComponentParamItemDto
    {
        public string Name { get; set; }
        public string DefaultValue { get; set; }

        public DashboardWidgetComponentParamItemDto(string name, string defaultValue)
        {
            Name = name;
            DefaultValue = defaultValue;
        }
    }
}
