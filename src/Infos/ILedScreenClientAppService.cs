using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.LedScreen.Infos.Dtos;

namespace Zalvotia.Ics.LedScreen.Infos;

public interface ILedScreenClientAppService
{
    Task<LedScreenClientDto> GetAsync(Guid id);

    Task<ListResultDto<LedScreenClientDto>> GetAllAsync();

    /// <summary>
    /// An empty filter is no filter; text filters match by contains, nodeCount exactly.
    /// </summary>
    Task<ListResultDto<LedScreenClientDto>> GetListAsync(string name, string code, int? nodeCount, string remark);

    Task CreateAsync(CreateUpdateLedScreenClientDto input);

    Task UpdateAsync(Guid id, CreateUpdateLedScreenClientDto input);
}
