/*
 * Drives the main window's name and device-type requests against the panel the session connects
 * to, then waits for the answers to show on the elements. Each test starts a Session, selects an
 * element or a panel the way a tree click does, and runs a view-model command. It then polls with
 * Session.Until, which runs the UI jobs every 50 ms until the expected text or type appears or the
 * timeout in seconds runs out. The last test sets the auto-request options before connecting, so
 * the reads come with the connection instead of a command.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace Monitoring.Tests;

/// <summary>
/// Names and device types read from the panel: for one element and for a whole panel.
/// </summary>
public class NamesTypesTests
{
    [AvaloniaFact]
    public async Task Name_of_one_zone_is_read()
    {
        using var session = await Session.Start();
        var zone = session.Select<ZoneElement>("Zone1.1");

        // Select set both SelectedElement and SelectedElements before this, so the command sees
        // Zone1.1 as the whole selection.
        session.Vm.UpdateNameCommand.Execute(null);

        await Session.Until(() => zone.TextForLoaded == "Зона 1 Холл");
    }

    [AvaloniaFact]
    public async Task Names_of_a_whole_panel_are_read()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        session.Select<PanelElement>("Panel2");
        // The update-name button is offered only once a panel is selected, and the whole-panel
        // read below relies on that selection.
        Assert.True(vm.VisibleUpdateNameButton);

        vm.UpdateNameConfigurationCommand.Execute(null);

        // A zone and a device of Panel2 are both checked because the panel read covers both kinds,
        // and 40 seconds allows for the longer run.
        await Session.Until(() => session.Element<ZoneElement>("Zone2.2").TextForLoaded == "Этаж 2 Серверная" &&
                                  session.Element<DeviceElement>("Device2.2").TextForLoaded == "Оповещатель 22", 40);
    }

    [AvaloniaFact]
    public async Task Device_types_of_a_whole_panel_are_read()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        session.Select<PanelElement>("Panel1");
        Assert.True(vm.VisibleCollectDeviceType);
        // Taken before the run so the test can later count which of these buttons are visible.
        var buttons = session.Buttons(vm.CollectDeviceTypeCommand);

        vm.CollectDeviceTypeCommand.Execute(null);
        // The UI thread is held while the types arrive, so the collection ends between two ticks of
        // the view model's timer.
        Thread.Sleep(2000);

        // The three devices each come back with a different type, so a type landing on the wrong
        // device would fail here.
        await Session.Until(() => session.Element<DeviceElement>("Device1.1").DeviceType == EPollerDeviceType.IPD &&
                                  session.Element<DeviceElement>("Device1.2").DeviceType == EPollerDeviceType.IPT &&
                                  session.Element<DeviceElement>("Device1.3").DeviceType == EPollerDeviceType.AMR, 40);
        // Its start button comes back in place of Остановить запрос типов.
        await Session.Until(() => vm.State == EMonitoringState.Connect && buttons.Count(button => button.IsVisible) == 1 &&
                                  buttons.Single(button => button.IsVisible).Content is StackPanel panel &&
                                  panel.Children.OfType<TextBlock>().Single().Text == ResManager.GetDeviceType, 40);
    }

    [AvaloniaFact]
    public async Task Auto_request_options_read_names_and_types_on_connection()
    {
        // Left unconnected so the options are set before the first connection.
        using var session = await Session.Start(connect: false);
        var vm = session.Vm;
        vm.OpenAutoRequestOptionsCommand.Execute(null);
        var window = await Session.Dialog<TallaRen.Vesta.Monitoring.Views.AutoRequestOptionsWindow>();
        var options = (TallaRen.Vesta.Monitoring.ViewModels.AutoRequestOptionsViewModel)window.DataContext!;
        options.GetElementsNamesOnConnection = true;
        options.GetElementsTypesOnConnection = true;
        // Closing through the view model's command keeps the two options for the connection below.
        options.CloseCommand.Execute(window);

        await session.Connect();

        await Session.Until(() => session.Element<DeviceElement>("Device2.2").DeviceType == EPollerDeviceType.AVO &&
                                  session.Element<ZoneElement>("Zone1.3").TextForLoaded == "Зона 3 Офис", 60);
    }
}
