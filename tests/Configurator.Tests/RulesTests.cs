/*
 * Checks rules behind the Configurator's start screen and devices screen. Choosing a configuration
 * in StartPathViewModel must show up in what App.LoadOption reads back. A saved device type report
 * must override freshly counted values until edit mode is turned off. On the devices screen,
 * copied settings must not paste across device types, a typed serial must pick the type whose
 * range holds it, and removing a panel must take its devices with it. The devices screen tests go
 * through ConfiguratorSession and the AddDevice, Panel and Exit helpers of DevicesScreenTests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Headless.XUnit;
using Microsoft.Extensions.Options;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Configurator;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Configuration = TallaRen.Vesta.Common.UI.Settings.Configuration;

namespace Configurator.Tests;

/// <summary>
/// The rules the start and the devices screen rest on.
/// </summary>
public sealed class RulesTests
{
    [Fact]
    public void Chosen_configuration_is_kept_in_the_recent_list_of_appsettings()
    {
        // A new GUID per run means the recent-list assertion cannot match an entry left behind by
        // an earlier run.
        var path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".svc");
        var start = new StartPathViewModel(new Option());
        // LastOpen starts at DateTime.MinValue so the assertion below can tell that choosing the
        // configuration stamped a later time.
        var configuration = new Configuration { FullPath = path, Name = Path.GetFileName(path), LastOpen = DateTime.MinValue };
        start.Option.Configurations.Add(configuration);

        // Setting Configuration is the step under test; the result is then read back through
        // App.LoadOption, not from start.Option.
        start.Configuration = configuration;

        var option = App.LoadOption();
        Assert.Contains(option.Configurations, item => item.FullPath == path && item.LastOpen > DateTime.MinValue);
        // The connection string is "Data Source=" followed by the chosen path.
        Assert.Equal("Data Source=" + path, option.Database.ConnectionStrings);
    }

    [Fact]
    public void Saved_device_type_report_wins_over_new_counts_until_edit_mode_is_turned_off()
    {
        var file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".svc");
        // All three report view models below share this one options object, so they open the same
        // database file.
        var options = Options.Create(new Database { ConnectionStrings = "Data Source=" + file });
        // Any single device type will do, so the first declared value is taken.
        var type = Enum.GetValues<EDeviceType>().First();
        // The counted value is 2; the report is then edited to 7 and saved.
        var report = new DeviceTypeReportViewModel(new Dictionary<EDeviceType, int> { [type] = 2 }, [], options);
        report.Systems[0].Value = 7;
        report.SaveCommand.Execute(null);

        // Reopened with the same count of 2, the report shows the saved 7.
        var reopened = new DeviceTypeReportViewModel(new Dictionary<EDeviceType, int> { [type] = 2 }, [], options);
        Assert.Equal(7, reopened.Systems.Single().Value);

        // Turning edit mode off on the reopened report makes a report built afterwards show the
        // count 2 again.
        reopened.TurnOffEditModeCommand.Execute(null);
        Assert.Equal(2, new DeviceTypeReportViewModel(new Dictionary<EDeviceType, int> { [type] = 2 }, [], options).Systems.Single().Value);
    }

    [AvaloniaFact]
    public async Task Settings_are_not_pasted_to_a_device_of_another_type()
    {
        using var session = new ConfiguratorSession();
        var panel = await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        // The exit is added under the panel, so the source and target of the copy differ in type.
        var exit = await DevicesScreenTests.AddDevice(session, panel, vm => DevicesScreenTests.Exit(vm));

        session.Devices.SelectedDevice = exit;
        session.Devices.CopySettingsElementCommand.Execute(null);
        session.Devices.SelectedDevice = panel;

        // Paste stays disabled because the copied settings came from an exit and the selection is
        // now a panel.
        Assert.False(session.Devices.PasteSettingsElementCommand.CanExecute(null));
    }

    [AvaloniaFact]
    public async Task Typed_serial_number_chooses_the_type_whose_range_holds_it()
    {
        using var session = new ConfiguratorSession();
        await session.WithDialog<AddDeviceWindow>(() => session.Devices.AddElementCommand.ExecuteAsync(null), dialog =>
        {
            var viewModel = (AddDeviceWindowViewModel)dialog.DataContext!;
            // MaxSerialNumber of the last listed type lies inside that type's range, so typing it
            // must select that type.
            var node = viewModel.DeviceTypes.Last();
            var info = DeviceInfoHelper.DeviceInfos[node.Type];

            viewModel.SerialNumber = info.MaxSerialNumber.ToString();
            Assert.Equal(node.Type, viewModel.SelectedType?.Type);

            // A non-numeric serial must produce an error text.
            viewModel.SerialNumber = "abc";
            Assert.NotNull(viewModel.ErrorText);
        });
    }

    [AvaloniaFact]
    public async Task Remove_needs_a_selected_device_and_removes_the_panels_devices_with_it()
    {
        using var session = new ConfiguratorSession();
        // With nothing selected, Remove cannot run.
        Assert.False(session.Devices.RemoveElementCommand.CanExecute(null));
        var panel = await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        await DevicesScreenTests.AddDevice(session, panel, vm => DevicesScreenTests.Exit(vm));
        // After saving and reopening, the panel is looked up again by its serial in the reloaded
        // list.
        session.SaveAndReopen();

        session.Devices.SelectedDevice = session.Devices.Devices.Single(item => item.SerialNumber == panel.SerialNumber);
        session.Devices.RemoveElementCommand.Execute(null);

        // Only the panel was removed, so an empty list shows the exit under it went too.
        Assert.Empty(session.Devices.Devices);
    }
}
