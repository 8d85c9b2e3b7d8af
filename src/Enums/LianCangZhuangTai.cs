namespace Zalvotia.Ics.LedScreen.Enums;

/// <summary>
/// A record's status, by the number the screen clients send; a record without one reads 0.
/// </summary>
public enum LianCangZhuangTai
{
}
