/*
 * A window that turns an unhandled key press matching either of two gestures into a focus move to
 * a neighbouring control.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Interactivity;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using Avalonia.Input;
using Eremex.AvaloniaUI.Controls.Common;


namespace TallaRen.Vesta.Configurator.Views.Windows;

internal sealed partial class EditKeyboardElementWindow : MxWindow
{
    public EditKeyboardElementWindow()
    {
        BuildLayout(LayoutServices, this);
        InitializeComponent();
    }
    protected override void OnKeyDown(KeyEventArgs e)
    {
        if (!e.Handled && (KeyGesture.Matches(e) || NumPadKeyGesture.Matches(e)))
        {
            var shift = e.KeyModifiers.HasFlag(KeyModifiers.Shift);

            // If focus cannot move in the Next direction, fall back to Previous with the Shift
            // flag inverted.
            if (!TryFocusNextPrevControl(FocusNavigationDirection.Next, shift, out _))
            {
                TryFocusNextPrevControl(FocusNavigationDirection.Previous, !shift, out _);
            }

            // Marking the key handled keeps later handlers from acting on it; base processing
            // still runs below.
            e.Handled = true;
        }

        base.OnKeyDown(e);
    }
}
