/*
 * Page model behind the edit dialog for one LED screen client. GET loads the client by Id and maps
 * it into the form; POST maps the form back and updates that same Id.
 */
using System;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.LedScreen.Infos;
using Zalvotia.Ics.LedScreen.Infos.Dtos;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClient.ViewModels;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClient
{
    public class EditModalModel : LedScreenPageModel
    {
        /// <summary>
        /// Hidden and bound on GET as well as POST, so the Id from the opening request is written
        /// into the form and comes back with the save.
        /// </summary>
        [HiddenInput]
        [BindProperty(SupportsGet = true)]
        public Guid Id { get; set; }

        [BindProperty]
        public CreateEditLedScreenClientViewModel ViewModel { get; set; }

        private readonly ILedScreenClientAppService _service;

        public EditModalModel(ILedScreenClientAppService service)
        {
            _service = service;
        }

        public virtual async Task OnGetAsync()
        {
            var dto = await _service.GetAsync(Id);
            ViewModel = ObjectMapper.Map<LedScreenClientDto, CreateEditLedScreenClientViewModel>(dto);
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var mappingResult = ObjectMapper.Map<CreateEditLedScreenClientViewModel, CreateUpdateLedScreenClientDto>(ViewModel);
            await _service.UpdateAsync(Id, mappingResult);

            return NoContent();
        }
    }
}
