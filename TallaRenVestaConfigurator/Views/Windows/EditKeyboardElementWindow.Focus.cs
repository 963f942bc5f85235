using System;
using Avalonia.Input;
using Eremex.AvaloniaUI.Controls.Common;
using Microsoft.Extensions.DependencyInjection;

namespace TallaRen.Vesta.Configurator.Views.Windows;

/// <summary>
/// What the range edit's OnKeyDown (EditKeyboardElementWindow.axaml.cs) uses: Enter moves the focus
/// to the next editor, Shift+Enter to the previous one, as Tab and Shift+Tab do.
/// </summary>
internal sealed partial class EditKeyboardElementWindow
{
    /// <summary>
    /// BuildLayout hands this to the enum pick lists (EnumItemsSource), which need no service when
    /// they are made in code.
    /// </summary>
    private static readonly IServiceProvider LayoutServices = new ServiceCollection().BuildServiceProvider();

    private static readonly KeyGesture KeyGesture = new(Key.Enter);

    /// <summary>
    /// The numeric pad's Enter comes as Key.Enter as well; held with Shift it moves back.
    /// </summary>
    private static readonly KeyGesture NumPadKeyGesture = new(Key.Enter, KeyModifiers.Shift);

    /// <summary>
    /// The two ways OnKeyDown moves the focus (this Avalonia names them in NavigationDirection).
    /// </summary>
    private enum FocusNavigationDirection
    {
        Next,
        Previous
    }

    /// <summary>
    /// Focuses the next (or, with shift, the previous) control in tab order from the focused one.
    /// </summary>
    private bool TryFocusNextPrevControl(FocusNavigationDirection focusDirection, bool shift, out IInputElement? next)
    {
        var direction = (focusDirection == FocusNavigationDirection.Next) != shift ? NavigationDirection.Next : NavigationDirection.Previous;

        var current = FocusManager?.GetFocusedElement() ?? this;
        next = KeyboardNavigationHandler.GetNext(current, direction);
        return next is not null && next.Focus(NavigationMethod.Tab);
    }
}
