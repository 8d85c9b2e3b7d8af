/*
 * Entity for one screen client; NodeCount is a stored value, not counted from the client's nodes.
 */
using System;
using Zalvotia.Ics.LedScreen.Enums;

namespace Zalvotia.Ics.LedScreen.Clients;

public class LedScreenClient
{
    public Guid Id { get; set; }
    public string Name { get; set; }
    public string Code { get; set; }
    public LedScreenClientType ClientType { get; set; }
    public int NodeCount { get; set; }
    public string Remark { get; set; }
}
