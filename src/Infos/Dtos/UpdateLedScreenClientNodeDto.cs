using System;

namespace Zalvotia.Ics.LedScreen.Infos.Dtos;

/// <summary>
/// Has no ClientId, so an update never moves a node to another client.
/// </summary>
public class UpdateLedScreenClientNodeDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public string Remark { get; set; }
    public Guid? WeightId { get; set; }
    public Guid? TemperatureId { get; set; }
}
