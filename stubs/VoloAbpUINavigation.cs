// Stand-in for ABP's Volo.Abp.UI.Navigation package and for sign-in and permission management:
// menus built by the registered contributors, and IsGrantedAsync answering from the host's
// "Permissions" settings (no users or roles).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Localization;
using Microsoft.Extensions.Options;
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.UI.Navigation;

public interface IMenuContributor
{
    Task ConfigureMenuAsync(MenuConfigurationContext context);
}

public class AbpNavigationOptions
{
    public List<IMenuContributor> MenuContributors { get; } = new();
}

public class ApplicationMenu
{
    public string Name { get; }
    public List<ApplicationMenuItem> Items { get; } = new();

    public ApplicationMenu(string name)
    {
        Name = name;
    }

    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class ApplicationMenuItem
{
    public string Name { get; }
    public string DisplayName { get; }
    public string Url { get; }
    public List<ApplicationMenuItem> Items { get; } = new();

    /// <summary>
    /// icon, order, customData, target and elementId are accepted but not kept, unlike ABP, whose
    /// menu items store them as properties.
    /// </summary>
    public ApplicationMenuItem(string name, string displayName, string url = null, string icon = null,
        int order = 1000, object customData = null, string target = null, string elementId = null)
    {
        Name = name;
        DisplayName = displayName;
        Url = url;
    }

    public void AddItem(ApplicationMenuItem item) => Items.Add(item);
}

public class MenuConfigurationContext
{
    public ApplicationMenu Menu { get; }
    private readonly IServiceProvider _serviceProvider;

    public MenuConfigurationContext(ApplicationMenu menu, IServiceProvider serviceProvider)
    {
        Menu = menu;
        _serviceProvider = serviceProvider;
    }

    public IStringLocalizer GetLocalizer<T>() =>
        _serviceProvider.GetRequiredService<IStringLocalizerFactory>().Create(typeof(T));

    public Task<bool> IsGrantedAsync(string name) =>
        Task.FromResult(_serviceProvider.GetRequiredService<IConfiguration>().GetValue<bool>("Permissions:" + name));
}

public class MenuManager : ITransientDependency
{
    private readonly IOptions<AbpNavigationOptions> _options;
    private readonly IServiceProvider _serviceProvider;

    public MenuManager(IOptions<AbpNavigationOptions> options, IServiceProvider serviceProvider)
    {
        _options = options;
        _serviceProvider = serviceProvider;
    }

    public async Task<ApplicationMenu> GetAsync(string name)
    {
        var context = new MenuConfigurationContext(new ApplicationMenu(name), _serviceProvider);
        foreach (var contributor in _options.Value.MenuContributors)
        {
            await contributor.ConfigureMenuAsync(context);
        }

        return context.Menu;
    }
}
