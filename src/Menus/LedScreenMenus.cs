/*
 * Holds the menu item names, which the menu contributor also passes as permission names.
 */
namespace Zalvotia.Ics.LedScreen.Web.Menus;

public class LedScreenMenus
{
    public const string Prefix = "LedScreen";

    /// <summary>
    /// Each name is the prefix plus a dot and a suffix, e.g. LedScreenClient is
    /// "LedScreen.LedScreenClient".
    /// </summary>
    public const string LedScreenClient = Prefix + ".LedScreenClient";
    public const string LedScreenClientNode = Prefix + ".LedScreenClientNode";
    public const string LedScreenRecord = Prefix + ".LedScreenRecord";
    public const string LianCang = Prefix + ".LianCang";
    public const string HNTPHBBSP = Prefix + ".HNTPHBBSP";
    public const string FLG = Prefix + ".FLG";
    public const string LedScreenRecordHistory = Prefix + ".LedScreenRecordHistory";
}
