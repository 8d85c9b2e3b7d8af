/*
 * Page model behind the edit dialog for one LED screen client node. GET builds the weight and
 * temperature dropdowns, then loads the node by Id and maps it into the form. POST maps the form
 * to the update DTO for that Id. The owning client shows only as the read-only ClientName, and the
 * edit view model has no ClientId to send.
 */
using Zalvotia.Ics.LedScreen.Infos;
using Zalvotia.Ics.LedScreen.Infos.Dtos;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClientNode.ViewModels;
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Weight.Infos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClientNode
{
    public class EditModalModel : LedScreenPageModel
    {

        public List<SelectListItem> TemperatureList { get; set; }
        public List<SelectListItem> WeightList { get; set; }

        /// <summary>
        /// Hidden and bound on GET too, so the Id from the opening request goes into the form and
        /// comes back with the save.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public EditLedScreenClientNodeViewModel ViewModel { get; set; }

        private readonly ILedScreenClientNodeAppService Service;
        private readonly IWeightClientNodeAppService WeightNodeService;
        private readonly ITemperatureNodeAppService TemperatureNodeService;

        public EditModalModel(
            ILedScreenClientNodeAppService service,
            IWeightClientNodeAppService weightNodeService,
            ITemperatureNodeAppService temperatureNodeService)
        {
            Service = service;
            WeightNodeService = weightNodeService;
            TemperatureNodeService= temperatureNodeService;
        }

        public virtual async Task OnGetAsync()
        {
            var weightLists = await WeightNodeService.GetAllListAsync();
            WeightList = weightLists.Items.Select(d => new SelectListItem(d.Name, d.Id.ToString())).ToList();
            // A blank first option lets the weight link be cleared.
            WeightList.Insert(0, new SelectListItem("", ""));

            var temperatureLists = await TemperatureNodeService.GetAllListAsync();
            TemperatureList = temperatureLists.Items.Select(d => new SelectListItem(d.Name, d.Id.ToString())).ToList();
            TemperatureList.Insert(0, new SelectListItem("", ""));

            var dto = await Service.GetAsync(Id);
            // A WeightId or TemperatureId that equals a list value preselects that option, and a
            // null one matches the blank entry.
            ViewModel = ObjectMapper.Map<LedScreenClientNodeDto, EditLedScreenClientNodeViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<EditLedScreenClientNodeViewModel, UpdateLedScreenClientNodeDto>(ViewModel);
            await Service.UpdateAsync(Id, dto);
            return NoContent();
        }
    }
}
