using System;
using System.IO;
using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Options;
using Newtonsoft.Json;
using NLog;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Configurator.Services;
using TallaRen.Vesta.Configurator.ViewModels;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Context;

namespace TallaRen.Vesta.Configurator;

public partial class App : Application
{
    public static readonly Logger Logger = LogManager.GetLogger("Configurator");

    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            desktop.MainWindow = new MainWindow { DataContext = new MainWindowViewModel(LoadOption()) };
        }

        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>
    /// Reads the settings (database and recent configurations) from appsettings.json beside the
    /// program, where StartPathViewModel writes them.
    /// </summary>
    public static Option LoadOption()
    {
        var path = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
        return File.Exists(path) ? JsonConvert.DeserializeObject<Option>(File.ReadAllText(path)) ?? new Option() : new Option();
    }

    /// <summary>
    /// The services of one open configuration: one database context on the chosen file (migrated
    /// and given its GeneralSetting row when opened), shared by every repository, the repository
    /// manager, the app's services and the screens.
    /// </summary>
    public static ServiceProvider CreateServices(Option option, string path)
    {
        var services = new ServiceCollection();
        services.AddSingleton(option);
        services.AddSingleton(Options.Create(option.Database));
        services.AddSingleton<IVestaDb>(_ => VestaDbFile.Open(path));
        services.AddRepositoriesInDb();
        services.AddServices();
        services.AddTransient<DeviceGridViewModel>();
        services.AddTransient<EntriesGridViewModel>();
        services.AddTransient<ExitsGridViewModel>();
        services.AddTransient<RayGridViewModel>();
        services.AddTransient<GroupTreeViewModel>();
        services.AddTransient<ViewModels.RootViewModels.AccessKeysGridViewModel>();
        services.AddTransient<ViewModels.RootViewModels.ScriptGridViewModel>();
        services.AddTransient<ViewModels.RootViewModels.FormationTextForLoadingViewModel>();
        return services.BuildServiceProvider();
    }
}
