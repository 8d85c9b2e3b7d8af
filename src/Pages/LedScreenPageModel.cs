using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.LedScreen.Web.Pages
{
    /// <summary>
    /// The base of the module's pages.
    /// </summary>
    public abstract class LedScreenPageModel : AbpPageModel
    {
    }
}
