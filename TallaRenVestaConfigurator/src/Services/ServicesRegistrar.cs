/*
 * Registers the configurator's services with the dependency-injection container and returns the
 * same collection for chaining. Dialog, search and notification services are singletons, so every
 * consumer shares one SearchService with its Panels list and port mutex; the others are transient
 * and created anew on each resolution.
 */
using TallaRen.Vesta.Configurator.Services.Interfaces;
using Microsoft.Extensions.DependencyInjection;

namespace TallaRen.Vesta.Configurator.Services;

/// <summary>
///     A class for registering services.
/// </summary>
public static class ServicesRegistrar
{
    public static IServiceCollection AddServices(this IServiceCollection services)
    {
        return services.AddSingleton<IDialogService, DialogService>()
            .AddTransient<IElementService, ElementService>()
            .AddTransient<IConfigurationService, ConfigurationService>()
            .AddTransient<ICopyPasteDeviceService, CopyPasteDeviceService>()
            .AddTransient<IDatabaseChangeService, DatabaseChangeService>()
            .AddTransient<IBuildXMLService, BuildXMLService>()
            .AddTransient<IDeviceService, DeviceService>()
            .AddSingleton<ISearchService, SearchService>()
            .AddTransient<ICreateReportService, CreateReportService>()
            .AddSingleton<INotificationService, NotificationService>();
    }
}
