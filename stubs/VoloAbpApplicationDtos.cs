// Stand-in for ABP's Volo.Abp.Application.Dtos package: the DTO bases the module uses.
using System.Collections.Generic;

namespace Volo.Abp.Application.Dtos;

public class EntityDto<TKey>
{
    public TKey Id { get; set; }
}

public class ListResultDto<T>
{
    public IReadOnlyList<T> Items { get; set; }

    public ListResultDto(IReadOnlyList<T> items)
    {
        Items = items;
    }
}
