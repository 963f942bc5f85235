/*
 * Declares a reusable Avalonia control section for a DC3232 keyboard that holds eight LED slots,
 * eight key slots, two menu item lists and two click commands, all as styled properties so a
 * parent view can bind them. The code itself does nothing with these values beyond storing them in
 * the property system. The markup can then bind to them by name. Each CLR property is a thin
 * wrapper over its registered property, and the constructor only loads the control's markup.
 */
using Avalonia.Controls;
using Avalonia.LogicalTree;
using Avalonia;
using System.Collections.Generic;
using TallaRen.Vesta.Configurator.Models;
using System.Windows.Input;
using TallaRen.Vesta.Vesta.DB.Entities;
using MenuItem = TallaRen.Vesta.Configurator.Models.MenuItem;

namespace TallaRen.Vesta.Configurator.Views.Keyboadrs.DC3232
{
    internal sealed partial class DC3232Section : UserControl
    {
        /// <summary>
        /// Registered with no default, so this list is null until a parent assigns or binds one;
        /// change notification fires only when a different list instance is set, because adding
        /// items to the same list leaves the stored reference equal.
        /// </summary>
        public static readonly StyledProperty<List<MenuItem>> MenuLedItemsProperty =
            AvaloniaProperty.Register<DC3232Section, List<MenuItem>>(nameof(MenuLedItems));
        /// <summary>
        /// Same rules as the LED menu list: null by default, and only assigning a new list instance
        /// raises a property change.
        /// </summary>
        public static readonly StyledProperty<List<MenuItem>> MenuKeyItemsProperty =
            AvaloniaProperty.Register<DC3232Section, List<MenuItem>>(nameof(MenuKeyItems));

        /// <summary>
        /// Eight separate LED slots rather than a collection, one per fixed position; each defaults
        /// to null because no default value is given at registration.
        /// </summary>
        public static readonly StyledProperty<Led?> Led1Property = AvaloniaProperty.Register<DC3232Section, Led?>(nameof(Led1));
        public static readonly StyledProperty<Led?> Led2Property = AvaloniaProperty.Register<DC3232Section, Led?>(nameof(Led2));
        public static readonly StyledProperty<Led?> Led3Property = AvaloniaProperty.Register<DC3232Section, Led?>(nameof(Led3));
        public static readonly StyledProperty<Led?> Led4Property = AvaloniaProperty.Register<DC3232Section, Led?>(nameof(Led4));
        public static readonly StyledProperty<Led?> Led5Property = AvaloniaProperty.Register<DC3232Section, Led?>(nameof(Led5));
        public static readonly StyledProperty<Led?> Led6Property = AvaloniaProperty.Register<DC3232Section, Led?>(nameof(Led6));
        public static readonly StyledProperty<Led?> Led7Property = AvaloniaProperty.Register<DC3232Section, Led?>(nameof(Led7));
        public static readonly StyledProperty<Led?> Led8Property = AvaloniaProperty.Register<DC3232Section, Led?>(nameof(Led8));

        /// <summary>
        /// Eight key slots mirroring the LED slots, each null until set or bound.
        /// </summary>
        public static readonly StyledProperty<Key?> Key1Property = AvaloniaProperty.Register<DC3232Section, Key?>(nameof(Key1));
        public static readonly StyledProperty<Key?> Key2Property = AvaloniaProperty.Register<DC3232Section, Key?>(nameof(Key2));
        public static readonly StyledProperty<Key?> Key3Property = AvaloniaProperty.Register<DC3232Section, Key?>(nameof(Key3));
        public static readonly StyledProperty<Key?> Key4Property = AvaloniaProperty.Register<DC3232Section, Key?>(nameof(Key4));
        public static readonly StyledProperty<Key?> Key5Property = AvaloniaProperty.Register<DC3232Section, Key?>(nameof(Key5));
        public static readonly StyledProperty<Key?> Key6Property = AvaloniaProperty.Register<DC3232Section, Key?>(nameof(Key6));
        public static readonly StyledProperty<Key?> Key7Property = AvaloniaProperty.Register<DC3232Section, Key?>(nameof(Key7));
        public static readonly StyledProperty<Key?> Key8Property = AvaloniaProperty.Register<DC3232Section, Key?>(nameof(Key8));

