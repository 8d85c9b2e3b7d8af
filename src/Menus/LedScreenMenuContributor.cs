/*
 * Adds an LED screen group to the main menu, filled with the record and client pages the current
 * user is permitted to open. Each item is checked against a permission whose name is a
 * LedScreenMenus constant. The group is attached only if at least one item was added, so a user
 * with none of these grants sees no empty group.
 */
using System.Threading.Tasks;
using Zalvotia.Ics.LedScreen.Localization;
using Volo.Abp.UI.Navigation;
namespace Zalvotia.Ics.LedScreen.Web.Menus;

public class LedScreenMenuContributor : IMenuContributor
{
    public async Task ConfigureMenuAsync(MenuConfigurationContext context)
    {
        // Any menu not named Main is left unchanged.
        if (context.Menu.Name == "Main")
        {
            await ConfigureMainMenuAsync(context);
        }
    }

    private async Task ConfigureMainMenuAsync(MenuConfigurationContext context)
    {
        var l = context.GetLocalizer<LedScreenResource>();
        // The value 1000 is passed as the group's order among main-menu entries, and the group is
        // given no URL of its own.
        var group = new ApplicationMenuItem(LedScreenMenus.Prefix, l["Menu:LedScreen"], null, null, 1000, null, null, null);
        // All three record pages are checked against the single LedScreenRecord permission, so
        // they appear or disappear together.
        if (await context.IsGrantedAsync(LedScreenMenus.LedScreenRecord))
        {
            group.AddItem(new ApplicationMenuItem(LedScreenMenus.LianCang, l["Menu:LianCang"], "/LedScreen/Records/LianCang"));
        }

        if (await context.IsGrantedAsync(LedScreenMenus.LedScreenRecord))
        {
            group.AddItem(new ApplicationMenuItem(LedScreenMenus.HNTPHBBSP, l["Menu:HNTPHBBSP"], "/LedScreen/Records/HNTPHBBSP"));
        }

        if (await context.IsGrantedAsync(LedScreenMenus.LedScreenRecord))
        {
            group.AddItem(new ApplicationMenuItem(LedScreenMenus.FLG, l["Menu:FLG"], "/LedScreen/Records/FLG"));
        }

        if (await context.IsGrantedAsync(LedScreenMenus.LedScreenClient))
        {
            group.AddItem(new ApplicationMenuItem(LedScreenMenus.LedScreenClient, l["Menu:LedScreenClient"],
                "/LedScreen/Infos/LedScreenClient"));
        }

        if (await context.IsGrantedAsync(LedScreenMenus.LedScreenClientNode))
        {
            group.AddItem(new ApplicationMenuItem(LedScreenMenus.LedScreenClientNode,
                l["Menu:LedScreenClientNode"], "/LedScreen/Infos/LedScreenClientNode"));
        }

        if (group.Items.Count > 0)
        {
            context.Menu.AddItem(group);
        }
    }
}
