/*
 * Runs a Razor Pages web app that references the FAQ list module project, registers the FAQ
 * repository, the portal service interfaces and fixed tenant settings, then maps the pages and
 * starts serving.
 */
#:sdk Microsoft.NET.Sdk.Web
#:project ../src/S-ERP.OPACModules.LibraryFAQsList
#:property PublishAot=false
using GALREVAN.Dictionary.Business;
using GALREVAN.Framework.Common;
using GALREVAN.PortalModules.Base.Business;
using Weikio.PluginFramework.Abstractions;

var builder = WebApplication.CreateBuilder(args);
builder.Services
    .AddScoped<IFaQsRepository, FaQsRepository>()
    .AddScoped<IPluginCatalog, Portal>()
    .AddScoped<IPortalSettingService, Portal>()
    .AddSingleton(new TenantSettings(Guid.Empty))
    .AddRazorPages();
var app = builder.Build();
app.MapRazorPages();
app.Run();

/// <summary>
/// Both interface registrations above resolve to this class, which declares no members of its own.
/// </summary>
class Portal : IPluginCatalog, IPortalSettingService;
