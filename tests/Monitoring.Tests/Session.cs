using System.Reflection;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Interactivity;
using Avalonia.Threading;
using PanelStub;
using TallaRen.Vesta.Monitoring;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.ViewModels;
using TallaRen.Vesta.Monitoring.Views;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace Monitoring.Tests;

/// <summary>
/// The application as it starts: the main window with its view model built from the settings file,
/// shown on the headless platform, connected over Ethernet to a fresh panel stand-in on 127.0.0.1.
/// </summary>
internal sealed class Session : IDisposable
{
    internal static readonly List<Window> Opened = [];

    private static readonly ClassicDesktopStyleApplicationLifetime Lifetime = new() { ShutdownMode = ShutdownMode.OnExplicitShutdown };

    static Session()
    {
        Avalonia.Controls.Window.WindowOpenedEvent.AddClassHandler<Window>((window, _) => Opened.Add(window));
    }

    private Session(Server server, MainWindow window, MainWindowViewModel vm)
    {
        Server = server;
        Window = window;
        Vm = vm;
    }

    public Server Server { get; }

    public MainWindow Window { get; }

    public MainWindowViewModel Vm { get; }

    public static async Task<Session> Start(bool connect = true)
    {
        // The headless platform starts each test's application without a lifetime and refuses to
        // set one later; the app's commands find their main window (dialog owner, file pickers) there.
        typeof(Application).GetField("_applicationLifetime", BindingFlags.NonPublic | BindingFlags.Instance)!
            .SetValue(Application.Current, Lifetime);
        var server = Server.Start();
        var vm = new MainWindowViewModel(App.ReadOption());
        var window = new MainWindow { DataContext = vm };
        Lifetime.MainWindow = window;
        Pickers.Attach(window);
        window.Show();
        var session = new Session(server, window, vm);
        if (connect)
            await session.Connect();
        return session;
    }

    public async Task Connect()
    {
        Vm.EConnect = EConnect.Ethernet;
        Vm.Ip = "127.0.0.1";
        Vm.Port = Server.Port;
        Vm.ConnectCommand.Execute(null);
        // Zones and devices show up before their states; the tick that brings the states sums the counters.
        await Until(() => Vm.State == EMonitoringState.Connect &&
                          Vm.Elements.OfType<ZoneElement>().Count(zone => zone.State is not null) == 5 &&
                          Vm.Elements.OfType<DeviceElement>().Count(device => device.State is not null) == 5);
    }

    public T Element<T>(string id) where T : class => (T)(object)Vm.Elements.Single(item => item.Id == id);

    /// <summary>Selects one element as a click in the tree does.</summary>
    public T Select<T>(string id) where T : class
    {
        var element = Vm.Elements.Single(item => item.Id == id);
        Vm.SelectedElement = element;
        Vm.SelectedElements = [element];
        return (T)(object)element;
    }

    /// <summary>The buttons of the main window that run this command.</summary>
    public List<Button> Buttons(System.Windows.Input.ICommand command) =>
        Avalonia.LogicalTree.LogicalExtensions.GetLogicalDescendants(Window).OfType<Button>()
            .Where(button => button.Command == command).ToList();

    /// <summary>Runs the UI loop until the condition holds (fails after the timeout).</summary>
    public static async Task Until(Func<bool> condition, int seconds = 20)
    {
        var end = DateTime.UtcNow.AddSeconds(seconds);
        while (!condition())
        {
            Assert.True(DateTime.UtcNow < end, "timed out waiting");
            Dispatcher.UIThread.RunJobs();
            await Task.Delay(50);
        }
    }

    /// <summary>The window of this type that opened last, once it is open.</summary>
    public static async Task<T> Dialog<T>() where T : Window
    {
        await Until(() => Opened.OfType<T>().Any(window => window.IsVisible));
        return Opened.OfType<T>().Last(window => window.IsVisible);
    }

    /// <summary>Presses the button of a message box (Yes, No, OK ...).</summary>
    public static async Task Answer(string choice)
    {
        await Until(() => Opened.Any(window => window.IsVisible && FindButton(window, choice) is not null));
        var window = Opened.Last(item => item.IsVisible && FindButton(item, choice) is not null);
        FindButton(window, choice)!.RaiseEvent(new RoutedEventArgs(Button.ClickEvent));
        Dispatcher.UIThread.RunJobs();
    }

    private static Button? FindButton(Window window, string choice) =>
        Avalonia.LogicalTree.LogicalExtensions.GetLogicalDescendants(window).OfType<Button>()
            .FirstOrDefault(button => button.Name == "Button" + choice);

    public void Dispose()
    {
        if (Vm.IsConnect)
            Vm.DisconnectCommand.Execute(null);
        foreach (var window in Opened.Where(window => window.IsVisible).ToList())
            window.Close();
        Opened.Clear();
        Server.Dispose();
    }
}
