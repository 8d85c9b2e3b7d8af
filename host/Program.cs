/*
 * Builds the host: registers the ABP module and Razor Pages, initializes the module on the built
 * provider, then serves static files, pages and the HTTP API.
 */
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp;
using Zalvotia.Ics.LedScreen.Web;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddApplication<LedScreenWebModule>();
builder.Services.AddRazorPages().AddDataAnnotationsLocalization();

var app = builder.Build();
app.Services.GetRequiredService<IAbpApplicationWithExternalServiceProvider>().Initialize(app.Services);
app.UseStaticFiles();
app.MapRazorPages();
LedScreenWebModule.MapHttpApi(app);
app.Run();
