/*
 * Checks the rules the main window's jobs rest on, each from a fresh Session: the element tree's
 * order, the hide filter, the events grid's order and kind filter, the counter colours, and which
 * element commands can run for a selection. The tree and grid checks find the Eremex
 * TreeListControl by name in the window and map each node back to its element or event through
 * node.Content. The filter test instead calls the view model's filter command with nodes built by
 * hand, so it needs no connection.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.ViewModels;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace Monitoring.Tests;

/// <summary>
/// The rules the jobs rest on: the tree's order and filter, the counters' colours and the element
/// commands an element refuses.
/// </summary>
public class RuleTests
{
    /// <summary>
    /// Every node's Content is expected to be a VestaElement; any other content makes the cast
    /// throw.
    /// </summary>
    private static string Id(TreeListNode node) => ((VestaElement)node.Content).Id;

    [AvaloniaFact]
    public async Task Tree_puts_panels_first_then_devices_then_zones_each_by_address()
    {
        using var session = await Session.Start();
        var tree = session.Window.FindControl<TreeListControl>("ElementsTree")!;
        // The tree may lag behind the elements right after connecting, so the order check waits
        // until every element has a visible node.
        await Session.Until(() => tree.VisibleNodes.Count == session.Vm.Elements.Count, 5);

        // Panel3 has no children and comes last; under each panel, devices come before zones and
        // each kind goes by address.
        Assert.Equal(["Panel1", "Device1.1", "Device1.2", "Device1.3", "Zone1.1", "Zone1.2", "Zone1.3",
                "Panel2", "Device2.1", "Device2.2", "Zone2.1", "Zone2.2", "Panel3"],
            tree.VisibleNodes.Select(Id));
    }

    [AvaloniaFact]
    public async Task Hide_filter_keeps_what_the_grid_already_hid()
    {
        using var session = await Session.Start(connect: false);
        var vm = session.Vm;
        // These elements are not part of the session, so each filter call sees only what it is
        // given.
        var zone = new ZoneElement(1, 1) { Hide = true };
        var other = new ZoneElement(1, 2);
        vm.HideElement = true;

        // Runs the filter on one node with the visibility the grid had already chosen, and returns
        // the args so the result can be read.
        TreeListCustomNodeFilterEventArgs Filter(VestaElement element, bool visible)
        {
            var args = new TreeListCustomNodeFilterEventArgs(new TreeListNode(element), visible);
            vm.CustomNodeElementFilterCommand.Execute(args);
            return args;
        }

        // With HideElement on, a marked element keeps the grid's choice, true or false, while an
        // unmarked one is hidden even when the grid showed it.
        Assert.True(Filter(zone, true).Visible);
        Assert.False(Filter(zone, false).Visible);
        Assert.False(Filter(other, true).Visible);
        vm.HideElement = false;
        // With HideElement off, the unmarked element keeps its visibility.
        Assert.True(Filter(other, true).Visible);
    }

    [AvaloniaFact]
    public async Task Events_grid_shows_the_chosen_kinds_newest_first()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var grid = session.Window.FindControl<TreeListControl>("EventsGrid")!;
        session.Select<ZoneElement>("Zone2.1");
        vm.AutoOffCommand.Execute(null);
        // Turning a zone's automatics off yields both Info and other messages, so both kinds exist
        // before the order and the filter are checked.
        await Session.Until(() => vm.Events.Any(item => item.Type == TallaRen.Vesta.Monitoring.Enums.EMessageType.Info) &&
                                  vm.Events.Any(item => item.Type != TallaRen.Vesta.Monitoring.Enums.EMessageType.Info));

        var numbers = grid.VisibleNodes.Select(node => ((Event)node.Content).Number).ToList();
        // Newest first means event numbers fall down the grid, for example 7, 6, 5.
        Assert.Equal(numbers.OrderDescending(), numbers);

        vm.ShowInfo = false;
        // Read straight after ShowInfo is turned off, so the filter must act at once; a non-Info
        // event must remain for the check to mean anything.
        var shown = grid.GetFilteredNodes().Select(node => (Event)node.Content).ToList();
        Assert.NotEmpty(shown);
        Assert.DoesNotContain(shown, item => item.Type == TallaRen.Vesta.Monitoring.Enums.EMessageType.Info);
    }

    [AvaloniaFact]
    public async Task Counters_take_the_colour_of_their_state_only_while_non_zero()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var colours = VestaElement.StatusPriorityDic;

        // On connection the alarm, defect and auto-off counters are non-zero and take their state
        // colours, while the launch, disable and suspend counters are zero and stay grey.
        Assert.Equal(colours[EPriority.Red], vm.AlarmCountFill);
        Assert.Equal(colours[EPriority.Yellow], vm.DefectCountFill);
        Assert.Equal(colours[EPriority.LightBlue], vm.AutoOffCountFill);
        Assert.Equal(colours[EPriority.Gray], vm.LaunchCountFill);
        Assert.Equal(colours[EPriority.Gray], vm.DisableCountFill);
        Assert.Equal(colours[EPriority.Gray], vm.SuspendCountFill);

        // Zone 1.3 is in defect and has its automatics off: its colour alternates between the two.
        var zone = session.Element<ZoneElement>("Zone1.3");
        // Until samples every 50 ms, so both colours of the alternation are caught within 10
        // seconds.
        var seen = new HashSet<Avalonia.Media.SolidColorBrush>();
        await Session.Until(() =>
        {
            seen.Add(zone.Color);
            return seen.Count == 2;
        }, 10);
        // Ordering yellow first makes the comparison independent of which colour was seen first.
        Assert.Equal([colours[EPriority.Yellow], colours[EPriority.LightBlue]], seen.OrderBy(item => item == colours[EPriority.Yellow] ? 0 : 1));
    }

    [AvaloniaFact]
    public async Task Element_commands_are_refused_when_the_element_cannot_take_them()
    {
        using var session = await Session.Start();
        var vm = session.Vm;

        // CanExecute is read right after Select, with no UI jobs run, so the commands must follow
        // the new selection at once.
        session.Select<ZoneElement>("Zone1.1");
        Assert.False(vm.AutoOnCommand.CanExecute(null));
        Assert.True(vm.AutoOffCommand.CanExecute(null));
        Assert.False(vm.UnblockCommand.CanExecute(null));
        Assert.False(vm.SuspendLaunchCommand.CanExecute(null));
        Assert.False(vm.TurnOnCommand.CanExecute(null));

        session.Select<DeviceElement>("Device1.1");
        // AutoOff, which Zone1.1 accepted, is refused for a device, so the rule depends on the
        // element's kind.
        Assert.False(vm.AutoOffCommand.CanExecute(null));
        Assert.False(vm.DelayedStartCommand.CanExecute(null));
        Assert.True(vm.BlockCommand.CanExecute(null));

        session.Select<PanelElement>("Panel1");
        // Block, allowed for the device, is refused for the panel, while SetTime is available for
        // it.
        Assert.False(vm.BlockCommand.CanExecute(null));
        Assert.True(vm.SetTimeCommand.CanExecute(null));
        Assert.False(vm.GetAnalogSignalCommand.CanExecute(null));
    }
}
