/*
 * Page model of the node list page. GET fills ClientList from the client service, and the nested
 * filter type describes the small filter form, whose client field takes its options from that list
 * by name.
 */
using Zalvotia.Ics.LedScreen.Infos;
using Zalvotia.Ics.LedScreen.Infos.Dtos;
using Microsoft.AspNetCore.Mvc.Rendering;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Threading.Tasks;
using Volo.Abp.AspNetCore.Mvc.UI.Bootstrap.TagHelpers.Form;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClientNode
{
    public class IndexModel : LedScreenPageModel
    {

        public List<SelectListItem> ClientList { get; set; }

        public LedScreenClientNodeFilterInput LedScreenClientNodeFilter { get; set; }

        /// <summary>
        /// Resolved through LazyServiceProvider on access instead of by constructor injection;
        /// GetRequiredService throws if the service is not registered.
        /// </summary>
        private ILedScreenClientAppService ClientService => LazyServiceProvider.GetRequiredService<ILedScreenClientAppService>();

        public virtual async Task OnGetAsync()
        {
            var lists = await ClientService.GetAllAsync();
            ClientList = lists.Items.Select(d => new SelectListItem(d.Name, d.Id.ToString())).ToList();
            // A blank first option posts an empty value, which binds the nullable ClientId to
            // null, meaning no client is chosen.
            ClientList.Insert(0, new SelectListItem("", ""));
        }

        public class LedScreenClientNodeFilterInput
        {
            [Display(Name = "LedScreenClientNodeClientId")]
            [SelectItems("ClientList")]
            [FormControlSize(AbpFormControlSize.Small)]
            public Guid? ClientId { get; set; }

            [Display(Name = "LedScreenClientNodeName")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Name { get; set; }

            [Display(Name = "LedScreenClientNodeCode")]
            [FormControlSize(AbpFormControlSize.Small)]
            public string Code { get; set; }

        }
    }
}
