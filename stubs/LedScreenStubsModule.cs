// The module of the stand-ins: registers them by ABP's conventions, with localization and the
// embedded client script.
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.FileProviders;
using Volo.Abp.Modularity;

namespace Zalvotia.Ics.LedScreen.Stubs;

public class LedScreenStubsModule : AbpModule
{
    public override void ConfigureServices(ServiceConfigurationContext context)
    {
        context.Services.AddLocalization();
        AddEmbeddedStaticFiles<LedScreenStubsModule>(context.Services);
    }

    /// <summary>
    /// Serves the files embedded in T's assembly as static files, by their paths in its project.
    /// </summary>
    public static void AddEmbeddedStaticFiles<T>(IServiceCollection services) =>
        services.Configure<StaticFileOptions>(options => options.FileProvider = new CompositeFileProvider(
            new EmbeddedFileProvider(typeof(T).Assembly), options.FileProvider ?? new NullFileProvider()));
}
