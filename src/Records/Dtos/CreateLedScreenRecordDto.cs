using System;
using Volo.Abp.Data;

namespace Zalvotia.Ics.LedScreen.Records.Dtos;

/// <summary>
/// A record as a screen client sends it: its node and its fields as extra properties.
/// </summary>
public class CreateLedScreenRecordDto : IHasExtraProperties
{
    public Guid NodeId { get; set; }
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();
}
