namespace Zalvotia.Ics.LedScreen.Localization;

/// <summary>
/// The module's texts, read from the embedded Localization/LedScreen/en.json.
/// </summary>
public class LedScreenResource
{
}
