using Avalonia;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Markup.Xaml;
using Newtonsoft.Json;
using NLog;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Monitoring.ViewModels;
using TallaRen.Vesta.Monitoring.Views;

namespace TallaRen.Vesta.Monitoring;

public sealed partial class App : Application
{
    /// <summary>
    /// The application's log, configured by nlog.config beside the executable.
    /// </summary>
    public static Logger Logger { get; } = LogManager.GetLogger("Monitoring");

    public override void Initialize()
    {
        AvaloniaXamlLoader.Load(this);
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            // The view model is built after Application.Current is set: its theme hook sets the
            // application's theme variant.
            desktop.MainWindow = new MainWindow
            {
                DataContext = new MainWindowViewModel(ReadOption())
            };
        }

        base.OnFrameworkInitializationCompleted();
    }

    /// <summary>
    /// Reads the settings that the main window writes when it closes (appsettings.json beside the
    /// executable); defaults when there is none.
    /// </summary>
    internal static Option ReadOption()
    {
        var filePath = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
        if (!File.Exists(filePath))
            return new Option();
        try
        {
            return JsonConvert.DeserializeObject<Option>(File.ReadAllText(filePath)) ?? new Option();
        }
        catch (JsonException exception)
        {
            Logger.Error(exception, exception.Message);
            return new Option();
        }
    }
}
