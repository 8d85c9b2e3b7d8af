/*
 * Form model of the node create dialog. Its three SelectItems attributes name the ClientList,
 * WeightList and TemperatureList properties of the create page, which supply the dropdown options.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClientNode.ViewModels
{
    public class CreateLedScreenClientNodeViewModel
    {
        [Display(Name = "LedScreenClientNodeClientId")]
        [SelectItems("ClientList")]
        public Guid ClientId { get; set; }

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
