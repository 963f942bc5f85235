/*
 * Exercises main-window jobs that need no panel answer: hiding marked elements, collapsing and
 * expanding the tree, the command help, states legend and About dialogs, the theme switch, and
 * settings kept across a restart. The dialog tests start the async command without awaiting it,
 * fetch its window through Session.Dialog once it is visible, and check the window's view model.
 * They then close the window so that the pending command task can finish, and await it. The
 * settings test writes appsettings.json in the test output folder and afterwards restores or
 * deletes it so that later tests start the same way.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Styling;
using Eremex.AvaloniaUI.Controls.TreeList;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Monitoring;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.ViewModels;
using TallaRen.Vesta.Monitoring.Views;

namespace Monitoring.Tests;

/// <summary>
/// The jobs of the main window that need no panel answer: hiding elements, the help windows,
/// the theme and the settings kept on close.
/// </summary>
public class WindowJobTests
{
    [AvaloniaFact]
    public async Task Hide_shows_only_the_marked_elements_and_shows_all_again()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var tree = session.Window.FindControl<TreeListControl>("ElementsTree")!;
        session.Element<ZoneElement>("Zone1.1").Hide = true;
        session.Element<PanelElement>("Panel1").Hide = true;
        // CanExecute is refreshed after the marks are set, so the command is evaluated with them
        // in place.
        vm.HideCommand.NotifyCanExecuteChanged();

        // The first run turns the filter on; the second run below turns it off.
        vm.HideCommand.Execute(null);

        Assert.True(vm.HideElement);
        // Only the two marked nodes pass, whatever their depth in the tree, and the button text
        // turns to the show-all label.
        Assert.Equal(["Panel1", "Zone1.1"], tree.GetFilteredNodes().Select(node => ((TallaRen.Vesta.Monitoring.Models.Base.VestaElement)node.Content).Id).Order());
        Assert.Equal(ResManager.ShowHideElement, vm.HideElementContent);

        vm.HideCommand.Execute(null);
        // With the filter off, every element passes again, marked or not.
        Assert.Equal(vm.Elements.Count, tree.GetFilteredNodes().Count());
    }

    [AvaloniaFact]
    public async Task Tree_collapses_and_expands_all_nodes()
    {
        using var session = await Session.Start();
        var vm = session.Vm;
        var tree = session.Window.FindControl<TreeListControl>("ElementsTree")!;
        // The tree takes in the elements the last answers added on its next refresh, expanded.
        await Session.Until(() => tree.VisibleNodes.Count == vm.Elements.Count, 5);

        vm.CollapseAllNodesCommand.Execute(null);
        // Collapsed, only the three root panels stay visible.
        Assert.Equal(3, tree.VisibleNodes.Count);

        vm.ExpandAllNodesCommand.Execute(null);
        // Expanded again, every element has a visible node.
        Assert.Equal(vm.Elements.Count, tree.VisibleNodes.Count);
    }

    [AvaloniaFact]
    public async Task Command_help_lists_the_commands()
    {
        using var session = await Session.Start(connect: false);

        // Not awaited, because the command is still running while its dialog is open; the task is
        // awaited after the window closes.
        var open = session.Vm.CommandsDescriptionCommand.ExecuteAsync(null);
        var window = await Session.Dialog<CommandsDescriptionWindow>();
        var help = (CommandsDescriptionViewModel)window.DataContext!;

        // The reset-all command is found by its tooltip, and the start-test-entry description may
        // sit in either the action list or the query list.
        Assert.Contains(help.ActionCommands, command => command.Tooltip == ResManager.ResetAllCommand);
        Assert.Contains(help.ActionCommands.Concat(help.QueryCommands),
            command => command.Description == ResManager.StartTestEntryDescription);
        window.Close();
        await open;
    }

    [AvaloniaFact]
    public async Task States_legend_shows_each_state_with_its_colour()
    {
        using var session = await Session.Start(connect: false);

        var open = session.Vm.SystemsStatesCommand.ExecuteAsync(null);
        var window = await Session.Dialog<SystemsStatesWindow>();
        var legend = (SystemsStatesViewModel)window.DataContext!;

        Assert.Equal(TallaRen.Vesta.Monitoring.Models.Base.VestaElement.StatusPriorityDic[EPriority.Red],
            legend.ZoneStates.Single(row => row.Status == "Alarm").Color);
        Assert.Equal(TallaRen.Vesta.Monitoring.Models.Base.VestaElement.StatusPriorityDic[EPriority.LightBlue],
            legend.DeviceStates.Single(row => row.Status == "Block").Color);
        Assert.NotEmpty(legend.RootDeviceStates);
        window.Close();
        await open;
    }

    [AvaloniaFact]
    public async Task About_shows_the_application_and_its_version()
    {
        using var session = await Session.Start(connect: false);

        var open = session.Vm.AboutCommand.ExecuteAsync(null);
        var window = await Session.Dialog<AboutWindow>();
        var about = (AboutViewModel)window.DataContext!;

        Assert.Equal(ResManager.Poller, about.ApplicationName);
        // The version shown must match the application assembly's version string.
        Assert.Equal(typeof(App).Assembly.GetName().Version!.ToString(), about.ApplicationVersion);
        // Closing through the view model's command ends the dialog and lets the open task finish.
        about.CloseCommand.Execute(window);
        await open;
    }

    [AvaloniaFact]
    public async Task Theme_switch_changes_the_application_theme()
    {
        using var session = await Session.Start(connect: false);

        session.Vm.SelectedThemeVariant = ThemeVariant.Dark;
        // Setting the property applies the theme to the application at once, with no further call.
        Assert.Equal(ThemeVariant.Dark, Application.Current!.RequestedThemeVariant);

        session.Vm.SelectedThemeVariant = ThemeVariant.Light;
        Assert.Equal(ThemeVariant.Light, Application.Current!.RequestedThemeVariant);
    }

    [AvaloniaFact]
    public async Task Settings_are_kept_on_close_and_read_on_the_next_start()
    {
        // The file's contents are kept so the finally block can put them back.
        var file = Path.Combine(AppContext.BaseDirectory, "appsettings.json");
        var saved = File.Exists(file) ? File.ReadAllText(file) : null;
        try
        {
            using (var session = await Session.Start(connect: false))
            {
                session.Vm.SelectedThemeVariant = ThemeVariant.Dark;
                // Closing the window writes the settings; disposing the session afterwards
                // disconnects, closes any other open windows and stops the server.
                session.Window.Close();
            }

            using var next = await Session.Start(connect: false);
            // The second session builds its view model from the settings file and reads back the
            // dark theme.
            Assert.Equal(ThemeVariant.Dark, next.Vm.SelectedThemeVariant);
        }
        finally
        {
            // Restores the old file, or deletes it if there was none, so later tests start with
            // the settings they had.
            if (saved is null) File.Delete(file);
            else File.WriteAllText(file, saved);
        }
    }
}
