using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.LedScreen.Infos.Dtos;

namespace Zalvotia.Ics.LedScreen.Infos;

public interface ILedScreenClientNodeAppService
{
    Task<LedScreenClientNodeDto> GetAsync(Guid id);

    Task<ListResultDto<LedScreenClientNodeDto>> GetAllListAsync();

    /// <summary>
    /// A null clientId means all clients; name and code match by contains.
    /// </summary>
    Task<ListResultDto<LedScreenClientNodeDto>> GetListAsync(Guid? clientId, string name, string code);

    Task CreateAsync(CreateLedScreenClientNodeDto input);

    Task UpdateAsync(Guid id, UpdateLedScreenClientNodeDto input);
}
