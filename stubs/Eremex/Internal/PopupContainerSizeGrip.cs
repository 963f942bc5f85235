// Stand-in for the Eremex Avalonia control suite (not served by any registry): the popup's size grip.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.VisualTree;
using Eremex.AvaloniaUI.Controls.Editors;

namespace Eremex.AvaloniaUI.Controls.Internal;

/// <summary>A small corner mark of a popup; dragging it resizes the popup's content.</summary>
public class PopupContainerSizeGrip : Control
{
    public static readonly StyledProperty<SizeGripLocation> LocationProperty =
        AvaloniaProperty.Register<PopupContainerSizeGrip, SizeGripLocation>(nameof(Location), SizeGripLocation.BottomRight);

    public SizeGripLocation Location { get => GetValue(LocationProperty); set => SetValue(LocationProperty, value); }

    private Point? start;
    private Size startSize;

    public PopupContainerSizeGrip()
    {
        Width = 12;
        Height = 12;
        Cursor = new Cursor(StandardCursorType.BottomRightCorner);
    }

    public override void Render(DrawingContext context)
    {
        var pen = new Pen(Brushes.Gray);
        context.DrawLine(pen, new Point(Bounds.Width, 2), new Point(2, Bounds.Height));
        context.DrawLine(pen, new Point(Bounds.Width, 7), new Point(7, Bounds.Height));
    }

    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        if (this.FindAncestorOfType<Border>() is not { } host)
            return;
        start = e.GetPosition(null);
        startSize = host.Bounds.Size;
        e.Pointer.Capture(this);
    }

    protected override void OnPointerMoved(PointerEventArgs e)
    {
        base.OnPointerMoved(e);
        if (start is not { } origin || this.FindAncestorOfType<Border>() is not { } host)
            return;
        var delta = e.GetPosition(null) - origin;
        host.Width = Math.Max(40, startSize.Width + delta.X);
        host.Height = Math.Max(20, startSize.Height + delta.Y);
    }

    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
        start = null;
        e.Pointer.Capture(null);
    }
}
