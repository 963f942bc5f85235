/*
 * Defines an Avalonia panel whose sixteen LED slots, click command and LED menu list are exposed
 * as styled properties, so a host view can supply them through bindings or styles rather than
 * through code. Each public property is only a wrapper over GetValue and SetValue on the control's
 * property store, and that store is the one place the values live. Using the wrapper and using the
 * registered field with GetValue or SetValue are interchangeable. Apart from the constructor
 * loading the paired markup, this class runs no logic of its own.
 */
using System.Collections.Generic;
using System.Windows.Input;
using Avalonia;
using Avalonia.Controls;
using TallaRen.Vesta.Vesta.DB.Entities;
using MenuItem = TallaRen.Vesta.Configurator.Models.MenuItem;

namespace TallaRen.Vesta.Configurator.Views.Keyboadrs.D64;

internal sealed partial class D64Section : UserControl
{
    public D64Section()
    {
        // Loads the paired markup; named child controls are not available until this call returns.
        InitializeComponent();
    }

    /// <summary>
    /// Registered with D64Section as owner and nameof(Led1) as the name, so the property name
    /// always matches the wrapper below; since no default is passed, an unset slot reads as
    /// default(Led).
    /// </summary>
    public static readonly StyledProperty<Led> Led1Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led1));

    public Led Led1
    {
        // Reading through GetValue rather than a backing field means that whatever a binding or
        // style last supplied is what this returns.
        get { return this.GetValue(Led1Property); }
        set { SetValue(Led1Property, value); }
    }

    public static readonly StyledProperty<Led> Led2Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led2));

    public Led Led2
    {
        get { return this.GetValue(Led2Property); }
        set { SetValue(Led2Property, value); }
    }

    public static readonly StyledProperty<Led> Led3Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led3));

    public Led Led3
    {
        get { return this.GetValue(Led3Property); }
        set { SetValue(Led3Property, value); }
    }

    public static readonly StyledProperty<Led> Led4Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led4));

    public Led Led4
    {
        get { return this.GetValue(Led4Property); }
        set { SetValue(Led4Property, value); }
    }

    public static readonly StyledProperty<Led> Led5Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led5));

    public Led Led5
    {
        get { return this.GetValue(Led5Property); }
        set { SetValue(Led5Property, value); }
    }

    public static readonly StyledProperty<Led> Led6Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led6));

    public Led Led6
    {
        get { return this.GetValue(Led6Property); }
        set { SetValue(Led6Property, value); }
    }

    public static readonly StyledProperty<Led> Led7Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led7));

    public Led Led7
    {
        get { return this.GetValue(Led7Property); }
        set { SetValue(Led7Property, value); }
    }

    public static readonly StyledProperty<Led> Led8Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led8));

    public Led Led8
    {
        get { return this.GetValue(Led8Property); }
        set { SetValue(Led8Property, value); }
    }

    public static readonly StyledProperty<Led> Led9Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led9));

    public Led Led9
    {
        get { return this.GetValue(Led9Property); }
        set { SetValue(Led9Property, value); }
    }

    public static readonly StyledProperty<Led> Led10Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led10));

    public Led Led10
    {
        get { return this.GetValue(Led10Property); }
        set { SetValue(Led10Property, value); }
    }

    public static readonly StyledProperty<Led> Led11Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led11));

    public Led Led11
    {
        get { return this.GetValue(Led11Property); }
        set { SetValue(Led11Property, value); }
    }

    public static readonly StyledProperty<Led> Led12Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led12));

    public Led Led12
    {
        get { return this.GetValue(Led12Property); }
        set { SetValue(Led12Property, value); }
    }

    public static readonly StyledProperty<Led> Led13Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led13));

    public Led Led13
    {
        get { return this.GetValue(Led13Property); }
        set { SetValue(Led13Property, value); }
    }

    public static readonly StyledProperty<Led> Led14Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led14));

    public Led Led14
    {
        get { return this.GetValue(Led14Property); }
        set { SetValue(Led14Property, value); }
    }

    public static readonly StyledProperty<Led> Led15Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led15));

    public Led Led15
    {
        get { return this.GetValue(Led15Property); }
        set { SetValue(Led15Property, value); }
    }

    /// <summary>
    /// Led16 is the last slot; the slots are separate properties rather than an array or list, so
    /// adding a slot needs a new field-and-wrapper pair in this same pattern.
    /// </summary>
    public static readonly StyledProperty<Led> Led16Property = AvaloniaProperty.Register<D64Section, Led>(nameof(Led16));

    public Led Led16
    {
        get { return this.GetValue(Led16Property); }
        set { SetValue(Led16Property, value); }
    }

    /// <summary>
    /// When the host never sets this, it reads as null, so any code that invokes it must handle a
    /// missing command.
    /// </summary>
    public static readonly StyledProperty<ICommand> ClickLedCommandProperty = AvaloniaProperty.Register<D64Section, ICommand>(nameof(ClickLedCommand));

    /// <summary>
    /// Change notification fires only when a different list instance is assigned; adding to or
    /// removing from the same List raises no property change, so a new list must be assigned for
    /// the change to be seen.
    /// </summary>
    public static readonly StyledProperty<List<MenuItem>> MenuLedItemsProperty = AvaloniaProperty.Register<D64Section, List<MenuItem>>(nameof(MenuLedItems));

    public List<MenuItem> MenuLedItems
    {
        get { return this.GetValue(MenuLedItemsProperty); }
        set { SetValue(MenuLedItemsProperty, value); }
    }

    /// <summary>
    /// This wrapper comes after its field's declaration and after another property, unlike the LED
    /// pairs; the order has no effect because registration happens in the static field initializer.
    /// </summary>
    public ICommand ClickLedCommand
    {
        get { return this.GetValue(ClickLedCommandProperty); }
        set { SetValue(ClickLedCommandProperty, value); }
    }
}