        /// <summary>
        /// Both commands default to null even though the type is declared non-nullable, so anything
        /// invoking them must allow for an unset command.
        /// </summary>
        public static readonly StyledProperty<ICommand> ClickLedCommandProperty =
            AvaloniaProperty.Register<DC3232Section, ICommand>(nameof(ClickLedCommand));
        public static readonly StyledProperty<ICommand> ClickKeyCommandProperty =
            AvaloniaProperty.Register<DC3232Section, ICommand>(nameof(ClickKeyCommand));

        /// <summary>
        /// The wrapper only forwards to GetValue and SetValue. Bindings, styles and markup write
        /// through the property system directly and bypass this setter, so any logic added here
        /// would be silently skipped for those writes.
        /// </summary>
        public Key? Key1
        {
            get => GetValue(Key1Property);
            set => SetValue(Key1Property, value);
        }

        public Key? Key2
        {
            get => GetValue(Key2Property);
            set => SetValue(Key2Property, value);
        }

        public Key? Key3
        {
            get => GetValue(Key3Property);
            set => SetValue(Key3Property, value);
        }

        public Key? Key4
        {
            get => GetValue(Key4Property);
            set => SetValue(Key4Property, value);
        }

        public Key? Key5
        {
            get => GetValue(Key5Property);
            set => SetValue(Key5Property, value);
        }

        public Key? Key6
        {
            get => GetValue(Key6Property);
            set => SetValue(Key6Property, value);
        }

        public Key? Key7
        {
            get => GetValue(Key7Property);
            set => SetValue(Key7Property, value);
        }

        public Key? Key8
        {
            get => GetValue(Key8Property);
            set => SetValue(Key8Property, value);
        }

        /// <summary>
        /// Same pattern as the key wrappers: nameof at registration keeps the registered name
        /// identical to this property name, which name-based bindings rely on.
        /// </summary>
        public Led? Led1
        {
            get => GetValue(Led1Property);
            set => SetValue(Led1Property, value);
        }

        public Led? Led2
        {
            get => GetValue(Led2Property);
            set => SetValue(Led2Property, value);
        }

        public Led? Led3
        {
            get => GetValue(Led3Property);
            set => SetValue(Led3Property, value);
        }

        public Led? Led4
        {
            get => GetValue(Led4Property);
            set => SetValue(Led4Property, value);
        }

        public Led? Led5
        {
            get => GetValue(Led5Property);
            set => SetValue(Led5Property, value);
        }

        public Led? Led6
        {
            get => GetValue(Led6Property);
            set => SetValue(Led6Property, value);
        }

        public Led? Led7
        {
            get => GetValue(Led7Property);
            set => SetValue(Led7Property, value);
        }

        public Led? Led8
        {
            get => GetValue(Led8Property);
            set => SetValue(Led8Property, value);
        }

        /// <summary>
        /// Returns whatever list was last stored; callers get the shared instance, not a copy, so
        /// editing it changes the value every binding sees without raising a change.
        /// </summary>
        public List<MenuItem> MenuLedItems
        {
            get => GetValue(MenuLedItemsProperty);
            set => SetValue(MenuLedItemsProperty, value);
        }

        public List<MenuItem> MenuKeyItems
        {
            get => GetValue(MenuKeyItemsProperty);
            set => SetValue(MenuKeyItemsProperty, value);
        }

        /// <summary>
        /// Reads the current command from the property system; may be null if no parent has bound
        /// one.
        /// </summary>
        public ICommand ClickLedCommand
        {
            get => GetValue(ClickLedCommandProperty);
            set => SetValue(ClickLedCommandProperty, value);
        }

        public ICommand ClickKeyCommand
        {
            get => GetValue(ClickKeyCommandProperty);
            set => SetValue(ClickKeyCommandProperty, value);
        }

        /// <summary>
        /// InitializeComponent must run in the constructor so the child controls described in the
        /// markup exist before bindings on this control are resolved.
        /// </summary>
        public DC3232Section() => InitializeComponent();
    }
}
