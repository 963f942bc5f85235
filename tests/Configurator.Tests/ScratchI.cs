using System.Linq;
using System.Threading.Tasks;
using Avalonia.Headless.XUnit;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;
namespace Configurator.Tests;
public sealed class ScratchI
{
    [AvaloniaFact]
    public async Task SearchScratch()
    {
        using var port = new PanelPort(SearchTests.CreateInstallation());
        using var session = new ConfiguratorSession();
        session.OwnDialogs();
        session.Devices.SearchCommand.Execute(null);
        var window = session.Window.OwnedWindows.OfType<SearchDeviceWindow>().Last();
        var vm = (SearchDeviceViewModel)window.DataContext!;
        vm.ComPort = port.Name;
        var t = vm.SearchDeviceCommand.ExecuteAsync(null);
        for (int i = 0; i < 8; i++) { await Task.Delay(1000); System.Console.WriteLine($"{i} {vm.Panels.Count} {t.Status} {t.Exception?.InnerException} {vm.ComPort}"); }
    }
}
