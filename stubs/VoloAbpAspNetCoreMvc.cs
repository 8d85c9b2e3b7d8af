// Stand-in for ABP's Volo.Abp.AspNetCore.Mvc.UI packages: the page and view component bases, the
// [Widget] attribute and the form attributes the view models carry.
using System;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.RazorPages;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;

namespace Volo.Abp.AspNetCore.Mvc
{
    public abstract class AbpViewComponent : ViewComponent
    {
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.RazorPages
{
    public abstract class AbpPageModel : PageModel
    {
        public IAbpLazyServiceProvider LazyServiceProvider =>
            HttpContext.RequestServices.GetRequiredService<IAbpLazyServiceProvider>();

        protected IObjectMapper ObjectMapper => LazyServiceProvider.LazyGetRequiredService<IObjectMapper>();

        protected NoContentResult NoContent() => new();
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Widgets
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WidgetAttribute : Attribute
    {
        public string[] ScriptFiles { get; set; }
        public string[] StyleFiles { get; set; }
        public bool AutoInitialize { get; set; }
    }
}

namespace Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form
{
    public enum AbpFormControlSize
    {
        Small
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class FormControlSizeAttribute : Attribute
    {
        public FormControlSizeAttribute(AbpFormControlSize size)
        {
        }
    }

    /// <summary>
    /// Names the page model property that holds the choices; the views name it in asp-items.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class SelectItemsAttribute : Attribute
    {
        public SelectItemsAttribute(string itemsListPropertyName)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class TextAreaAttribute : Attribute
    {
        public int Rows { get; set; }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public class ReadOnlyInputAttribute : Attribute
    {
    }
}
