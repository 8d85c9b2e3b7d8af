/*
 * Entity for one posted record of a node; its named values live in a single JSON column.
 */
using System;
using Volo.Abp.Data;
using Zalvotia.Ics.LedScreen.Clients;

namespace Zalvotia.Ics.LedScreen.Records;

public class LedScreenRecord : IHasExtraProperties
{
    public Guid Id { get; set; }
    public Guid NodeId { get; set; }
    public LedScreenClientNode Node { get; set; }
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();
}
