/*
 * Reads, filters, creates and updates screen clients straight through the EF Core context, mapping
 * between entities and DTOs with the object mapper. GetAllAsync reuses GetListAsync with every
 * filter null, so both share one query path. Each write calls SaveChangesAsync itself, so every
 * call is its own save.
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

public class LedScreenClientAppService : ILedScreenClientAppService, ITransientDependency
{
    private readonly LedScreenDbContext _dbContext;
    private readonly IObjectMapper _objectMapper;

    public LedScreenClientAppService(LedScreenDbContext dbContext, IObjectMapper objectMapper)
    {
        _dbContext = dbContext;
        _objectMapper = objectMapper;
    }

    /// <summary>
    /// FindAsync looks among the context's tracked entities before querying the database.
    /// </summary>
    public async Task<LedScreenClientDto> GetAsync(Guid id) =>
        _objectMapper.Map<LedScreenClient, LedScreenClientDto>(await _dbContext.Clients.FindAsync(id));

    public Task<ListResultDto<LedScreenClientDto>> GetAllAsync() => GetListAsync(null, null, null, null);

    public async Task<ListResultDto<LedScreenClientDto>> GetListAsync(string name, string code, int? nodeCount,
        string remark)
    {
        // Each WhereIf adds its condition only when the filter is set; e.g. name "A" with
        // nodeCount 3 keeps clients whose Name contains "A" and whose NodeCount is 3, and all
        // filters empty return every client.
        var clients = await _dbContext.Clients
            .WhereIf(!string.IsNullOrEmpty(name), c => c.Name.Contains(name))
            .WhereIf(!string.IsNullOrEmpty(code), c => c.Code.Contains(code))
            .WhereIf(nodeCount.HasValue, c => c.NodeCount == nodeCount)
            .WhereIf(!string.IsNullOrEmpty(remark), c => c.Remark.Contains(remark))
            .ToListAsync();
        return new ListResultDto<LedScreenClientDto>(
            _objectMapper.Map<List<LedScreenClient>, List<LedScreenClientDto>>(clients));
    }

    public async Task CreateAsync(CreateUpdateLedScreenClientDto input)
    {
        _dbContext.Clients.Add(_objectMapper.Map<CreateUpdateLedScreenClientDto, LedScreenClient>(input));
        await _dbContext.SaveChangesAsync();
    }

    public async Task UpdateAsync(Guid id, CreateUpdateLedScreenClientDto input)
    {
        // Maps the input onto the tracked entity in place, so SaveChangesAsync writes the changed
        // columns; Id is kept since the DTO has none.
        _objectMapper.Map(input, await _dbContext.Clients.FindAsync(id));
        await _dbContext.SaveChangesAsync();
    }
}
