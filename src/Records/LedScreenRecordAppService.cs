/*
 * Saves records posted by screen clients and lists them, optionally for one node, through the EF
 * Core context and the object mapper. CreateAsync saves at once; GetListAsync includes Node so
 * each DTO gets its NodeName.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.LedScreen.EntityFrameworkCore;
using Zalvotia.Ics.LedScreen.Records.Dtos;

namespace Zalvotia.Ics.LedScreen.Records;

public class LedScreenRecordAppService : ILedScreenRecordAppService, ITransientDependency
{
    private readonly LedScreenDbContext _dbContext;
    private readonly IObjectMapper _objectMapper;

    public LedScreenRecordAppService(LedScreenDbContext dbContext, IObjectMapper objectMapper)
    {
        _dbContext = dbContext;
        _objectMapper = objectMapper;
    }

    public async Task CreateAsync(CreateLedScreenRecordDto input)
    {
        // Id is left to EF Core, which generates a Guid key when the entity is added.
        _dbContext.Records.Add(_objectMapper.Map<CreateLedScreenRecordDto, LedScreenRecord>(input));
        await _dbContext.SaveChangesAsync();
    }

    public async Task<ListResultDto<LedScreenRecordDto>> GetListAsync(Guid? nodeId)
    {
        // A null nodeId skips the filter and returns every record; values come back as JsonElement
        // through the column conversion.
        var records = await _dbContext.Records.Include(r => r.Node)
            .WhereIf(nodeId.HasValue, r => r.NodeId == nodeId)
            .ToListAsync();
        return new ListResultDto<LedScreenRecordDto>(
            _objectMapper.Map<List<LedScreenRecord>, List<LedScreenRecordDto>>(records));
    }
}
