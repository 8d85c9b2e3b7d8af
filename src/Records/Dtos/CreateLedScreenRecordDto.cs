/*
 * Input for a new record: the node it belongs to and its named values.
 */
using System;
using Volo.Abp.Data;

namespace Zalvotia.Ics.LedScreen.Records.Dtos;

public class CreateLedScreenRecordDto : IHasExtraProperties
{
    public Guid NodeId { get; set; }
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();
}
