// Stand-in for the Eremex Avalonia control suite (not served by any registry): a column of the tree list.
using Eremex.AvaloniaUI.Controls.DataControl;

namespace Eremex.AvaloniaUI.Controls.TreeList;

public class TreeListColumn : ColumnBase
{
}
