/*
 * Page model behind the create dialog for LED screen client nodes. GET fills three dropdown
 * sources (clients, weight nodes and temperature nodes) from their services and starts with an
 * empty form. POST maps the bound form to the create DTO and hands it to the node service. The
 * SelectItems attributes on the view model find these lists by property name, so the list
 * properties must keep their names.
 */
using Zalvotia.Ics.LedScreen.Infos;
using Zalvotia.Ics.LedScreen.Infos.Dtos;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClientNode.ViewModels;
using Zalvotia.Ics.Temperature.Infos;
using Zalvotia.Ics.Weight.Infos;
using Microsoft.AspNetCore.Mvc;
using Microsoft.AspNetCore.Mvc.Rendering;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClientNode
{
    public class CreateModalModel : LedScreenPageModel
    {
        public List<SelectListItem> TemperatureList { get; set; }
        public List<SelectListItem> ClientList { get; set; }
        public List<SelectListItem> WeightList { get; set; }

        [BindProperty]
        public CreateLedScreenClientNodeViewModel ViewModel { get; set; }

        private readonly ILedScreenClientNodeAppService Service;
        private readonly ILedScreenClientAppService ClientService;
        private readonly IWeightClientNodeAppService WeightNodeService;
        private readonly ITemperatureNodeAppService TemperatureNodeService;

        public CreateModalModel(
            ILedScreenClientNodeAppService service,
            ILedScreenClientAppService clientService,
            IWeightClientNodeAppService weightNodeService,
            ITemperatureNodeAppService temperatureNodeService)
        {
            Service = service;
            ClientService = clientService;
            WeightNodeService = weightNodeService;
            TemperatureNodeService = temperatureNodeService;
        }

        public virtual async Task OnGetAsync()
        {
            var lists = await ClientService.GetAllAsync();
            ClientList = lists.Items.Select(d => new SelectListItem(d.Name, d.Id.ToString())).ToList();

            var weightLists = await WeightNodeService.GetAllListAsync();
            WeightList = weightLists.Items.Select(d => new SelectListItem(d.Name, d.Id.ToString())).ToList();
            // A blank first option posts an empty value, which binds WeightId to null, so a node
            // can be saved without a weight link. The client list gets no such entry.
            WeightList.Insert(0, new SelectListItem("",""));

            var temperatureLists = await TemperatureNodeService.GetAllListAsync();
            TemperatureList = temperatureLists.Items.Select(d => new SelectListItem(d.Name, d.Id.ToString())).ToList();
            TemperatureList.Insert(0, new SelectListItem("", ""));
            
            // A fresh model leaves ClientId as Guid.Empty and both links null.
            ViewModel = new CreateLedScreenClientNodeViewModel();
        }

        /// <summary>
        /// The lists are not rebuilt here, because the POST returns no page and nothing reads them.
        /// </summary>
        public virtual async Task<IActionResult> OnPostAsync()
        {
            var dto = ObjectMapper.Map<CreateLedScreenClientNodeViewModel, CreateLedScreenClientNodeDto>(ViewModel);
            await Service.CreateAsync(dto);

            return NoContent();
        }
    }
}
