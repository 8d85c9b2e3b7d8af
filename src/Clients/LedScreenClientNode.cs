/*
 * A node of one screen client, linked by ClientId; Client is filled only when a query includes it.
 */
using System;

namespace Zalvotia.Ics.LedScreen.Clients;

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
