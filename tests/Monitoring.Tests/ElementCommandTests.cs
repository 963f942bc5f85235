/*
 * Checks the zone and device commands of the main window's view model against the panel server
 * held by Session. Each test selects an element by its id and runs a command on it. It then waits
 * with Session.Until for the element, the server's installation or the event list to show the
 * result, because answers arrive after the command returns. Counters on the view model and the
 * enabled state of the window's buttons are checked along the way. The last test disposes the
 * server to see a failed command reported in a message window.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using TallaRen.Vesta.Monitoring.Enums;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace Monitoring.Tests;

/// <summary>
/// Each zone and device command, run from the main window's commands on the selected element,
/// changes the element in the tree as the panel reports it back.
/// </summary>
public class ElementCommandTests
{
    [AvaloniaFact]
    public async Task Auto_off_and_on_switch_a_zone()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var zone = session.Select<ZoneElement>("Zone2.1");

        vm.AutoOffCommand.Execute(null);
        await Session.Until(() => zone.State == EZoneState.AutoOff);
        Assert.Equal(2, vm.AutoOffCount);
        // The panel's AutoOff event for the zone comes back later and is waited for. The command
        // line, logged when the command was sent, is checked at once.
        await Session.Until(() => vm.Events.Any(item => item.Id == "Zone2.1" && item.Text == "AutoOff"));
        Assert.Contains(vm.Events, item => item.Type == EMessageType.Command && item.Text == "EvsysAutoOff 2.1");

        session.Select<ZoneElement>("Zone2.1");
        vm.AutoOnCommand.Execute(null);
        await Session.Until(() => zone.State == EZoneState.AutoOn);
    }

    [AvaloniaFact]
    public async Task Block_and_unblock_a_zone_and_a_device()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var zone = session.Select<ZoneElement>("Zone2.2");
        vm.BlockCommand.Execute(null);
        await Session.Until(() => zone.State == EZoneState.Blocked);

        var device = session.Select<DeviceElement>("Device2.1");
        vm.BlockCommand.Execute(null);
        await Session.Until(() => device.State == EDeviceState.Block);
        // The count is 2 once both the zone and the device are blocked.
        Assert.Equal(2, vm.DisableCount);

        // Unblocking goes in reverse order, device first: the device ends at Ok and the zone at
        // AutoOn rather than Ok.
        vm.UnblockCommand.Execute(null);
        await Session.Until(() => device.State == EDeviceState.Ok);
        session.Select<ZoneElement>("Zone2.2");
        vm.UnblockCommand.Execute(null);
        await Session.Until(() => zone.State == EZoneState.AutoOn);
    }

    [AvaloniaFact]
    public async Task Delayed_start_suspend_and_start_without_delay_drive_a_zone_in_alarm()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var zone = session.Select<ZoneElement>("Zone1.2");

        // The zone steps through DelayCountdown, PauseCountdown and StartSuccess. Each command is
        // sent only after the previous state has been reached.
        vm.DelayedStartCommand.Execute(null);
        await Session.Until(() => zone.State == EZoneState.DelayCountdown);
        vm.SuspendLaunchCommand.Execute(null);
        await Session.Until(() => zone.State == EZoneState.PauseCountdown);
        // One suspended launch is counted after the pause, and one launch after starting without
        // delay.
        Assert.Equal(1, vm.SuspendLaunchCount);
        vm.StartWithoutDelayCommand.Execute(null);
        await Session.Until(() => zone.State == EZoneState.StartSuccess);
        Assert.Equal(1, vm.LaunchCount);
    }

    [AvaloniaFact]
    public async Task Reset_puts_a_zone_in_alarm_back_to_rest()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var zone = session.Select<ZoneElement>("Zone1.2");
        var startWithoutDelay = session.Buttons(vm.StartWithoutDelayCommand).Single();
        // Zone1.2 starts in alarm, which is why starting without delay is enabled before the
        // reset.
        Assert.True(startWithoutDelay.IsEffectivelyEnabled);

        vm.ResetCommand.Execute(null);

        // The button follows the zone leaving alarm while it stays selected.
        await Session.Until(() => zone.State == EZoneState.AutoOn && !startWithoutDelay.IsEffectivelyEnabled);
        // After the reset the view model counts no alarms.
        Assert.Equal(0, vm.AlarmCount);
    }

    [AvaloniaFact]
    public async Task Reset_all_resets_every_panel()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        session.Select<ZoneElement>("Zone1.2");
        vm.DelayedStartCommand.Execute(null);
        // The countdown is waited for first, so reset all acts on a zone that is already counting
        // down.
        await Session.Until(() => session.Element<ZoneElement>("Zone1.2").State == EZoneState.DelayCountdown);

        vm.ResetAllCommand.Execute(null);

        await Session.Until(() => session.Element<ZoneElement>("Zone1.2").State == EZoneState.AutoOn);
        // Reset all brings the zone back to AutoOn and leaves no launch counted.
        Assert.Equal(0, vm.LaunchCount);
    }

    [AvaloniaFact]
    public async Task Fire_zone_start_sends_the_zone_alarm_to_the_panel()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        session.Select<ZoneElement>("Zone1.2");
        // The server's archive length before the command; the only effect checked is that at least
        // one entry is added.
        var before = session.Server.Read(installation => installation.Main.Archive.Count);

        vm.StartFireZoneCommand.Execute(null);

        await Session.Until(() => session.Server.Read(installation => installation.Main.Archive.Count) > before);
    }

    [AvaloniaFact]
    public async Task Turn_on_and_off_an_exit_device()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var device = session.Select<DeviceElement>("Device1.3");
        var turnOn = session.Buttons(vm.TurnOnCommand).Single();
        var turnOff = session.Buttons(vm.TurnOffCommand).Single();
        // Until the device type is known, the turn-on button stays disabled.
        Assert.False(turnOn.IsEffectivelyEnabled);

        // The buttons follow the selected device as its type and then its state arrive.
        vm.CollectDeviceTypeCommand.Execute(null);
        // CollectDeviceType must finish first; the wait needs both the AMR type and the button
        // enabled.
        await Session.Until(() => device.DeviceType == EPollerDeviceType.AMR && turnOn.IsEffectivelyEnabled);
        Assert.True(vm.VisibleTurnButton);
        // Turn-off stays disabled while the exit is not active.
        Assert.False(turnOff.IsEffectivelyEnabled);

        vm.TurnOnCommand.Execute(null);
        await Session.Until(() => device.State == EDeviceState.ExitActive && turnOff.IsEffectivelyEnabled);
        vm.TurnOffCommand.Execute(null);
        await Session.Until(() => device.State == EDeviceState.ExitOff);
        // The start-test line logged by TurnOn is already there, while the stop-test line is
        // waited for.
        Assert.Contains(vm.Events, item => item.Type == EMessageType.Command && item.Text == "EvsysStartTest 1.3");
        await Session.Until(() => vm.Events.Any(item => item.Type == EMessageType.Command && item.Text == "EvsysStopTest 1.3"));
    }

    [AvaloniaFact]
    public async Task Disable_notification_silences_the_panel()
    {
        using var session = await Session.Start();
        session.Select<PanelElement>("Panel1");

        session.Vm.DisableNotificationCommand.Execute(null);

        // The result is read from the server's installation, not from the view model.
        await Session.Until(() => session.Server.Read(installation => installation.Main.SoundOff));
    }

    [AvaloniaFact]
    public async Task Set_time_sets_the_panel_clock_and_logs_a_time_change()
    {
        using var session = await Session.Start();
        // Server.Read runs the lambda on the installation. Here it moves the clock five hours off,
        // so setting the time has something to correct.
        session.Server.Read(installation => installation.ClockOffset = TimeSpan.FromHours(5));
        session.Select<PanelElement>("Panel1");

        session.Vm.SetTimeCommand.Execute(null);

        // Math.Abs accepts a clock up to one minute ahead or behind.
        await Session.Until(() => session.Server.Read(installation => Math.Abs(installation.ClockOffset.TotalMinutes) < 1));
        await Session.Until(() => session.Vm.Events.Any(item => item.Type == EMessageType.Command && item.Text.Contains("TimeChange")));
    }

    [AvaloniaFact]
    public async Task Version_of_a_device_and_of_a_panel()
    {
        using var session = await Session.Start();
        var device = session.Select<DeviceElement>("Device1.1");
        session.Vm.GetVersionCommand.Execute(null);
        await Session.Until(() => device.Info == "12.3");

        var panel = session.Select<PanelElement>("Panel1");
        session.Vm.GetVersionCommand.Execute(null);
        // Waiting for any text and then comparing it makes a wrong version fail the assert instead
        // of running out the wait.
        await Session.Until(() => panel.Info != string.Empty);
        Assert.Equal("23", panel.Info);
    }

    [AvaloniaFact]
    public async Task A_command_the_panel_fails_is_reported_to_the_operator()
    {
        using var session = await Session.Start();
        session.Select<PanelElement>("Panel1");
        // With the server disposed before the command, the command cannot reach the panel and
        // fails.
        session.Server.Dispose();

        session.Vm.GetVersionCommand.Execute(null);

        // Searches the windows Session has opened for a visible one whose text starts with the
        // failure message. Answer then presses OK on it.
        await Session.Until(() => Session.Opened.Any(window => window.IsVisible && window.GetLogicalDescendants()
            .OfType<TextBlock>().Any(text => text.Text?.StartsWith("Не удалось выполнить команду") == true)));
        await Session.Answer("OK");
    }
}
