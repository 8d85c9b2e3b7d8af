/*
 * Page model of the LED screen client list page. It loads no data itself and only supplies the
 * filter type, whose attributes shape the small filter form.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.LedScreen.Infos;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.LedScreen.Enums;
using Zalvotia.Ics.LedScreen.Clients;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClient
{
    public class IndexModel : LedScreenPageModel
    {

        /// <summary>
        /// This property has no BindProperty attribute, so request values are never bound into it
        /// here.
        /// </summary>
        public LedScreenClientFilterInput LedScreenClientFilter { get; set; }

        public virtual async Task OnGetAsync()
        {
            // Completes at once, because GET needs no data for this page.
            await Task.CompletedTask;
        }

        public class LedScreenClientFilterInput
        {
            [Display(Name = "LedScreenClientName")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Name { get; set; }

            [Display(Name = "LedScreenClientCode")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Code { get; set; }

            [Display(Name = "LedScreenClientNodeCount")]
            [FormControlSize(AbpFormControlSize.Small)]
            public int? NodeCount { get; set; }

            [Display(Name = "LedScreenClientRemark")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Remark { get; set; }

        }
    }
}
