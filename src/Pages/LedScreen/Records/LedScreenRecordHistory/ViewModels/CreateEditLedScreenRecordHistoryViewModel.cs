/*
 * Empty view model for creating or editing a record history entry.
 */
namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.LedScreenRecordHistory.ViewModels
{
    public class CreateEditLedScreenRecordHistoryViewModel
    {
    }
}
