/*
 * Loads this control's XAML, then caches the child UserControl named Property found in its name
 * scope.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using System.Diagnostics.CodeAnalysis;

namespace TallaRen.Vesta.Configurator.Templates;

internal sealed partial class LogicalElementPropertyGrid : UserControl
{
    internal UserControl? Property;

    public LogicalElementPropertyGrid() => InitializeComponent();

    [ExcludeFromCodeCoverage]
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        Property = this.FindNameScope() is { } elementInScope
            ? elementInScope.Find<UserControl>("Property")
            : null;
    }
}
