/*
 * Form fields shared by the client create and edit dialogs. Both pages map it to the same
 * create/update DTO, and Remark renders as a three-row text area.
 */
using Zalvotia.Ics.LedScreen.Enums;
using System.ComponentModel.DataAnnotations;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClient.ViewModels
{
    public class CreateEditLedScreenClientViewModel
    {
        [Display(Name = "LedScreenClientName")]
        public string Name { get; set; }

        [Display(Name = "LedScreenClientCode")]
        public string Code { get; set; }

        [Display(Name = "LedScreenClientClientType")]
        public LedScreenClientType ClientType { get; set; }

        [Display(Name = "LedScreenClientNodeCount")]
        public int NodeCount { get; set; }

        [TextArea(Rows = 3)]
        [Display(Name = "LedScreenClientRemark")]
        public string Remark { get; set; }

    }
}
