/*
 * A record as the list returns it, its values still JsonElement after loading from the database.
 */
using System;
using Volo.Abp.Application.Dtos;
using Volo.Abp.Data;

namespace Zalvotia.Ics.LedScreen.Records.Dtos;

public class LedScreenRecordDto : EntityDto<Guid>, IHasExtraProperties
{
    public Guid NodeId { get; set; }
    public string NodeName { get; set; }
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();
}
