/*
 * Adds ClientId to the update fields, as only creation sets a node's client.
 */
using System;

namespace Zalvotia.Ics.LedScreen.Infos.Dtos;

public class CreateLedScreenClientNodeDto : UpdateLedScreenClientNodeDto
{
    public Guid ClientId { get; set; }
}
