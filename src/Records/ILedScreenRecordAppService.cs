using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.LedScreen.Records.Dtos;

namespace Zalvotia.Ics.LedScreen.Records;

public interface ILedScreenRecordAppService
{
    Task CreateAsync(CreateLedScreenRecordDto input);

    /// <summary>
    /// A null nodeId means the records of all nodes.
    /// </summary>
    Task<ListResultDto<LedScreenRecordDto>> GetListAsync(Guid? nodeId);
}
