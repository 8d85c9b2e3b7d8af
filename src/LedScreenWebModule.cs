/*
 * ABP module that wires the screen pages: it adds the menu contributor, enums as strings in HTTP
 * JSON, AutoMapper profiles from its assembly, a SQLite context and its embedded files. On start
 * it creates the database schema when absent, and MapHttpApi exposes list and create endpoints
 * over the app services.
 */
using System;
using System.Text.Json.Serialization;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Routing;
using Microsoft.EntityFrameworkCore;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Volo.Abp.Modularity;
using Volo.Abp.UI.Navigation;
using Zalvotia.Ics.LedScreen.EntityFrameworkCore;
using Zalvotia.Ics.LedScreen.Infos;
using Zalvotia.Ics.LedScreen.Records;
using Zalvotia.Ics.LedScreen.Records.Dtos;
using Zalvotia.Ics.LedScreen.Stubs;
using Zalvotia.Ics.LedScreen.Web.Menus;

namespace Zalvotia.Ics.LedScreen.Web;

[DependsOn(typeof(LedScreenStubsModule))]
public class LedScreenWebModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        Configure<AbpNavigationOptions>(options => options.MenuContributors.Add(new LedScreenMenuContributor()));
        // Enums travel as names, e.g. ClientType "FLG", not as numbers, in the minimal API JSON.
        context.Services.ConfigureHttpJsonOptions(options =>
            options.SerializerOptions.Converters.Add(new JsonStringEnumConverter()));
        context.Services.AddAutoMapper(_ => { }, typeof(LedScreenWebModule));
        context.Services.AddDbContext<LedScreenDbContext>(options =>
            options.UseSqlite(context.Services.GetConfiguration().GetConnectionString("Default")));
        // Runs after the stubs module's call, so this assembly's embedded files are looked up
        // first and the earlier provider after them.
        LedScreenStubsModule.AddEmbeddedStaticFiles<LedScreenWebModule>(context.Services);
    }

    public override void OnApplicationInitialization(ApplicationInitializationContext context)
    {
        using var scope = context.ServiceProvider.CreateScope();
        // EnsureCreated builds the tables only when the database is missing and does not migrate
        // an existing one; the scope is needed because the context is scoped.
        scope.ServiceProvider.GetRequiredService<LedScreenDbContext>().Database.EnsureCreated();
    }

    /// <summary>
    /// The HTTP API the pages' scripts and the screen clients' software call, as ABP's auto API
    /// controllers would expose the app services.
    /// </summary>
    public static void MapHttpApi(IEndpointRouteBuilder endpoints)
    {
        endpoints.MapGet("/api/app/led-screen-client", (ILedScreenClientAppService service, string name,
            string code, int? nodeCount, string remark) => service.GetListAsync(name, code, nodeCount, remark));
        endpoints.MapGet("/api/app/led-screen-client-node", (ILedScreenClientNodeAppService service,
            Guid? clientId, string name, string code) => service.GetListAsync(clientId, name, code));
        endpoints.MapGet("/api/app/led-screen-record",
            (ILedScreenRecordAppService service, Guid? nodeId) => service.GetListAsync(nodeId));
        endpoints.MapPost("/api/app/led-screen-record",
            (ILedScreenRecordAppService service, CreateLedScreenRecordDto input) => service.CreateAsync(input));
    }
}
