/*
 * Input for both creating and updating a client, mapped onto LedScreenClient field by field.
 */
using Zalvotia.Ics.LedScreen.Enums;

namespace Zalvotia.Ics.LedScreen.Infos.Dtos;

public class CreateUpdateLedScreenClientDto
{
    public string Name { get; set; }
    public string Code { get; set; }
    public LedScreenClientType ClientType { get; set; }
    public int NodeCount { get; set; }
    public string Remark { get; set; }
}
