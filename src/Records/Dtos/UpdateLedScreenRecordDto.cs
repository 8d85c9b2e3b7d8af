/*
 * Update input carrying only a record's named values, not its node.
 */
using Volo.Abp.Data;

namespace Zalvotia.Ics.LedScreen.Records.Dtos;

public class UpdateLedScreenRecordDto : IHasExtraProperties
{
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();
}
