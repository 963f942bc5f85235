// Stand-in for the Eremex Avalonia control suite (not served by any registry): the tab control.
using Avalonia.Controls;

namespace Eremex.AvaloniaUI.Controls;

public class MxTabControl : TabControl
{
    public MxTabControl() => BaseTheme.Use(this, typeof(TabControl));

    protected override Control CreateContainerForItemOverride(object? item, int index, object? recycleKey) => new MxTabItem();

    protected override bool NeedsContainerOverride(object? item, int index, out object? recycleKey) =>
        NeedsContainer<TabItem>(item, out recycleKey);
}

public class MxTabItem : TabItem
{
    public MxTabItem() => BaseTheme.Use(this, typeof(TabItem));
}
