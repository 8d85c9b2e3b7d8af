using System;
using Volo.Abp.Data;
using Zalvotia.Ics.LedScreen.Clients;

namespace Zalvotia.Ics.LedScreen.Records;

/// <summary>
/// A record sent by a screen client's node; its fields are kept in ExtraProperties.
/// </summary>
public class LedScreenRecord : IHasExtraProperties
{
    public Guid Id { get; set; }
    public Guid NodeId { get; set; }
    public LedScreenClientNode Node { get; set; }
    public ExtraPropertyDictionary ExtraProperties { get; set; } = new();
}
