/*
 * Reads, filters, creates and updates client nodes through the EF Core context, mapping with the
 * object mapper. Reads include the Client navigation so each DTO's ClientName is filled;
 * GetAllListAsync is GetListAsync with no filters. Writes save at once, and updates cannot change
 * a node's client.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.EntityFrameworkCore;
using Volo.Abp.Application.Dtos;
using Volo.Abp.DependencyInjection;
using Volo.Abp.ObjectMapping;
using Zalvotia.Ics.LedScreen.Clients;
using Zalvotia.Ics.LedScreen.EntityFrameworkCore;
using Zalvotia.Ics.LedScreen.Infos.Dtos;

namespace Zalvotia.Ics.LedScreen.Infos;

public class LedScreenClientNodeAppService : ILedScreenClientNodeAppService, ITransientDependency
{
    private readonly LedScreenDbContext _dbContext;
    private readonly IObjectMapper _objectMapper;

    public LedScreenClientNodeAppService(LedScreenDbContext dbContext, IObjectMapper objectMapper)
    {
        _dbContext = dbContext;
        _objectMapper = objectMapper;
    }

    /// <summary>
    /// SingleAsync throws when no node has the id, whereas FindAsync in the client service returns
    /// null.
    /// </summary>
    public async Task<LedScreenClientNodeDto> GetAsync(Guid id) =>
        _objectMapper.Map<LedScreenClientNode, LedScreenClientNodeDto>(
            await _dbContext.ClientNodes.Include(n => n.Client).SingleAsync(n => n.Id == id));

    public Task<ListResultDto<LedScreenClientNodeDto>> GetAllListAsync() => GetListAsync(null, null, null);

    public async Task<ListResultDto<LedScreenClientNodeDto>> GetListAsync(Guid? clientId, string name, string code)
    {
        // Filters apply only when given: clientId matches exactly, name and code by contains; e.g.
        // a clientId with name "B" keeps that client's nodes whose Name contains "B".
        var nodes = await _dbContext.ClientNodes.Include(n => n.Client)
            .WhereIf(clientId.HasValue, n => n.ClientId == clientId)
            .WhereIf(!string.IsNullOrEmpty(name), n => n.Name.Contains(name))
            .WhereIf(!string.IsNullOrEmpty(code), n => n.Code.Contains(code))
            .ToListAsync();
        return new ListResultDto<LedScreenClientNodeDto>(
            _objectMapper.Map<List<LedScreenClientNode>, List<LedScreenClientNodeDto>>(nodes));
    }

    public async Task CreateAsync(CreateLedScreenClientNodeDto input)
    {
        _dbContext.ClientNodes.Add(_objectMapper.Map<CreateLedScreenClientNodeDto, LedScreenClientNode>(input));
        await _dbContext.SaveChangesAsync();
    }

    public async Task UpdateAsync(Guid id, UpdateLedScreenClientNodeDto input)
    {
        // FindAsync does not load Client, which this map does not need; the tracked entity is
        // changed in place and then saved.
        _objectMapper.Map(input, await _dbContext.ClientNodes.FindAsync(id));
        await _dbContext.SaveChangesAsync();
    }
}
