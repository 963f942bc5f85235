/*
 * Registers the database repositories with the dependency injection container. Each entity type is
 * resolved through IRepository of that type, mapped either to a dedicated repository class or to
 * the generic DbRepository. Repositories are transient, so every resolution creates a fresh
 * instance. RepositoryManager is a singleton, so one instance serves the whole container.
 */
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesRepository;
using Microsoft.Extensions.DependencyInjection;

namespace TallaRen.Vesta.Vesta.DB;

public static class RepositoryRegistrator
{
    /// <summary>
    /// The collection is returned so callers can chain further registrations; registering a second
    /// implementation of any of these interfaces later would make it the one resolved.
    /// </summary>
    public static IServiceCollection AddRepositoriesInDb(this IServiceCollection services) =>
        services.AddTransient<IRepository<Device>, DeviceRepository>()
            .AddTransient<IRepository<Description>, DescriptionRepository>()
            .AddTransient<IRepository<GeneralSetting>, GeneralSettingRepository>()
            .AddTransient<IRepository<Ray>, DbRepository<Ray>>()
            .AddTransient<IRepository<LogicalElement>, LogicalElementRepository>()
            .AddTransient<IRepository<Group>, DbRepository<Group>>()
            .AddTransient<IRepository<Tactic>, TacticRepository>()
            .AddTransient<IRepository<TacticElement>, DbRepository<TacticElement>>()
            .AddTransient<IRepository<Keyboard>, KeyboardRepository>()
            .AddTransient<IRepository<Led>, DbRepository<Led>>()
            .AddTransient<IRepository<Key>, DbRepository<Key>>()
            .AddTransient<IRepository<PublicLed>, DbRepository<PublicLed>>()
            .AddTransient<IRepository<Section>, DbRepository<Section>>()
            .AddTransient<IRepository<AccessKey>, AccessKeyRepository>()
            .AddTransient<IRepository<Script>, ScriptRepository>()
            .AddTransient<IRepository<ScriptElement>, ScriptElementRepository>()
            .AddTransient<IRepository<ModbusRegister>, DbRepository<ModbusRegister>>()
            .AddTransient<IRepository<PooClient>, DbRepository<PooClient>>()
            .AddSingleton<IRepositoryManager, RepositoryManager>();
}
