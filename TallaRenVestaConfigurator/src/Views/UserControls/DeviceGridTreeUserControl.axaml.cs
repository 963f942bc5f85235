using System.CodeDom.Compiler;
using Avalonia.Controls;
#nullable disable

namespace TallaRen.Vesta.Configurator.Views.UserControls;

public sealed partial class DeviceGridTreeUserControl : UserControl
{
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Avalonia.Controls.UserControl SystemsControl;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.Docking.DockManager DockManager;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.Docking.DocumentPane dockPaneSystems;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListControl DeviceTreeList;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn SerialNumber;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn AddressString;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn Description;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn State;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn Floor;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn NumberRoom;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn NameRoom;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn IsUniqTextForLoading;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn TextForLoading;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn CountNoAddressDevice;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn Notation;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Eremex.AvaloniaUI.Controls.Docking.DockPane Settings;
    [GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
    internal global::Avalonia.Controls.Grid ThisGrid;

    public DeviceGridTreeUserControl()
    {
        InitializeComponent();
    }
}
