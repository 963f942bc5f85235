using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Headless.XUnit;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace Configurator.Tests;

/// <summary>
/// The keyboard jobs: a keyboard added on the devices screen opens as its own screen, its LEDs and
/// keys are edited, kept, copied and printed.
/// </summary>
public sealed class KeyboardTests
{
    private static async Task<(Device Keyboard, KeyboardViewModel Screen)> AddKeyboard(ConfiguratorSession session, EDeviceType type)
    {
        var panel = await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var keyboard = await DevicesScreenTests.AddDevice(session, panel, vm =>
        {
            var node = vm.DeviceTypes.First(item => item.Type == type);
            return new DeviceTypeNodeChoice(node, DeviceInfoHelper.DeviceInfos[type].MinSerialNumber.ToString());
        });
        session.Devices.SelectedDevice = keyboard;
        await session.Devices.EditKeyboardCommand.ExecuteAsync(null);
        return (keyboard, (KeyboardViewModel)session.Main.SelectedScreen!.Screen);
    }

    private static KeyboardViewModel Reopen(ConfiguratorSession session, Device keyboard)
    {
        session.SaveAndReopen();
        session.Devices.SelectedDevice = session.Devices.Devices.Single(item => item.SerialNumber == keyboard.SerialNumber);
        session.Devices.EditKeyboardCommand.Execute(null);
        return (KeyboardViewModel)session.Main.SelectedScreen!.Screen;
    }

    [AvaloniaFact]
    public async Task Keyboard_opens_as_a_screen_with_its_leds_and_keys()
    {
        using var session = new ConfiguratorSession();

        var (_, screen) = await AddKeyboard(session, EDeviceType.D_64);

        Assert.Equal(64, screen.Leds.Count);
        Assert.Equal(Enumerable.Range(1, 64), screen.Leds.Select(item => item.Address));
        Assert.Contains(TallaRen.Vesta.Configurator.MainWindow.KeyboardContext, item => item == screen);
    }

    [AvaloniaFact]
    public async Task Led_and_key_settings_are_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var (keyboard, screen) = await AddKeyboard(session, EDeviceType.D_64);

        screen.ClickLedCommand.Execute(screen.Leds[4]);
        screen.SelectedLed!.Mode = ELedMode.UserAlarm;
        screen.SelectedLed.LedColor = ELedColor.Yellow;
        screen.SelectedLed.Description = "Холл";
        screen.ClickKeyCommand.Execute(screen.Keys[0]);
        screen.SelectedKey!.Description = "Тревога";

        var reopened = Reopen(session, keyboard);
        var led = reopened.Leds.Single(item => item.Address == 5);
        Assert.Equal(ELedMode.UserAlarm, led.Mode);
        Assert.Equal(ELedColor.Yellow, led.LedColor);
        Assert.Equal("Холл", led.Description);
        Assert.Contains(reopened.Keys, item => item.Description == "Тревога");
    }

    [AvaloniaFact]
    public async Task Led_settings_are_copied_to_another_led()
    {
        using var session = new ConfiguratorSession();
        var (_, screen) = await AddKeyboard(session, EDeviceType.D_64);
        screen.ClickLedCommand.Execute(screen.Leds[0]);
        screen.SelectedLed!.Mode = ELedMode.UserAlarm;
        screen.SelectedLed.LedColor = ELedColor.Yellow;
        screen.SelectedLed.Sound = true;

        screen.CopySettingsElementCommand.Execute(null);
        Assert.False(screen.PasteSettingsElementCommand.CanExecute(null));
        screen.ClickLedCommand.Execute(screen.Leds[9]);
        screen.PasteSettingsElementCommand.Execute(null);

        Assert.Equal(ELedMode.UserAlarm, screen.Leds[9].Mode);
        Assert.Equal(ELedColor.Yellow, screen.Leds[9].LedColor);
        Assert.True(screen.Leds[9].Sound);
        Assert.True(screen.Leds[9].IsSelected);
        Assert.False(screen.Leds[0].IsSelected);
    }

    [AvaloniaFact]
    public async Task Labels_are_printed_to_a_pdf()
    {
        using var session = new ConfiguratorSession();
        var (_, screen) = await AddKeyboard(session, EDeviceType.D_64);
        screen.Leds[0].Description = "Этаж 1";
        var pdf = Path.Combine(System.AppContext.BaseDirectory, "D64.pdf");
        File.Delete(pdf);

        screen.PrintCommand.Execute(false);

        Assert.True(File.Exists(pdf));
        Assert.StartsWith("%PDF", File.ReadAllText(pdf)[..4]);
    }

    [AvaloniaFact]
    public async Task Led_mode_without_its_link_is_shown_as_the_codes_error()
    {
        using var session = new ConfiguratorSession();
        var (_, screen) = await AddKeyboard(session, EDeviceType.D_64);
        screen.ClickLedCommand.Execute(screen.Leds[2]);

        screen.SelectedLed!.Mode = ELedMode.AreaMonitoringStatus;

        Assert.Equal(ResManager.NoLinkDeviceOrZone, screen.SelectedLedError);
    }
}
