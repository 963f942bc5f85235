/*
 * Exercises the entries, exits, rays and groups screens over devices built with
 * DevicesScreenTests.AddDevice in a ConfiguratorSession. A screen view model is found among the
 * main view model's screens. It is then either shown in the session window through a data template
 * that builds the matching view, or driven directly through its commands. Grid edits go through
 * TreeListControl.CommitEdit on a node matched by reference and a column matched by field name.
 * Persistence is checked with SaveAndReopen, then by reading the reloaded screens and finding
 * devices again by serial number.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.TreeList;
using Eremex.AvaloniaUI.Controls.TreeList.Visuals;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Configurator;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Controls.Editors;
using TallaRen.Vesta.Configurator.ViewModels;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.UserControls;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using Panel = TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel;

namespace Configurator.Tests;

/// <summary>
/// The jobs of the entries, exits, rays and groups screens, on a configuration the test creates
/// through the devices screen.
/// </summary>
public sealed class LogicalScreensTests
{
    /// <summary>
    /// An entry module of the catalogue (AMZ_1_NC), added through the add-device window.
    /// </summary>
    private static async Task<EntryDevice> AddEntry(ConfiguratorSession session, Panel panel, int offset = 0) =>
        (EntryDevice)await DevicesScreenTests.AddDevice(session, panel, vm => DevicesScreenTests.Of(vm, EDeviceType.AMZ_1_NC, offset));

    /// <summary>
    /// Picks the first catalogue type whose created device is an AMKDevice. The serial number is
    /// that type's minimum plus offset, so offset 1 gives a second, distinct serial.
    /// </summary>
    private static DeviceTypeNodeChoice Amk(AddDeviceWindowViewModel viewModel, int offset = 0)
    {
        var node = viewModel.DeviceTypes.First(item => DeviceTypeHelper.CreateDevice(item.Type) is AMKDevice);
        return new(node, (DeviceInfoHelper.DeviceInfos[node.Type].MinSerialNumber + offset).ToString());
    }

    /// <summary>
    /// Single throws unless exactly one open screen has the type T.
    /// </summary>
    private static T Screen<T>(ConfiguratorSession session) where T : ElementNavBarViewModel =>
        session.Main.Screens.Select(item => item.Screen).OfType<T>().Single();

    /// <summary>
    /// Shows the screen's tab in the session's window, as the main window does, and returns its view.
    /// </summary>
    internal static TView Show<TView>(ConfiguratorSession session, ElementNavBarViewModel screen) where TView : Control
    {
        // The FuncDataTemplate builds a new TView for any ElementNavBarViewModel content.
        // Dispatcher jobs and a layout pass run before the search, so the template has been
        // applied and the view exists.
        session.Window.Content = new ContentControl { Content = screen, DataTemplates = { new Avalonia.Controls.Templates.FuncDataTemplate<ElementNavBarViewModel>((_, _) => Activator.CreateInstance<TView>()) } };
        Dispatcher.UIThread.RunJobs();
        session.Window.UpdateLayout();
        return session.Window.GetVisualDescendants().OfType<TView>().Single();
    }

    private static TreeListControl Tree(Control view, string name) =>
        view.GetVisualDescendants().OfType<TreeListControl>().Single(item => item.Name == name);

    private static TreeListNode Node(TreeListControl tree, object item)
    {
        // The data is refreshed first so the node list reflects the current model. Roots and all
        // their descendants are then searched, matching content by reference.
        tree.RefreshData();
        return tree.Nodes.SelectMany(root => root.Descendants().Prepend(root)).Single(node => ReferenceEquals(node.Content, item));
    }

    private static TreeListColumn Column(TreeListControl tree, string fieldName) =>
        tree.Columns.Single(item => item.FieldName == fieldName);

    [AvaloniaFact]
    public void Main_window_shows_each_screen_in_its_tab()
    {
        using var session = new ConfiguratorSession();
        // The window is shown before its DataContext is set.
        var window = new MainWindow();
        window.Show();
        window.DataContext = session.Main;
        foreach (var (screen, view) in new[]
                 {
                     (typeof(EntriesGridViewModel), typeof(EntriesGridTreeUserControl)),
                     (typeof(ExitsGridViewModel), typeof(ExitsGridTreeUserControl)),
                     (typeof(RayGridViewModel), typeof(RayGridTreeUserControl)),
                     (typeof(GroupTreeViewModel), typeof(GroupTreeUserControl)),
                 })
        {
            session.Main.SelectedScreen = session.Main.Screens.Single(item => item.Screen.GetType() == screen);
            Dispatcher.UIThread.RunJobs();
            // Exactly one instance of the screen's view type must appear in the window's visual
            // tree.
            Assert.Single(window.GetVisualDescendants(), item => item.GetType() == view);
        }

        window.Close();
    }

    [AvaloniaFact]
    public async Task Entry_type_signal_and_delays_are_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var panel = (Panel)await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var entry = await AddEntry(session, panel);
        var view = Show<EntriesGridTreeUserControl>(session, Screen<EntriesGridViewModel>(session));
        var tree = Tree(view, "DeviceTreeList");

        // Whichever of the two types differs from the entry's current one is chosen, so the edit
        // is a real change that a save must keep.
        var type = new[] { ETypeEntry.Firefighter, ETypeEntry.Technological }.First(item => item != entry.TypeEntry);
        // CommitEdit must report that the edit was accepted.
        Assert.True(tree.CommitEdit(Node(tree, entry), Column(tree, "TypeEntry"), type));
        // The signal is read from the entry after the type edit and taken as the last one offered.
        var signal = entry.Signals.Last();
        tree.CommitEdit(Node(tree, entry), Column(tree, "TypeSignal"), signal);
        tree.CommitEdit(Node(tree, entry), Column(tree, "AlarmDelay"), 30);
        tree.CommitEdit(Node(tree, entry), Column(tree, "NoAnswerDelay"), 12);
        session.SaveAndReopen();

        var reopened = Screen<EntriesGridViewModel>(session).Devices.SelectMany(item => item.ChildrenDevices).OfType<EntryDevice>()
            .Single(item => item.SerialNumber == entry.SerialNumber);
        // The four values are compared together as one tuple, boxed as object.
        Assert.Equal<object>((type, signal, 30, 12), (reopened.TypeEntry, reopened.TypeSignal, reopened.AlarmDelay, reopened.NoAnswerDelay));
    }

    /// <summary>
    /// Clicks the control with the mouse in the session's window, as a user does.
    /// </summary>
    private static void Click(ConfiguratorSession session, Control control)
    {
        // TranslatePoint gives null when the control is not under the window, and the Value access
        // then throws, so the control must already be laid out in the session window.
        var point = control.TranslatePoint(new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), session.Window)!.Value;
        session.Window.MouseDown(point, MouseButton.Left);
        session.Window.MouseUp(point, MouseButton.Left);
    }

    [AvaloniaFact]
    public async Task Exit_algorithm_and_AMK_extra_settings_are_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var panel = await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var amk = (AMKDevice)await DevicesScreenTests.AddDevice(session, panel, vm => Amk(vm));
        var screen = Screen<ExitsGridViewModel>(session);
        var view = Show<ExitsGridTreeUserControl>(session, screen);
        var tree = Tree(view, "DeviceTreeList");

        // Any algorithm other than the current one is chosen, skipping DutyStage.
        var algorithm = Enum.GetValues<EExitTypeSignal>().First(item => item != amk.Signal && item is not EExitTypeSignal.DutyStage);
        Assert.True(tree.CommitEdit(Node(tree, amk), Column(tree, "Signal"), algorithm));
        // Nodes are expanded and laid out so that the AMK child row, and its cells, are realised
        // before the button is searched for.
        tree.ExpandAllNodes();
        session.Window.UpdateLayout();
        // The AMK row's failure flag is a button that opens the module's extra settings.
        var button = view.GetVisualDescendants().OfType<Button>().Single(item => item.Classes.Contains("checkBoxButton") && item.IsEffectivelyVisible &&
            item.FindAncestorOfType<TreeListCellControl>()?.DataContext is TreeListCellData { Row: AMKDevice, Column.FieldName: "NoFailureIfOff" });
        await session.WithDialog<EditAdditionalSettingsExit>(() =>
        {
            Click(session, button);
            // The click starts the async command, and its ExecutionTask is handed to WithDialog so
            // the dialog is awaited; a completed task stands in when no execution has started.
            return screen.EditExitSettingCommand.ExecutionTask ?? Task.CompletedTask;
        }, dialog =>
        {
            var settings = (EditAdditionalSettingsExitViewModel)dialog.DataContext!;
            settings.NetCheckModeOn = !amk.NetCheckModeOn;
            settings.NoFailureIfOff = true;
            settings.CloseCommand.Execute(dialog);
        });
        // After closing, the cell's check editor must show the flag as set.
        Assert.True(button.GetVisualDescendants().OfType<CheckEditor>().Single().IsChecked);
        // The value is captured before the reopen so it can be compared with the reloaded device.
        var netCheckModeOn = amk.NetCheckModeOn;
        session.SaveAndReopen();

        var reopened = Screen<ExitsGridViewModel>(session).Devices.SelectMany(item => item.ChildrenDevices).OfType<AMKDevice>().Single();
        Assert.Equal(algorithm, reopened.Signal);
        Assert.Equal(netCheckModeOn, reopened.NetCheckModeOn);
        Assert.True(reopened.NoFailureIfOff);
    }

    /// <summary>
    /// Types a name into the name cell of the row, as a user does.
    /// </summary>
    private static void TypeName(Control view, object row, string name)
    {
        // Pending jobs are run so the name cells exist; the editor is found by the row its cell
        // data is bound to.
        Dispatcher.UIThread.RunJobs();
        var editor = view.GetVisualDescendants().OfType<ValidateTextEditor>()
            .Single(item => ReferenceEquals((item.DataContext as TreeListCellData)?.Row, row));
        editor.GetVisualDescendants().OfType<TextBox>().Single().Text = name;
    }

    [AvaloniaFact]
    public async Task Added_and_renamed_ray_and_group_with_linked_devices_are_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var panel = (Panel)await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var entry = await AddEntry(session, panel);
        var exit = await DevicesScreenTests.AddDevice(session, panel, vm => DevicesScreenTests.Exit(vm));

        var rays = Screen<RayGridViewModel>(session);
        Control view = Show<RayGridTreeUserControl>(session, rays);
        rays.SelectedDevice = panel;
        await rays.AddElementCommand.ExecuteAsync(null);
        rays.SelectedDevice = entry;
        rays.CopyDragElementCommand.Execute(null);
        // A null Message means the paste was accepted without refusal.
        rays.PasteDragElementCommand.Execute(null);
        Assert.Null(rays.Message);
        TypeName(view, rays.Elements.Single(), "Zona B");

        var groups = Screen<GroupTreeViewModel>(session);
        view = Show<GroupTreeUserControl>(session, groups);
        groups.SelectedDevice = panel;
        await groups.AddElementCommand.ExecuteAsync(null);
        groups.SelectedDevice = exit;
        groups.CopyDragElementCommand.Execute(null);
        groups.PasteDragElementCommand.Execute(null);
        Assert.Null(groups.Message);
        TypeName(view, groups.Elements.Single(), "Nasos");
        session.SaveAndReopen();

        var ray = Assert.Single(Screen<RayGridViewModel>(session).Elements);
        // The first ray on a panel gets address 1, shown after the panel's address; a panel at
        // address 3, for example, gives "3.1".
        Assert.Equal(($"{panel.Address}.1", "Zona B"), (ray.AddressString, ray.Name));
        Assert.Equal(entry.SerialNumber, Assert.Single(ray.Children).Device!.SerialNumber);
        var group = Assert.Single(Screen<GroupTreeViewModel>(session).Elements);
        Assert.Equal("Nasos", group.Name);
        // A group's device sits two levels down: group, then child, then the device.
        Assert.Equal(exit.SerialNumber, group.Children.SelectMany(item => item.Children).Single().Device!.SerialNumber);
    }

    [AvaloniaFact]
    public void Category_shows_only_its_columns()
    {
        using var session = new ConfiguratorSession();
        var screen = Screen<EntriesGridViewModel>(session);
        var view = Show<EntriesGridTreeUserControl>(session, screen);
        var tree = Tree(view, "DeviceTreeList");

        // Each category shows its own columns: Delays shows AlarmDelay but hides EnableAutoRearm
        // and EBreak, while States does the reverse for AlarmDelay and EBreak.
        screen.EntryCategory = EVisibleCategory.Delays;
        Dispatcher.UIThread.RunJobs();
        Assert.True(Column(tree, "AlarmDelay").IsVisible);
        Assert.False(Column(tree, "EnableAutoRearm").IsVisible);
        Assert.False(Column(tree, "EBreak").IsVisible);

        screen.EntryCategory = EVisibleCategory.States;
        Dispatcher.UIThread.RunJobs();
        Assert.False(Column(tree, "AlarmDelay").IsVisible);
        Assert.True(Column(tree, "EBreak").IsVisible);
    }

    [AvaloniaFact]
    public async Task Refused_link_and_empty_ray_are_shown_as_their_errors()
    {
        using var session = new ConfiguratorSession();
        var panel = (Panel)await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var entry = await AddEntry(session, panel);
        var rays = Screen<RayGridViewModel>(session);
        var view = Show<RayGridTreeUserControl>(session, rays);
        rays.SelectedDevice = panel;
        // MaxLogicalElement + 1 rays are added. After the entry is pasted into every one of them,
        // the test expects a refusal that names the entry and exactly one ray left empty.
        for (var i = 0; i <= entry.MaxLogicalElement; i++)
        {
            await rays.AddElementCommand.ExecuteAsync(null);
        }

        rays.SelectedDevice = entry;
        rays.CopyDragElementCommand.Execute(null);
        foreach (var ray in rays.Elements.ToList())
        {
            rays.SelectedElement = ray;
            rays.PasteDragElementCommand.Execute(null);
        }

        Assert.Contains(entry.Name!, rays.Message);
        var empty = rays.Elements.Single(item => item.Children.Count == 0);
        Dispatcher.UIThread.RunJobs();
        var nameCell = view.GetVisualDescendants().OfType<ValidateTextEditor>()
            .Single(item => ReferenceEquals((item.DataContext as Eremex.AvaloniaUI.Controls.TreeList.Visuals.TreeListCellData)?.Row, empty));
        // The empty ray's name cell must carry the ErrorNoEntries text.
        Assert.Equal(ResManager.ErrorNoEntries, nameCell.ErrorText);
    }
    [AvaloniaFact]
    public async Task Cell_edit_goes_to_every_selected_device_of_the_screen()
    {
        using var session = new ConfiguratorSession();
        var panel = (Panel)await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var first = await AddEntry(session, panel);
        var second = await AddEntry(session, panel, 1);
        var third = await AddEntry(session, panel, 2);
        var screen = Screen<EntriesGridViewModel>(session);
        var tree = Tree(Show<EntriesGridTreeUserControl>(session, screen), "DeviceTreeList");
        // Only the first two entries are selected, so the edit on the first one's row must reach
        // the second as well and leave the third at 0.
        screen.SelectedDevices = new ObservableCollection<object> { first, second };

        tree.CommitEdit(Node(tree, first), Column(tree, "FailureDelay"), 40);

        Assert.Equal((40, 40, 0), (first.FailureDelay, second.FailureDelay, third.FailureDelay));
    }

    [AvaloniaFact]
    public async Task Each_screen_lists_only_its_kind_of_device()
    {
        using var session = new ConfiguratorSession();
        var panel = (Panel)await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var entry = await AddEntry(session, panel);
        var exit = await DevicesScreenTests.AddDevice(session, panel, vm => Amk(vm));

        var entries = Tree(Show<EntriesGridTreeUserControl>(session, Screen<EntriesGridViewModel>(session)), "DeviceTreeList");
        entries.RefreshData();
        // Each screen's filtered rows must be the panel followed by that screen's own device, in
        // that order.
        Assert.Equal(new object[] { panel, entry }, entries.GetFilteredNodes().Select(node => node.Content));

        var exits = Tree(Show<ExitsGridTreeUserControl>(session, Screen<ExitsGridViewModel>(session)), "DeviceTreeList");
        exits.RefreshData();
        Assert.Equal(new object[] { panel, exit }, exits.GetFilteredNodes().Select(node => node.Content));
    }

    [AvaloniaFact]
    public void AMK_extra_settings_force_or_clear_the_failure_flags_by_the_check_modes()
    {
        var device = new AMKDevice();
        var window = new EditAdditionalSettingsExit();
        var settings = new EditAdditionalSettingsExitViewModel { Device = device };
        // With every check mode set, closing must set all three failure flags to true.
        settings.NetCheckModeOff = settings.NetCheckModeOn = settings.NetCheckModeButtonOff = settings.NetCheckModeButtonOn = true;
        settings.NetCheckMode1Off = settings.NetCheckMode2Off = settings.NetCheckMode1On = settings.NetCheckMode2On = true;
        settings.CloseCommand.Execute(window);
        Assert.Equal<bool?>([true, true, true], [device.NoFailureIfOff, device.NoFailureIfOn, device.NoFailureIfZoneAlarm]);

        // A new settings model on the same device starts from its stored values. Clearing
        // NetCheckModeOn and two flags leaves NoFailureIfOff true and turns the other two flags
        // into null.
        settings = new EditAdditionalSettingsExitViewModel { Device = device };
        settings.NetCheckModeOn = false;
        settings.NoFailureIfOn = false;
        settings.NoFailureIfZoneAlarm = false;
        settings.CloseCommand.Execute(window);
        Assert.Equal<bool?>([true, null, null], [device.NoFailureIfOff, device.NoFailureIfOn, device.NoFailureIfZoneAlarm]);

        settings = new EditAdditionalSettingsExitViewModel { Device = device };
        settings.NetCheckModeOff = false;
        // Cancel must not write back, so NetCheckModeOff stays true from the first close.
        settings.CancelCommand.Execute(window);
        Assert.True(device.NetCheckModeOff);
    }

    [AvaloniaFact]
    public async Task Removed_ray_and_group_free_their_address_and_stay_removed()
    {
        using var session = new ConfiguratorSession();
        var panel = (Panel)await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var rays = Screen<RayGridViewModel>(session);
        var groups = Screen<GroupTreeViewModel>(session);
        rays.SelectedDevice = panel;
        groups.SelectedDevice = panel;
        await rays.AddElementCommand.ExecuteAsync(null);
        await groups.AddElementCommand.ExecuteAsync(null);
        await rays.AddElementCommand.ExecuteAsync(null);
        // The rays are numbered 1 and 3 with the group added between them, so the group took an
        // address that the second ray could not reuse.
        Assert.Equal(new int?[] { 1, 3 }, rays.Elements.Select(item => item.Ray!.Address));

        rays.SelectedElement = rays.Elements[0];
        rays.RemoveElementCommand.Execute(null);
        groups.SelectedElement = groups.Elements[0];
        groups.RemoveElementCommand.Execute(null);
        // After the ray at address 1 and the group are removed, a new group takes address 1, the
        // one the removed ray freed.
        await groups.AddElementCommand.ExecuteAsync(null);
        Assert.Equal(1, groups.Elements.Single().Group!.Address);
        session.SaveAndReopen();

        Assert.Equal(3, Screen<RayGridViewModel>(session).Elements.Single().Ray!.Address);
        Assert.Equal(1, Screen<GroupTreeViewModel>(session).Elements.Single().Group!.Address);
    }

    [AvaloniaFact]
    public async Task A_device_is_linked_once_and_only_where_it_belongs()
    {
        using var session = new ConfiguratorSession();
        var panel = (Panel)await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var entry = await AddEntry(session, panel);
        var rays = Screen<RayGridViewModel>(session);
        var groups = Screen<GroupTreeViewModel>(session);
        rays.SelectedDevice = panel;
        groups.SelectedDevice = panel;
        await rays.AddElementCommand.ExecuteAsync(null);
        await groups.AddElementCommand.ExecuteAsync(null);

        rays.SelectedDevice = entry;
        rays.CopyDragElementCommand.Execute(null);
        rays.PasteDragElementCommand.Execute(null);
        // Pasting the same entry into the same ray twice must leave a single child and set a
        // Message.
        rays.PasteDragElementCommand.Execute(null);
        Assert.Single(rays.Elements.Single().Children);
        Assert.NotNull(rays.Message);

        groups.SelectedDevice = entry;
        groups.CopyDragElementCommand.Execute(null);
        // The group refuses the entry: it stays without children and a Message is set.
        groups.PasteDragElementCommand.Execute(null);
        Assert.Empty(groups.Elements.Single().Children);
        Assert.NotNull(groups.Message);
    }
}
