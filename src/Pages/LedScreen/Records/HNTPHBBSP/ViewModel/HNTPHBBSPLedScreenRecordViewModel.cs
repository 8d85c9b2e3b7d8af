/*
 * Empty view model for HNTPHBBSP record rows; it holds no fields.
 */
namespace Zalvotia.Ics.LedScreen.Web.Pages.LedScreen.Records.HNTPHBBSP.ViewModel
{
    public class HNTPHBBSPLedScreenRecordViewModel
    {
    }
}
