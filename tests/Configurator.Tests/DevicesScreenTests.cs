/*
 * Adds, edits, copies, describes and removes devices on the devices screen through its commands
 * and dialogs, and checks what survives a save and reopen. AddDevice selects the parent first so
 * that the new device goes under it, and takes a DeviceTypeNodeChoice from Of, Panel or Exit,
 * which pair a catalogue node with a serial number at the bottom of that type's range plus an
 * offset. Devices loaded after a reopen are matched by serial number, because they are new
 * objects.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.TreeList;
using Eremex.AvaloniaUI.Controls.TreeList.Visuals;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.UserControls;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace Configurator.Tests;

/// <summary>
/// The jobs of the start and the devices screen, from a configuration file the test creates.
/// </summary>
public sealed class DevicesScreenTests
{
    /// <summary>
    /// Adds a device through the screen's Add command and the add-device window, as a user does:
    /// the serial number is typed, then the type is chosen.
    /// </summary>
    internal static async Task<Device> AddDevice(ConfiguratorSession session, Device? parent, Func<AddDeviceWindowViewModel, DeviceTypeNodeChoice> choose)
    {
        // The Add command puts the new device under the selected one, so null makes it a top-level
        // device such as a panel.
        session.Devices.SelectedDevice = parent;
        Device? added = null;
        await session.WithDialog<AddDeviceWindow>(() => session.Devices.AddElementCommand.ExecuteAsync(null), dialog =>
        {
            var viewModel = (AddDeviceWindowViewModel)dialog.DataContext!;
            // The serial number is set before the type, as a user types them; ErrorText must be
            // null before Add runs.
            var choice = choose(viewModel);
            viewModel.SerialNumber = choice.Serial;
            viewModel.SelectedType = choice.Node;
            Assert.Null(viewModel.ErrorText);
            viewModel.AddCommand.Execute(dialog);
            // AddedDevices can hold more than one device, and the first is the one of the chosen
            // type.
            added = viewModel.AddedDevices.First();
        });
        return added!;
    }

    /// <summary>
    /// The given catalogue type at the first serial of its range (plus the offset).
    /// </summary>
    internal static DeviceTypeNodeChoice Of(AddDeviceWindowViewModel viewModel, EDeviceType type, int offset = 0) =>
        new(viewModel.DeviceTypes.Single(item => item.Type == type), (DeviceInfoHelper.DeviceInfos[type].MinSerialNumber + offset).ToString());

    /// <summary>
    /// The first node in the type list is taken as the panel type, with a serial at its range
    /// minimum plus the offset.
    /// </summary>
    internal static DeviceTypeNodeChoice Panel(AddDeviceWindowViewModel viewModel, int offset = 0)
    {
        var node = viewModel.DeviceTypes.First();
        return new(node, (DeviceInfoHelper.DeviceInfos[node.Type].MinSerialNumber + offset).ToString());
    }

    /// <summary>
    /// An exit device with its own serial range (the catalogue's other child types are modules'
    /// inputs, numbered inside their module).
    /// </summary>
    internal static DeviceTypeNodeChoice Exit(AddDeviceWindowViewModel viewModel, int offset = 0)
    {
        // An exit device qualifies only if its serial range goes above 10, which leaves out child
        // types numbered inside their module.
        var node = viewModel.DeviceTypes.First(item => DeviceTypeHelper.CreateDevice(item.Type) is ExitDevice &&
                                                       DeviceInfoHelper.DeviceInfos[item.Type].MaxSerialNumber > 10);
        return new(node, (DeviceInfoHelper.DeviceInfos[node.Type].MinSerialNumber + offset).ToString());
    }

    [AvaloniaFact]
    public void Create_and_open_gives_an_empty_configuration_on_the_devices_screen()
    {
        using var session = new ConfiguratorSession();

        // Opening the session already created the file on disk and a general setting, with no
        // devices in it.
        Assert.True(File.Exists(session.Path));
        Assert.NotNull(session.Manager.GeneralSetting);
        Assert.Empty(session.Devices.Devices);
        Assert.Equal(session.Path, session.Main.Path);
    }

    /// <summary>
    /// A detector, a siren and a power supply of the catalogue, each as its entity class (the
    /// heat detector with its model's fire temperature), and a display with its three channels,
    /// switched on.
    /// </summary>
    [AvaloniaFact]
    public async Task Added_panel_and_devices_are_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();

        var panel = await AddDevice(session, null, vm => Panel(vm));
        // The detector is added under the panel; its TermFire is expected to be the catalogue's
        // TempFireDefault for IPT.
        var detector = (IPTDevice)await AddDevice(session, panel, vm => Of(vm, EDeviceType.IPT));
        var siren = await AddDevice(session, panel, vm => Of(vm, EDeviceType.SirenCombo_Fire));
        var power = await AddDevice(session, panel, vm => Of(vm, EDeviceType.PS12));
        // The display takes an offset of 10 from its minimum serial, and its three channels are
        // created with it.
        var display = await AddDevice(session, panel, vm => Of(vm, EDeviceType.Display, 10));
        Assert.Same(panel, detector.ParentPanel);
        Assert.Equal(DeviceInfoHelper.DeviceInfos[EDeviceType.IPT].TempFireDefault, detector.TermFire);
        session.SaveAndReopen();

        var devices = session.Devices.Devices;
        Assert.Contains(devices, item => item.SerialNumber == panel.SerialNumber && item is Panel);
        // The reopened device is found by its serial number together with its panel's serial
        // number, so a match under another panel would not count.
        Device Reopened(Device device) => devices.Single(item => item.SerialNumber == device.SerialNumber && item.ParentPanel?.SerialNumber == panel.SerialNumber);
        Assert.Equal(detector.TermFire, Assert.IsType<IPTDevice>(Reopened(detector)).TermFire);
        Assert.IsType<SirenDevice>(Reopened(siren));
        Assert.IsType<PowerSupplyDevice>(Reopened(power));
        var reopenedDisplay = Reopened(display);
        // The display and each of its channels come back switched on.
        Assert.True(reopenedDisplay.State);
        // Order sorts the channel serials, so the order in which they were created or loaded does
        // not matter.
        Assert.Equal(["14900011", "14900012", "14900013"], reopenedDisplay.Children.Select(item => item.SerialNumber).Order());
        Assert.All(reopenedDisplay.Children, item => Assert.True(item.State));
    }

    /// <summary>
    /// AMR-1.04 is chosen by its type, as the other modules are, and comes with its four exits.
    /// </summary>
    [AvaloniaFact]
    public async Task Added_amr_module_comes_with_its_channels()
    {
        using var session = new ConfiguratorSession();
        var panel = await AddDevice(session, null, vm => Panel(vm));

        // The module is chosen by the Amr104 type but is created as Amr104Module with four
        // channels.
        var module = await AddDevice(session, panel, vm => Of(vm, EDeviceType.Amr104));

        Assert.Equal(EDeviceType.Amr104Module, module.Type);
        Assert.Equal(["16100000", "16100001", "16100002", "16100003"], module.Children.Select(item => item.SerialNumber).Order());
    }

    [AvaloniaFact]
    public async Task Edited_property_is_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var panel = await AddDevice(session, null, vm => Panel(vm));
        var exit = await AddDevice(session, panel, vm => Exit(vm));
        // The tree control is shown so that the address cell is a real editor to click.
        session.Window.Content = new DeviceGridTreeUserControl { DataContext = session.Devices };
        session.Window.UpdateLayout();
        // All nodes are expanded so that the exit's row under the panel is created.
        session.Window.GetVisualDescendants().OfType<TreeListControl>().First().ExpandAllNodes();
        session.Devices.SelectedDevice = exit;
        // Dispatcher jobs and a new layout pass let the selected row build its address editor.
        Avalonia.Threading.Dispatcher.UIThread.RunJobs();
        session.Window.UpdateLayout();

        // The address cells: each shows its device's address, and the selected device's takes one of its free addresses.
        ComboBoxEditor AddressCell(Device device) => session.Window.GetVisualDescendants().OfType<TreeListRowControl>()
            .Single(row => row.DataContext == device).GetVisualDescendants().OfType<ComboBoxEditor>().First();
        // The panel's cell shows its address as the selected item or, if nothing is selected, as
        // placeholder text.
        var panelBox = AddressCell(panel).GetVisualDescendants().OfType<Avalonia.Controls.ComboBox>().Single();
        Assert.Equal(panel.AddressString, panelBox.SelectionBoxItem ?? panelBox.PlaceholderText);
        // The selected exit's list offers the screen's FreeAddress values, and the last one is
        // chosen.
        var address = session.Devices.FreeAddress.Last()!;
        ConfiguratorSession.Choose(AddressCell(exit), address);
        session.SaveAndReopen();

        // The chosen address must come back as the exit's AddressString after the reopen.
        Assert.Equal(address, session.Devices.Devices.Single(item => item.SerialNumber == exit.SerialNumber).AddressString);
    }

    [AvaloniaFact]
    public async Task Removed_device_is_gone_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var panel = await AddDevice(session, null, vm => Panel(vm));
        var exit = await AddDevice(session, panel, vm => Exit(vm));

        session.Devices.SelectedDevice = exit;
        session.Devices.RemoveElementCommand.Execute(null);
        // The device leaves the screen's list at once, before any save.
        Assert.DoesNotContain(exit, session.Devices.Devices);
        session.SaveAndReopen();

        Assert.DoesNotContain(session.Devices.Devices, item => item.SerialNumber == exit.SerialNumber);
        // Removing the exit leaves its parent panel in place.
        Assert.Contains(session.Devices.Devices, item => item.SerialNumber == panel.SerialNumber);
    }

    [AvaloniaFact]
    public async Task Copied_settings_are_pasted_to_a_device_of_the_same_type()
    {
        using var session = new ConfiguratorSession();
        var panel = await AddDevice(session, null, vm => Panel(vm));
        var source = (ExitDevice)await AddDevice(session, panel, vm => Exit(vm));
        // Offset 1 gives the target the next serial number of the same exit type.
        var target = (ExitDevice)await AddDevice(session, panel, vm => Exit(vm, 1));
        // Both values are made to differ from the target's, so a paste that did nothing would fail
        // the checks.
        source.AutoOffIfBad = !target.AutoOffIfBad;
        source.ActiveTime = target.ActiveTime + 5;

        session.Devices.SelectedDevice = source;
        session.Devices.CopySettingsElementCommand.Execute(null);
        // Paste is refused while the copied device itself is selected.
        Assert.False(session.Devices.PasteSettingsElementCommand.CanExecute(null));
        session.Devices.SelectedDevice = target;
        session.Devices.PasteSettingsElementCommand.Execute(null);

        Assert.Equal(source.AutoOffIfBad, target.AutoOffIfBad);
        Assert.Equal(source.ActiveTime, target.ActiveTime);
        // Settings are copied, but the serial number stays the target's own.
        Assert.NotEqual(source.SerialNumber, target.SerialNumber);
    }

    [AvaloniaFact]
    public async Task Added_description_is_given_to_the_selected_device()
    {
        using var session = new ConfiguratorSession();
        var panel = await AddDevice(session, null, vm => Panel(vm));
        var exit = await AddDevice(session, panel, vm => Exit(vm));

        session.Devices.SelectedDevice = exit;
        await session.WithDialog<AddDescriptionWindow>(() => session.Devices.AddDescriptionCommand.ExecuteAsync(null), dialog =>
        {
            var viewModel = (AddDescriptionWindowViewModel)dialog.DataContext!;
            // The abbreviation is typed in lower case and is expected to be stored in upper case.
            viewModel.Abbreviation = "lk";
            viewModel.Notation = "Лестничная клетка";
            viewModel.AddDescriptionCommand.Execute(dialog);
        });

        Assert.Equal("LK", exit.Description?.Abbreviation);
        // The new description also joins the screen's shared list of descriptions.
        Assert.Contains(session.Devices.Descriptions, item => item.Abbreviation == "LK");
        session.SaveAndReopen();
        Assert.Equal("LK", session.Devices.Devices.Single(item => item.SerialNumber == exit.SerialNumber).Description?.Abbreviation);
    }

    [AvaloniaFact]
    public async Task Device_type_report_counts_the_devices()
    {
        using var session = new ConfiguratorSession();
        var panel = await AddDevice(session, null, vm => Panel(vm));
        var exit = await AddDevice(session, panel, vm => Exit(vm));
        // Two exits of the same type are added so that the report has to count them as 2.
        await AddDevice(session, panel, vm => Exit(vm, 1));
        var display = await AddDevice(session, panel, vm => Of(vm, EDeviceType.Display, 10));

        // Opened from the main window's toolbar, at the window's default size.
        var main = new MainWindow();
        // The window's content is set after it is shown, and the session becomes the dialogs'
        // owner before the toolbar button is clicked.
        main.Show();
        main.DataContext = session.Main;
        session.OwnDialogs();
        main.UpdateLayout();
        // The report opens from the toolbar button with this caption, clicked at its centre as a
        // mouse would.
        ConfiguratorSession.Click(main.GetVisualDescendants().OfType<Avalonia.Controls.Button>().Single(item => Equals(item.Content, "Типы устройств")));
        // The report window is owned by the session's window because OwnDialogs set that window as
        // owner.
        var dialog = session.Window.OwnedWindows.OfType<DeviceTypeReportWindow>().Single();
        var report = (DeviceTypeReportViewModel)dialog.DataContext!;
        Assert.Equal(ResManager.GetDevicesTypeSystem, dialog.Title);
        // The exit type's count fits the text area of its box.
        dialog.UpdateLayout();
        // The count box is the NumericUpDown whose DataContext has the exit's type.
        var count = dialog.GetVisualDescendants().OfType<Avalonia.Controls.NumericUpDown>().First(item => item.DataContext is DeviceSystemItem { Type: var type } && type == exit.Type);
        var shown = count.GetVisualDescendants().OfType<Avalonia.Controls.Presenters.TextPresenter>().Single();
        Assert.Equal("2", shown.Text);
        // The count's text is measured at the presenter's font, and the ScrollViewer's width must
        // be at least that text width, or the digit would be cut off.
        var text = new Avalonia.Controls.TextBlock { Text = shown.Text, FontSize = shown.FontSize, FontFamily = shown.FontFamily };
        text.Measure(Avalonia.Size.Infinity);
        Assert.True(shown.FindAncestorOfType<Avalonia.Controls.ScrollViewer>()!.Bounds.Width >= text.DesiredSize.Width);
        // The report's view model stays readable after both windows are closed.
        dialog.Close();
        main.Close();

        Assert.Equal(2, report.Systems.Single(item => item.Type == exit.Type).Value);
        // Each of the display's three channels is counted once under its own type.
        Assert.All(display.Children, channel => Assert.Equal(1, report.Systems.Single(item => item.Type == channel.Type).Value));
        // Both totals expect six devices from what this test added.
        Assert.Equal(string.Format(ResManager.CountDevices, 6), report.SystemTotalCount);
        Assert.Equal(string.Format(ResManager.CountDevices, 6), report.PanelTotalCount);
    }

    [AvaloniaFact]
    public async Task Serial_number_already_taken_is_shown_as_the_codes_error()
    {
        using var session = new ConfiguratorSession();
        var panel = await AddDevice(session, null, vm => Panel(vm));
        // The selection is cleared so the new device would be top-level, next to the existing
        // panel.
        session.Devices.SelectedDevice = null;

        await session.WithDialog<AddDeviceWindow>(() => session.Devices.AddElementCommand.ExecuteAsync(null), dialog =>
        {
            var viewModel = (AddDeviceWindowViewModel)dialog.DataContext!;
            viewModel.SelectedType = viewModel.DeviceTypes.First(item => item.Type == panel.Type);
            // The type is set before the serial number, so the duplicate check runs on the panel
            // type with the panel's taken serial.
            viewModel.SerialNumber = panel.SerialNumber!;

            Assert.Contains(ResManager.SerialNumberIsAlreadyTaken, viewModel.ErrorText);
            // Add is refused, so the callback ends with the dialog still open and WithDialog
            // closes it.
            Assert.False(viewModel.AddCommand.CanExecute(dialog));
        });
        // No second device with that serial number was added.
        Assert.Single(session.Devices.Devices, item => item.SerialNumber == panel.SerialNumber);
    }
}

/// <summary>
/// A catalogue node paired with the serial number typed for it in the add-device window.
/// </summary>
internal sealed record DeviceTypeNodeChoice(TallaRen.Vesta.Configurator.Models.DeviceTypeNode Node, string Serial);
