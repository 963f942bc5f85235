using System.Diagnostics.CodeAnalysis;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Styling;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Styling;
using Eremex.AvaloniaUI.Controls.TreeList;

#nullable disable
namespace TallaRen.Vesta.Configurator.Views.UserControls
{
    public sealed partial class DeviceGridTreeUserControl : global::Avalonia.Controls.UserControl
    {
        [global::System.CodeDom.Compiler.GeneratedCode("Avalonia.Generators.NameGenerator.InitializeComponentCodeGenerator", "11.3.17.0")]
        [global::System.Diagnostics.CodeAnalysis.ExcludeFromCodeCoverage]
        public void InitializeComponent(bool loadXaml = true)
        {
            if (loadXaml)
            {
                global::Avalonia.Markup.Xaml.AvaloniaXamlLoader.Load(this);
            }
            global::Avalonia.Controls.INameScope nameScope = global::Avalonia.Controls.NameScopeExtensions.FindNameScope(this);
            SystemsControl = nameScope?.Find<global::Avalonia.Controls.UserControl>("SystemsControl");
            DockManager = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.Docking.DockManager>("DockManager");
            dockPaneSystems = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.Docking.DocumentPane>("dockPaneSystems");
                DeviceTreeList = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListControl>("DeviceTreeList");
                SerialNumber = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("SerialNumber");
                AddressString = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("AddressString");
                Description = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("Description");
                State = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("State");
                Floor = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("Floor");
                NumberRoom = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("NumberRoom");
                NameRoom = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("NameRoom");
                IsUniqTextForLoading = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("IsUniqTextForLoading");
                TextForLoading = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("TextForLoading");
                CountNoAddressDevice = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("CountNoAddressDevice");
                Notation = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.TreeList.TreeListColumn>("Notation");
            Settings = nameScope?.Find<global::Eremex.AvaloniaUI.Controls.Docking.DockPane>("Settings");
            ThisGrid = nameScope?.Find<global::Avalonia.Controls.Grid>("ThisGrid");
        }
    }
}
