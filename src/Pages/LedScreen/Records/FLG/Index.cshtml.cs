/*
 * Page model of the FLG record list page. GET loads nothing, and the nested filter type only
 * describes the small filter form.
 */
using System;
using System.Threading.Tasks;
using Zalvotia.Ics.LedScreen.Infos;
using System.ComponentModel.DataAnnotations;
using Zalvotia.Ics.LedScreen.Enums;
using Volo.Abp.AspNetCore.Mvc.UI.RazorPages;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.Application.Dtos;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.FLG
{
    public class IndexModel : LedScreenPageModel
    {

        public LedScreenRecordFilterInput LedScreenRecordFilter { get; set; }


        public virtual async Task OnGetAsync()
        {
            await Task.CompletedTask;
        }


        public class LedScreenRecordFilterInput
        {
            [Display(Name = "LedScreenRecordNodeId")]
            [FormControlSize(AbpFormControlSize.Small)]
            public Guid? NodeId { get; set; }

        }

    }
}
