/*
 * Exposes a reusable Avalonia control that holds eleven Led values, two Key values, two menu item
 * lists and two commands as styled properties, so a parent view can set or bind them. Each CLR
 * property only wraps GetValue/SetValue on its registered StyledProperty, so values go through
 * Avalonia's property system and change notifications reach any binding. The constructor only
 * loads the markup, and no code here links the Led, Key, menu and command values to each other.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Vesta.DB.Entities;
using MenuItem = TallaRen.Vesta.Configurator.Models.MenuItem;

namespace TallaRen.Vesta.Configurator.Views.Keyboadrs.DCWF;

internal sealed partial class DCWFLedsSection : UserControl
{
    /// <summary>
    /// Each Led property is registered with this control as owner and a null default, so every LedN
    /// reads null until a value is set or bound.
    /// </summary>
    public static readonly StyledProperty<Led> Led1Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led1), null);
    public static readonly StyledProperty<Led> Led2Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led2), null);
    public static readonly StyledProperty<Led> Led3Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led3), null);
    public static readonly StyledProperty<Led> Led4Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led4), null);
    public static readonly StyledProperty<Led> Led5Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led5), null);
    public static readonly StyledProperty<Led> Led6Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led6), null);
    public static readonly StyledProperty<Led> Led7Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led7), null);
    public static readonly StyledProperty<Led> Led8Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led8), null);
    public static readonly StyledProperty<Led> Led9Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led9), null);
    public static readonly StyledProperty<Led> Led10Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led10), null);
    public static readonly StyledProperty<Led> Led11Property =
        AvaloniaProperty.Register<DCWFLedsSection, Led>(nameof(Led11), null);

    /// <summary>
    /// Key1 and Key2 follow the same registration pattern as the Led properties, also defaulting to
    /// null.
    /// </summary>
    public static readonly StyledProperty<Key> Key1Property =
        AvaloniaProperty.Register<DCWFLedsSection, Key>(nameof(Key1), null);
    public static readonly StyledProperty<Key> Key2Property =
        AvaloniaProperty.Register<DCWFLedsSection, Key>(nameof(Key2), null);
    
    /// <summary>
    /// The wrapper should do nothing beyond GetValue/SetValue, because bindings and styles write
    /// through the property system directly and skip this setter, so extra logic placed here would
    /// not run for bound values.
    /// </summary>
    public Led Led1
    {
        get => GetValue(Led1Property);
        set => SetValue(Led1Property, value);
    }
    
    public Led Led2
    {
        get => GetValue(Led2Property);
        set => SetValue(Led2Property, value);
    }
    
    public Led Led3
    {
        get => GetValue(Led3Property);
        set => SetValue(Led3Property, value);
    }
    
    public Led Led4
    {
        get => GetValue(Led4Property);
        set => SetValue(Led4Property, value);
    }
    
    public Led Led5
    {
        get => GetValue(Led5Property);
        set => SetValue(Led5Property, value);
    }
    
    public Led Led6
    {
        get => GetValue(Led6Property);
        set => SetValue(Led6Property, value);
    }
    
    public Led Led7
    {
        get => GetValue(Led7Property);
        set => SetValue(Led7Property, value);
    }
    
    public Led Led8
    {
        get => GetValue(Led8Property);
        set => SetValue(Led8Property, value);
    }
    
    public Led Led9
    {
        get => GetValue(Led9Property);
        set => SetValue(Led9Property, value);
    }
    
    public Led Led10
    {
        get => GetValue(Led10Property);
        set => SetValue(Led10Property, value);
    }
    
    public Led Led11
    {
        get => GetValue(Led11Property);
        set => SetValue(Led11Property, value);
    }
    
    public Key Key1
    {
        get => GetValue(Key1Property);
        set => SetValue(Key1Property, value);
    }
    
    public Key Key2
    {
        get => GetValue(Key2Property);
        set => SetValue(Key2Property, value);
    }
    
    public DCWFLedsSection()
    {
        // Loads the paired AXAML markup, and named child controls declared there exist only after
        // this call returns.
        InitializeComponent();
    }
    
    /// <summary>
    /// The list is held by reference, so adding items to the same List raises no property change,
    /// and a binding sees new items only when a different list instance is assigned.
    /// </summary>
    public List<MenuItem> MenuLedItems {
        get => GetValue(MenuLedItemsProperty);
        set => SetValue(MenuLedItemsProperty, value);
    }
    
    public List<MenuItem> MenuKeyItems {
        get => GetValue(MenuKeyItemsProperty);
        set => SetValue(MenuKeyItemsProperty, value);
    }
    
    /// <summary>
    /// Both commands default to null until a parent assigns or binds one.
    /// </summary>
    public static readonly StyledProperty<ICommand> ClickLedCommandProperty = 
        AvaloniaProperty.Register<DCWFLedsSection, ICommand>(nameof(ClickLedCommand), null);
        
    public static readonly StyledProperty<ICommand> ClickKeyCommandProperty = 
        AvaloniaProperty.Register<DCWFLedsSection, ICommand>(nameof(ClickKeyCommand), null);
    
    /// <summary>
    /// No explicit default is given, so MenuLedItems and MenuKeyItems start as null. Static
    /// initializers finish before any instance exists, so declaring these fields after the wrappers
    /// that use them causes no problem.
    /// </summary>
    public static readonly StyledProperty<List<MenuItem>> MenuLedItemsProperty = 
        AvaloniaProperty.Register<DCWFLedsSection, List<MenuItem>>(nameof(MenuLedItems));
        
    public static readonly StyledProperty<List<MenuItem>> MenuKeyItemsProperty = 
        AvaloniaProperty.Register<DCWFLedsSection, List<MenuItem>>(nameof(MenuKeyItems));
    
    public ICommand ClickLedCommand {
        get => GetValue(ClickLedCommandProperty);
        set => SetValue(ClickLedCommandProperty, value);
    }
    
    public ICommand ClickKeyCommand {
        get => GetValue(ClickKeyCommandProperty);
        set => SetValue(ClickKeyCommandProperty, value);
    }
}
