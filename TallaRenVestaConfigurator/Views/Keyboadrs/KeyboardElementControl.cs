/*
 * Draws one place of a keyboard face as a dock panel, with a key button on the left and a LED
 * button filling the rest, both built in code rather than from markup. Assigning Led or Key, or
 * any property change that the assigned element raises, redraws both buttons through Show. Show
 * hides a button whose element is null, labels the LED with its address and description and the
 * key with its name, and colours each by selection, mode and LED colour. A click passes the
 * element to ClickLed or ClickKey only when the element is set and the command accepts it.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities;
using MenuItem = TallaRen.Vesta.Configurator.Models.MenuItem;

namespace TallaRen.Vesta.Configurator.Views.Keyboadrs
{
    /// <summary>
    /// One place of a keyboard face: its LED (a lamp in the LED's colour with its number and label)
    /// and, where the face has one, its key (an ordinary key shows its number, a typed key its name).
    /// A click runs ClickLed / ClickKey with the LED / key.
    /// </summary>
    public class KeyboardElementControl : UserControl
    {
        public static readonly StyledProperty<Led?> LedProperty =
            AvaloniaProperty.Register<KeyboardElementControl, Led?>(nameof(Led));
        public static readonly StyledProperty<Key?> KeyProperty =
            AvaloniaProperty.Register<KeyboardElementControl, Key?>(nameof(Key));
        public static readonly StyledProperty<ICommand?> ClickLedProperty =
            AvaloniaProperty.Register<KeyboardElementControl, ICommand?>(nameof(ClickLed));
        public static readonly StyledProperty<ICommand?> ClickKeyProperty =
            AvaloniaProperty.Register<KeyboardElementControl, ICommand?>(nameof(ClickKey));
        public static readonly StyledProperty<List<MenuItem>?> MenuLedItemsProperty =
            AvaloniaProperty.Register<KeyboardElementControl, List<MenuItem>?>(nameof(MenuLedItems));
        public static readonly StyledProperty<List<MenuItem>?> MenuKeyItemsProperty =
            AvaloniaProperty.Register<KeyboardElementControl, List<MenuItem>?>(nameof(MenuKeyItems));

        /// <summary>
        /// The LED text is left-aligned on a stretched button, so labels start at the same edge in
        /// every place of a face.
        /// </summary>
        private readonly Button ledButton = new() { HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Left, Margin = new Thickness(1) };
        /// <summary>
        /// Hidden until Show finds a Key, so a face without keys shows only LED buttons.
        /// </summary>
        private readonly Button keyButton = new() { MinWidth = 36, Margin = new Thickness(1), IsVisible = false };

        public KeyboardElementControl()
        {
            var panel = new DockPanel();
            // Docked left and added before the LED button, so the LED button, as DockPanel's last
            // child, takes the remaining width.
            DockPanel.SetDock(keyButton, Dock.Left);
            panel.Children.Add(keyButton);
            panel.Children.Add(ledButton);
            Content = panel;
            // The handlers read the command and the element at click time, so later rebinding
            // needs no re-hooking.
            ledButton.Click += (_, _) => Run(ClickLed, Led);
            keyButton.Click += (_, _) => Run(ClickKey, Key);
            // A place left without a LED (a face whose model has fewer) draws nothing.
            Show();
        }

        public Led? Led { get => GetValue(LedProperty); set => SetValue(LedProperty, value); }
        public Key? Key { get => GetValue(KeyProperty); set => SetValue(KeyProperty, value); }
        public ICommand? ClickLed { get => GetValue(ClickLedProperty); set => SetValue(ClickLedProperty, value); }
        public ICommand? ClickKey { get => GetValue(ClickKeyProperty); set => SetValue(ClickKeyProperty, value); }
        public List<MenuItem>? MenuLedItems { get => GetValue(MenuLedItemsProperty); set => SetValue(MenuLedItemsProperty, value); }
        public List<MenuItem>? MenuKeyItems { get => GetValue(MenuKeyItemsProperty); set => SetValue(MenuKeyItemsProperty, value); }

        private static void Run(ICommand? command, object? parameter)
        {
            // Clicking an empty place does nothing; CanExecute is asked with the same element that
            // Execute would get.
            if (parameter is not null && command?.CanExecute(parameter) == true)
            {
                command.Execute(parameter);
            }
        }

        protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
        {
            base.OnPropertyChanged(change);
            // Unhooking the replaced element stops an old LED or key from still redrawing this
            // control after it has been swapped out.
            if (change.OldValue is System.ComponentModel.INotifyPropertyChanged old && (change.Property == LedProperty || change.Property == KeyProperty))
            {
                old.PropertyChanged -= OnElementChanged;
            }

            if (change.NewValue is System.ComponentModel.INotifyPropertyChanged element && (change.Property == LedProperty || change.Property == KeyProperty))
            {
                element.PropertyChanged += OnElementChanged;
            }

            // Only the element properties trigger a redraw; the commands are read when clicked.
            if (change.Property == LedProperty || change.Property == KeyProperty)
            {
                Show();
            }
        }

        /// <summary>
        /// Any property of the element, such as its mode, colour or selection, redraws the whole
        /// place.
        /// </summary>
        private void OnElementChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e) => Show();

        private void Show()
        {
            ledButton.IsVisible = Led is not null;
            ledButton.Content = Led is null ? null : $"{Led.Address} {Led.Description}";
            // Selection wins over everything else; a LED without a mode stays transparent;
            // otherwise Red gives IndianRed, Yellow gives Gold, and any other colour gives
            // LightGreen. For example, an unselected Yellow LED that has a mode is drawn Gold.
            ledButton.Background = Led is null
                ? Brushes.Transparent
                : Led.IsSelected ? Brushes.Fuchsia : Led.Mode is null ? Brushes.Transparent : Led.LedColor switch
                {
                    ELedColor.Red => Brushes.IndianRed,
                    ELedColor.Yellow => Brushes.Gold,
                    _ => Brushes.LightGreen,
                };
            keyButton.IsVisible = Key is not null;
            keyButton.Content = Key?.Name;
            // A selected key is fuchsia, like a selected LED; otherwise it is light gray.
            keyButton.Background = Key?.IsSelected == true ? Brushes.Fuchsia : Brushes.LightGray;
        }
    }
}

namespace TallaRen.Vesta.Configurator.Views.Keyboadrs.D64
{
    /// <summary>
    /// A LED of the D64 face.
    /// </summary>
    public sealed class LedD64 : KeyboardElementControl
    {
    }
}

namespace TallaRen.Vesta.Configurator.Views.Keyboadrs.DC3232
{
    /// <summary>
    /// A key of the DC3232 face with the LED beside it.
    /// </summary>
    public sealed class KeyDC3232 : KeyboardElementControl
    {
    }
}

namespace TallaRen.Vesta.Configurator.Views.Keyboadrs.DCWF
{
    /// <summary>
    /// A LED of the DC-WF face.
    /// </summary>
    public sealed class LedDCWF : KeyboardElementControl
    {
    }

    /// <summary>
    /// A key of the DC-WF face with its LED.
    /// </summary>
    public sealed class KeyDCWF : KeyboardElementControl
    {
    }
}
