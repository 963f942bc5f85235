using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Eremex.AvaloniaUI.Controls.Editors;
using Microsoft.Extensions.DependencyInjection;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Configurator.Services;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Vesta.DB;
using Configuration = TallaRen.Vesta.Common.UI.Settings.Configuration;

namespace Configurator.Tests;

/// <summary>
/// A configuration file made the way the start screen makes one, opened in the main window's view
/// model, with a shown window that owns the dialogs.
/// </summary>
public sealed class ConfiguratorSession : IDisposable
{
    private readonly string folder = Directory.CreateTempSubdirectory("cfg").FullName;

    public ConfiguratorSession()
    {
        Path = System.IO.Path.Combine(folder, "test.svc");
        var start = new StartPathViewModel(new Option());
        start.Path = Path;
        start.Configuration = new Configuration
        {
            FullPath = Path, Name = "test.svc", FolderPath = folder, LastOpen = DateTime.Now,
        };
        Main = new MainWindowViewModel(start.Option);
        Window = new Window();
        Window.Show();
        Main.Open(Path);
    }

    public string Path { get; }

    public MainWindowViewModel Main { get; }

    public Window Window { get; }

    public DeviceGridViewModel Devices => (DeviceGridViewModel)Main.Screens[0].Screen;

    public IRepositoryManager Manager => Main.Services!.GetRequiredService<IRepositoryManager>();

    /// <summary>
    /// Saves, then opens the file again as the start screen would.
    /// </summary>
    public void SaveAndReopen()
    {
        Main.SaveCommand.Execute(null);
        Main.Open(Path);
        OwnDialogs();
    }

    public void OwnDialogs() => ((DialogService)Main.Services!.GetRequiredService<IDialogService>()).Owner = Window;

    /// <summary>
    /// Runs a command that opens a dialog, lets the test act on the dialog, then waits for it to close.
    /// </summary>
    public async Task WithDialog<TWindow>(Func<Task> command, Action<TWindow> act) where TWindow : Window
    {
        OwnDialogs();
        var running = command();
        var dialog = Window.OwnedWindows.OfType<TWindow>().Last();
        act(dialog);
        if (dialog.IsVisible)
        {
            dialog.Close(false);
        }

        await running;
    }

    /// <summary>
    /// Clicks the middle of a shown control (scrolled into view first) as the mouse does, so the
    /// click reaches whatever the window draws on top at that point.
    /// </summary>
    public static void Click(Control control)
    {
        control.BringIntoView();
        Dispatcher.UIThread.RunJobs();
        AvaloniaHeadlessPlatform.ForceRenderTimerTick();
        var top = TopLevel.GetTopLevel(control)!;
        var point = control.TranslatePoint(new Point(control.Bounds.Width / 2, control.Bounds.Height / 2), top)!.Value;
        top.MouseDown(point, MouseButton.Left);
        top.MouseUp(point, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
    }

    /// <summary>
    /// Opens a drop-down editor by a click and clicks the item shown for value in its list.
    /// </summary>
    public static void Choose(ComboBoxEditor editor, object value)
    {
        var box = editor.GetVisualDescendants().OfType<ComboBox>().Single();
        Click(box);
        Assert.True(box.IsDropDownOpen);
        var index = box.Items.IndexOf(value);
        box.ScrollIntoView(index);
        Dispatcher.UIThread.RunJobs();
        Click(box.ContainerFromIndex(index)!);
        Assert.Equal(value, editor.EditorValue);
    }

    public void Dispose()
    {
        Window.Close();
        Main.Services?.Dispose();
        try
        {
            Directory.Delete(folder, true);
        }
        catch (IOException)
        {
        }
    }
}
