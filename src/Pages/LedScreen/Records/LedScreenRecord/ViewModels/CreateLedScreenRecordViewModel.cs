/*
 * Empty view model for the record create form.
 */
namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.LedScreenRecord.ViewModels
{
    public class CreateLedScreenRecordViewModel
    {
    }
}
