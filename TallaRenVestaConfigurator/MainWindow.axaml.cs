using System.Collections.Generic;
using Avalonia.Controls;
using TallaRen.Vesta.Configurator.ViewModels;
using TallaRen.Vesta.Configurator.ViewModels.Base;

namespace TallaRen.Vesta.Configurator;

public partial class MainWindow : Window
{
    /// <summary>
    /// The keyboard screens that are open, which a keyboard screen walks to pass on a change.
    /// </summary>
    public static List<KeyboardViewModel> KeyboardContext { get; } = new();

    public MainWindow()
    {
        InitializeComponent();
        // The start screen comes up first: a configuration must be created or opened.
        Opened += (_, _) => (DataContext as MainWindowViewModel)?.ShowStartCommand.Execute(this);
    }
}
