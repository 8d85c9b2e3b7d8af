/*
 * Shared base of the module's Razor pages, adding nothing to AbpPageModel.
 */
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;

namespace Zalvotia.Ics.LedScreen.Web.Pages
{
    public abstract class LedScreenPageModel : AbpPageModel
    {
    }
}
