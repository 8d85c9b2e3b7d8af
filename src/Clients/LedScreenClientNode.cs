using System;

namespace Zalvotia.Ics.LedScreen.Clients;

/// <summary>
/// A node of a screen client, optionally linked to a weight sensor and a temperature sensor.
/// </summary>
public class LedScreenClientNode
{
    public Guid Id { get; set; }
    public Guid ClientId { get; set; }
    public LedScreenClient Client { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public string Remark { get; set; }
    public Guid? WeightId { get; set; }
    public Guid? TemperatureId { get; set; }
}
