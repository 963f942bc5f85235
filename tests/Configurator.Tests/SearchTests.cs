using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using PanelStub;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Services;
using TallaRen.Vesta.Configurator.ViewModels.RootViewModels;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Panel = TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel;

namespace Configurator.Tests;

/// <summary>
/// A serial port with the panel stand-in behind it: the in-process stand-in, a socat pty linked to
/// it, and the pty's slave held open so the port outlives each close by the SDK.
/// </summary>
internal sealed class PanelPort : IDisposable
{
    private readonly Process socat;
    private readonly FileStream hold;

    /// <summary>
    /// With no installation the port is silent: the pty's other end is a second pty nobody reads.
    /// </summary>
    public PanelPort(Installation? installation)
    {
        Name = Path.Combine(Path.GetTempPath(), "ttyCfg" + Guid.NewGuid().ToString("N")[..8]);
        Stub = installation is null ? null : Server.Start(0, installation);
        var target = Stub is null ? "pty,raw,echo=0" : $"tcp:127.0.0.1:{Stub.Port}";
        socat = Process.Start(new ProcessStartInfo("socat", $"pty,link={Name},raw,echo=0,waitslave {target}")
        {
            RedirectStandardError = true
        })!;
        var watch = Stopwatch.StartNew();
        while (!File.Exists(Name) && watch.Elapsed < TimeSpan.FromSeconds(5))
        {
            System.Threading.Thread.Sleep(20);
        }

        hold = File.Open(Name, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite);
    }

    public string Name { get; }

    public Server? Stub { get; }

    public void Dispose()
    {
        hold.Dispose();
        if (!socat.HasExited)
        {
            socat.Kill();
        }

        socat.WaitForExit();
        File.Delete(Name);
        Stub?.Dispose();
    }
}

/// <summary>
/// The search from the devices screen's Search command, against the panel stand-in on
/// a socat pty: what the search finds, the reads it leads to, cancel, and a port with no panel.
/// </summary>
public sealed class SearchTests
{
    private const uint MainSerial = 15903941, SecondSerial = 15900202, KeyboardSerial = 10200303;

