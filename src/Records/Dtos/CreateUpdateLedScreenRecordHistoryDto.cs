/*
 * Empty input type for a record history entry.
 */
namespace Zalvotia.Ics.LedScreen.Records.Dtos;

public class CreateUpdateLedScreenRecordHistoryDto
{
}
