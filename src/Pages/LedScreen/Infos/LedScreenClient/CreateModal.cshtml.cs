/*
 * Page model behind the create dialog for LED screen clients. The posted form binds into
 * ViewModel, is mapped to the create DTO and is passed to the client service; on success nothing
 * is rendered back.
 */
using System.Threading.Tasks;
using Microsoft.AspNetCore.Mvc;
using Zalvotia.Ics.LedScreen.Infos;
using Zalvotia.Ics.LedScreen.Infos.Dtos;
using Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClient.ViewModels;

namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Infos.LedScreenClient
{
    public class CreateModalModel : LedScreenPageModel
    {
        [BindProperty]
        public CreateEditLedScreenClientViewModel ViewModel { get; set; }

        private readonly ILedScreenClientAppService _service;

        public CreateModalModel(ILedScreenClientAppService service)
        {
            _service = service;
        }

        public virtual async Task<IActionResult> OnPostAsync()
        {
            var mappingResult = ObjectMapper.Map<CreateEditLedScreenClientViewModel, CreateUpdateLedScreenClientDto>(ViewModel);
            await _service.CreateAsync(mappingResult);

            // An empty 204 reply, so the dialog gets no page markup back.
            return NoContent();
        }
    }
}