    private static async Task Until(Func<bool> condition, int seconds = 30)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(seconds), "timed out");
            await Task.Delay(100);
        }
    }

    /// <summary>
    /// Opens the search dialog through the devices screen's Search command, picks the port and
    /// searches until the stand-in's two panels and keyboard are listed.
    /// </summary>
    private static async Task<(SearchDeviceWindow Window, SearchDeviceViewModel ViewModel, Task Searching)> Search(
        ConfiguratorSession session, PanelPort port, int count = 3)
    {
        session.OwnDialogs();
        session.Devices.SearchCommand.Execute(null);
        var window = session.Window.OwnedWindows.OfType<SearchDeviceWindow>().Last();
        var viewModel = (SearchDeviceViewModel)window.DataContext!;
        viewModel.ComPort = port.Name;
        var searching = viewModel.SearchDeviceCommand.ExecuteAsync(null);
        await Until(() => viewModel.Panels.Count >= count);
        return (window, viewModel, searching);
    }

    /// <summary>
    /// Marks one found device for reading, reads, and hands the dialog the read opens to the test.
    /// </summary>
    private static async Task Read<TDialog>(SearchDeviceWindow window, SearchDeviceViewModel viewModel, uint serial,
        Action<TDialog> act) where TDialog : Window
    {
        viewModel.Panels.Single(item => item.SerialNumber == serial.ToString()).IsNeedRead = true;
        var reading = viewModel.ReadConfigurationCommand.ExecuteAsync(window);
        await Until(() => window.OwnedWindows.OfType<TDialog>().Any() || reading.IsCompleted);
        act(window.OwnedWindows.OfType<TDialog>().Single());
        await reading;
        Assert.False(window.IsVisible);
    }

    [AvaloniaFact]
    public async Task Search_finds_the_panels_and_the_keyboard_with_type_and_mode()
    {
        using var port = new PanelPort(Installation.CreateDefault());
        using var session = new ConfiguratorSession();

        var (window, viewModel, searching) = await Search(session, port);

        var found = viewModel.Panels.ToDictionary(item => item.SerialNumber);
        Assert.Equal((ResManager.Panel, EDeviceMode.Panel), (found[MainSerial.ToString()].Type, found[MainSerial.ToString()].Mode));
        Assert.Equal((ResManager.Panel, EDeviceMode.Panel), (found[SecondSerial.ToString()].Type, found[SecondSerial.ToString()].Mode));
        Assert.Equal((ResManager.Keyboard, EDeviceMode.Keyboard), (found[KeyboardSerial.ToString()].Type, found[KeyboardSerial.ToString()].Mode));
        Assert.False(viewModel.ReadConfigurationCommand.CanExecute(window));
        window.Close();
        await searching;
    }

    [AvaloniaFact]
    public async Task Reading_a_panels_device_list_adds_the_panel_and_its_devices()
    {
        using var port = new PanelPort(Installation.CreateDefault());
        using var session = new ConfiguratorSession();
        var (window, viewModel, _) = await Search(session, port);

        await Read<DeviceListWindow>(window, viewModel, MainSerial, dialog =>
        {
            var list = (DeviceListViewModel)dialog.DataContext!;
            Assert.Equal(new[] { (100101u, EDeviceType.IPD), (9000102u, EDeviceType.IPT), (15000103u, EDeviceType.AMK) },
                list.Devices.Select(item => (item.SerialNumber, item.Type)));
            list.ApplyCommand.Execute(dialog);
        });

        var panel = session.Devices.Devices.OfType<Panel>().Single(item => item.SerialNumber == MainSerial.ToString());
        Assert.Equal(new[] { ("100101", typeof(IPDDevice)), ("15000103", typeof(AMKDevice)), ("9000102", typeof(IPTDevice)) },
            session.Devices.Devices.Where(item => item.ParentPanel == panel && item != panel).Select(item => (item.SerialNumber!, item.GetType())).OrderBy(item => item.Item1));
    }

    [AvaloniaFact]
    public async Task Reading_a_keyboard_shows_the_type_it_reports()
    {
        using var port = new PanelPort(Installation.CreateDefault());
        using var session = new ConfiguratorSession();
        var (window, viewModel, _) = await Search(session, port);

        await Read<KeyboardListWindow>(window, viewModel, KeyboardSerial, dialog =>
        {
            var keyboard = (KeyboardListViewModel)dialog.DataContext!;
            Assert.Equal(EDeviceType.DC3232, keyboard.Type);
            keyboard.CloseCommand.Execute(dialog);
        });
    }

    [AvaloniaFact]
    public async Task Cancel_ends_the_search()
    {
        using var port = new PanelPort(Installation.CreateDefault());
        using var session = new ConfiguratorSession();
        var (window, viewModel, searching) = await Search(session, port);
        Assert.True(viewModel.SearchVisibility);

        viewModel.CancelLoadingCommand.Execute(null);

        await Until(() => searching.IsCompleted, 5);
        Assert.False(viewModel.SearchVisibility);
        Assert.True(viewModel.SearchDeviceCommand.CanExecute(null));
        window.Close();
    }

    [AvaloniaFact]
    public async Task A_port_with_no_panel_ends_with_devices_not_found()
    {
        using var port = new PanelPort(Installation.CreateDefault());
        using var silent = new PanelPort(null);
        using var session = new ConfiguratorSession();
        var (window, viewModel, _) = await Search(session, port);
        Window? message = null;
        using var opened = Window.WindowOpenedEvent.AddClassHandler<Window>((sender, _) => message ??= sender.Title == ResManager.DevicesNotFoundCaption ? sender : null);
        viewModel.ComPort = silent.Name;
        viewModel.Panels.Single(item => item.SerialNumber == SecondSerial.ToString()).IsNeedRead = true;

        var reading = viewModel.ReadConfigurationCommand.ExecuteAsync(window);
        await Until(() => message is not null);
        Assert.Contains(SecondSerial.ToString(), ((TextBlock)((DockPanel)message!.Content!).Children.Last()).Text);
        message.Close();
        await reading;

        Assert.Empty(session.Devices.Devices);
    }
    [AvaloniaFact]
    public async Task Reading_a_panels_access_key_puts_its_code_in_the_access_key()
    {
        using var port = new PanelPort(Installation.CreateDefault());
        using var session = new ConfiguratorSession();
        var screen = session.Main.Screens.Select(tab => tab.Screen).OfType<AccessKeysGridViewModel>().Single();
        await session.WithDialog<AddAccessKeyWindow>(() => screen.AddElementCommand.ExecuteAsync(null), dialog =>
        {
            var add = (AddAccessKeyWindowViewModel)dialog.DataContext!;
            add.Code = "0011223344556677";
            add.Name = "Ключ";
            add.AddAccessKeyCommand.Execute(dialog);
        });
        var key = screen.SelectedAccessKey = screen.AccessKeys.Single();

        var editing = screen.EditElementCommand.ExecuteAsync(null);
        var window = session.Window.OwnedWindows.OfType<EditAccessKeySettingsWindow>().Last();
        var edit = (EditAccessKeySettingsViewModel)window.DataContext!;
        edit.ComPort = port.Name;
        edit.SerialNumber = SecondSerial.ToString();
        await edit.ReadCodeCommand.ExecuteAsync(null);
        edit.ApplyCommand.Execute(window);
        await editing;

        Assert.Equal("8877665544332211", key.Code);
    }

    /// <summary>
    /// What the search lists a serial as: from the top of the panel range up POO/SPI (RSR), the
    /// panel range a panel, from the keyboard range up to the panels a keyboard, below it (and no
    /// serial) ICMB; the keyboard range is the catalogue's keyboard models' one.
    /// </summary>
    [Fact]
    public void Type_and_mode_follow_the_serial_range()
    {
        var panel = DeviceInfoHelper.DeviceInfos[EDeviceType.Panel];
        var keyboard = DeviceInfoHelper.DeviceInfos[EDeviceType.PIN];
        Assert.Equal(DeviceInfoHelper.DeviceInfos[EDeviceType.DC3232].MinSerialNumber, keyboard.MinSerialNumber);
        var cases = new (uint? Serial, string Type, EDeviceMode Mode)[]
        {
            ((uint)panel.MaxSerialNumber, ResManager.POOSPIName, EDeviceMode.RSR),
            ((uint)panel.MaxSerialNumber - 1, ResManager.Panel, EDeviceMode.Panel),
            ((uint)panel.MinSerialNumber, ResManager.Panel, EDeviceMode.Panel),
            ((uint)panel.MinSerialNumber - 1, ResManager.Keyboard, EDeviceMode.Keyboard),
            ((uint)keyboard.MinSerialNumber, ResManager.Keyboard, EDeviceMode.Keyboard),
            ((uint)keyboard.MinSerialNumber - 1, ResManager.ICMBName, EDeviceMode.ICMBMemory),
            (null, ResManager.ICMBName, EDeviceMode.ICMBMemory),
        };

        foreach (var (serial, type, mode) in cases)
        {
            Assert.Equal((type, mode), (SearchService.GetTypeBySerial(serial, panel, keyboard), SearchService.GetModeBySerial(serial, panel, keyboard)));
        }
    }

    /// <summary>
    /// A panel's device is read as the type its serial gives, or with "Ex devices" marked as that
    /// model's explosion-proof variant where the catalogue has one; a keyboard as the model its
    /// type code names, or by its serial when the code names no keyboard model.
    /// </summary>
    [Fact]
    public void Read_types_follow_the_serial_the_ex_mark_and_the_keyboard_code()
    {
        Assert.Equal(EDeviceType.fp_01_d, DeviceListViewModel.GetType(10300101, 0, false));
        Assert.Equal(EDeviceType.fp_01_d_ex, DeviceListViewModel.GetType(10300101, 0, true));
        Assert.Equal(EDeviceType.AMK, DeviceListViewModel.GetType(15000101, 0, true));
        Assert.Equal(EDeviceType.DCF, KeyboardListViewModel.GetType((byte)EDeviceType.DCF, KeyboardSerial));
        Assert.Equal(DeviceTypeHelper.GetDeviceType(KeyboardSerial, 16), KeyboardListViewModel.GetType(16, KeyboardSerial));
    }
}
