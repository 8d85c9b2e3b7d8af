namespace Zalvotia.Ics.LedScreen.Enums;

/// <summary>
/// The production line a screen client shows records of, as the record pages are named.
/// </summary>
public enum LedScreenClientType
{
    LianCang,
    HNTPHBBSP,
    FLG
}
