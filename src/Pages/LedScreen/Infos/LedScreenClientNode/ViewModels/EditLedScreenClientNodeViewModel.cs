/*
 * Form model of the node edit dialog. Unlike the create form it has no ClientId, so the owning
 * client cannot be changed here.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClientNode.ViewModels
{
    public class EditLedScreenClientNodeViewModel
    {
        [Display(Name = "LedScreenClientNodeClientId")]
        [ReadOnlyInput]
        public string ClientName { get; set; }

        [Display(Name = "LedScreenClientNodeName")]
        public string Name { get; set; }

        [Display(Name = "LedScreenClientNodeCode")]
        public string Code { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "LedScreenClientNodeRemark")]
        public string Remark { get; set; }

        [Display(Name = "LedScreenClientWeightId")]
        [SelectItems("WeightList")]
        public Guid? WeightId { get; set; }

        [Display(Name = "LedScreenClientTemperatureId")]
        [SelectItems("TemperatureList")]
        public Guid? TemperatureId { get; set; }
    }
}
