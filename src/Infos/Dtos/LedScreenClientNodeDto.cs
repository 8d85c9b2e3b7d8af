/*
 * A node as the node service returns it; ClientName comes from the Client navigation, so the
 * service includes Client when loading.
 */
using System;
using Volo.Abp.Application.Dtos;

namespace Zalvotia.Ics.LedScreen.Infos.Dtos;

public class LedScreenClientNodeDto : EntityDto<Guid>
{
    public Guid ClientId { get; set; }
    public string ClientName { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public string Remark { get; set; }
    public Guid? WeightId { get; set; }
    public Guid? TemperatureId { get; set; }
}
