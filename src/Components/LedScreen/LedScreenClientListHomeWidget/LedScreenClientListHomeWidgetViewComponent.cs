/*
 * Renders the home-page list of LED screen client nodes. InvokeAsync loads the nodes through the
 * node app service and packs them, with the height, page size and interval settings, into a view
 * model for a fixed Razor view. The widget attribute registers that view's script and stylesheet
 * and marks the widget for automatic initialization.
 */
using System.Linq;
using System.Threading.Tasks;
using Zalvotia.Ics.LedScreen.Infos;
using Zalvotia.Ics.LedScreen.Infos.Dtos;
using Microsoft.AspNetCore.Mvc;
using System.Collections.Generic;
using Volo.Abp.AspNetCore.Mvc;
using Volo.Abp.AspNetCore.Mvc.UI.Widgets;

namespace Zalvotia.Ics.LedScreen.Web.Components.LedScreen.LedScreenClientListHomeWidget;

[Widget(
    ScriptFiles = new[] { "/Components/LedScreen/LedScreenClientListHomeWidget/Default.cshtml.js" },
    StyleFiles = new[] { "/Components/LedScreen/LedScreenClientListHomeWidget/Default.cshtml.css" }, AutoInitialize = true
)]
public class LedScreenClientListHomeWidgetViewComponent : AbpViewComponent
{
    // These defaults are shared with the dashboard widget component, which uses them for its
    // declared settings and as fallbacks when reading stored values.
    public const string DefaultHeight = "20rem";
    public const int DefaultPageSize = 5;
    public const int DefaultInterval = 5000;

    private readonly ILedScreenClientNodeAppService _nodeService;

    public LedScreenClientListHomeWidgetViewComponent(ILedScreenClientNodeAppService nodeService)
    {
        _nodeService = nodeService;
    }

    // Every parameter, interval included, is bound by name from BuildComponentParamsObject.
    public virtual async Task<IViewComponentResult> InvokeAsync(string height = DefaultHeight, int pageSize = DefaultPageSize,
        int interval = DefaultInterval)
    {
        // GetAllListAsync is called with no paging arguments, and pageSize only reaches the view
        // through the view model.
        var list = await _nodeService.GetAllListAsync();
        var nodeList = list.Items.ToList();
        var viewModel = new LedScreenClientListHomeWidgetViewModel()
        {
            Height = height, PageSize = pageSize, Interval = interval, NodeList = nodeList
        };
        return View("~/Components/LedScreen/LedScreenClientListHomeWidget/Default.cshtml", viewModel);
    }
}

public class LedScreenClientListHomeWidgetViewModel
{
    public string Height { get; set; }
    public List<LedScreenClientNodeDto> NodeList { get; set; }
    public int PageSize { get; set; }
    public int Interval { get; set; }
}
