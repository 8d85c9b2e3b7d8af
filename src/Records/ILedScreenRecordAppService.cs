using System;
using System.Threading.Tasks;
using Volo.Abp.Application.Dtos;
using Zalvotia.Ics.LedScreen.Records.Dtos;

namespace Zalvotia.Ics.LedScreen.Records;

/// <summary>
/// The records the screen clients' software sends over the HTTP API.
/// </summary>
public interface ILedScreenRecordAppService
{
    Task<LedScreenRecordDto> CreateAsync(CreateLedScreenRecordDto input);

    /// <summary>
    /// A null nodeId means the records of all nodes.
    /// </summary>
    Task<ListResultDto<LedScreenRecordDto>> GetListAsync(Guid? nodeId);
}
