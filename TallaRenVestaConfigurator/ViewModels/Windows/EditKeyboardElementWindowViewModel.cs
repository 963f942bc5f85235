using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

/// <summary>
/// The range edit of a keyboard (Views/Windows/EditKeyboardElementWindow, laid out in its .Layout file):
/// a LED mode for a run of LEDs, each LED of the run linked to the next of the chosen elements (a
/// second run takes the second kind of element of an "and" mode), and key access and action for a
/// run of keys. Only what was chosen is applied.
/// </summary>
public sealed partial class EditKeyboardElementWindowViewModel : ObservableObject
{
    public EditKeyboardElementWindowViewModel(IRepositoryManager manager, Keyboard keyboard)
    {
        Keyboard = keyboard;
        var elements = manager.AllLogicalElements.OrderBy(item => item.AddressPriority).ToList();
        Rays = elements.Where(item => item.Ray != null).ToList();
        Groups = elements.Where(item => item.Group != null).ToList();
        Devices = elements.Where(item => item.Device != null).ToList();
        Entries = Devices.Where(item => item.Device!.DeviceType.EntryKeyboardDevice || item.Device.DeviceType.PowerKeyboardDevice).ToList();
        Exits = Devices.Where(item => item.Device!.DeviceType.ExitKeyboardDevice).ToList();
    }

    public Keyboard Keyboard { get; }

    public List<LogicalElement> Rays { get; }

    public List<LogicalElement> Groups { get; }

    public List<LogicalElement> Devices { get; }

    public List<LogicalElement> Entries { get; }

    public List<LogicalElement> Exits { get; }

    #region Leds

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(ESwitchElementLed), nameof(EntryLedVisible), nameof(ExitLedVisible), nameof(EntryLedCaption), nameof(ExitLedCaption))]
    private ELedMode? ledMode;

    [ObservableProperty] private ELedColor ledColor;

    [ObservableProperty] private int minLedNum = 1;

    [ObservableProperty] private int maxLedNum = 1;

    [ObservableProperty] private int minLedNum2 = 1;

    [ObservableProperty] private int maxLedNum2 = 1;

    [ObservableProperty] private IList? rayLedElement;

    [ObservableProperty] private IList? entriesLedElement;

    [ObservableProperty] private IList? groupLedElement;

    [ObservableProperty] private IList? exitLedElement;

    public int MaxLed => Keyboard.Leds.Count;

    /// <summary>
    /// Which kinds of element the chosen mode links, as the LED itself tells for that mode.
    /// </summary>
    public EKeyboardSwitchElement? ESwitchElementLed
    {
        get
        {
            if (LedMode is null)
                return null;

            var probe = new Led { Mode = LedMode };
            return (probe.IsVisibleEntries, probe.IsVisibleExits, probe.IsVisibleRays, probe.IsVisibleGroups) switch
            {
                (true, true, _, _) => EKeyboardSwitchElement.EntryAndExit,
                (true, false, _, _) => EKeyboardSwitchElement.Entry,
                (false, true, _, _) => EKeyboardSwitchElement.Exit,
                (_, _, true, true) => EKeyboardSwitchElement.RayAndGroup,
                (_, _, true, false) => EKeyboardSwitchElement.Ray,
                (_, _, false, true) => EKeyboardSwitchElement.Group,
                _ => null
            };
        }
    }

    public bool EntryLedVisible => LedMode is not null;

    public bool ExitLedVisible => ESwitchElementLed is EKeyboardSwitchElement.EntryAndExit or EKeyboardSwitchElement.RayAndGroup;

    public string EntryLedCaption => Caption(ResManager.Leds, ESwitchElementLed, true);

    public string ExitLedCaption => Caption(ResManager.Leds, ESwitchElementLed, false);

    #endregion

    #region Keys

    [ObservableProperty] private EKeyAccess? keyAccess;

    [ObservableProperty] private EAccessKeyAction? keyAction;

    [ObservableProperty] private int minKeyNum = 1;

    [ObservableProperty] private int maxKeyNum = 1;

    [ObservableProperty] private int minKeyNum2 = 1;

    [ObservableProperty] private int maxKeyNum2 = 1;

    [ObservableProperty] private IList? rayKeyElement;

    [ObservableProperty] private IList? entriesKeyElement;

    [ObservableProperty] private IList? groupKeyElement;

    [ObservableProperty] private IList? exitKeyElement;

    public int MaxKey => Keyboard.Keys.Count;

    /// <summary>
    /// This version tells no kind of element from a key's action (every action may link a device or
    /// a zone), so the key tab offers no element runs; its access and action are applied.
    /// </summary>
    public EKeyboardSwitchElement? ESwitchElementKey => null;

    public bool EntryKeyVisible => KeyAccess is not null || KeyAction is not null;

    public bool ExitKeyVisible => false;

    public string EntryKeyCaption => ResManager.Keys;

    public string ExitKeyCaption => ResManager.Keys;

    partial void OnKeyAccessChanged(EKeyAccess? value) => OnPropertyChanged(nameof(EntryKeyVisible));

    partial void OnKeyActionChanged(EAccessKeyAction? value) => OnPropertyChanged(nameof(EntryKeyVisible));

    #endregion

    [RelayCommand]
    private void Apply(Window? window)
    {
        ApplyLeds();
        ApplyKeys();
        window?.Close(true);
    }

    /// <summary>
    /// The LEDs of the first run, and of the second run when its elements were chosen, take the mode
    /// (which clears their links), then the k-th LED of a run is linked to the k-th chosen element of
    /// that run's kind.
    /// </summary>
    internal void ApplyLeds()
    {
        if (LedMode is null)
            return;

        var first = Run(Keyboard.Leds, MinLedNum, MaxLedNum);
        var chosen2 = ESwitchElementLed is EKeyboardSwitchElement.RayAndGroup ? GroupLedElement : ExitLedElement;
        var second = ExitLedVisible && chosen2 is { Count: > 0 } ? Run(Keyboard.Leds, MinLedNum2, MaxLedNum2) : [];
        foreach (var led in first.Concat(second).Distinct())
        {
            led.Mode = LedMode;
        }

        switch (ESwitchElementLed)
        {
            case EKeyboardSwitchElement.Entry or EKeyboardSwitchElement.EntryAndExit:
                Link(first, EntriesLedElement, (led, item) => led.EntriesLogicalElementsList = item);
                Link(second, ExitLedElement, (led, item) => led.ExitsLogicalElementsList = item);
                break;
            case EKeyboardSwitchElement.Exit:
                Link(first, ExitLedElement, (led, item) => led.ExitsLogicalElementsList = item);
                break;
            case EKeyboardSwitchElement.Ray or EKeyboardSwitchElement.RayAndGroup:
                Link(first, RayLedElement, (led, item) => led.RaysLogicalElementsList = item);
                Link(second, GroupLedElement, (led, item) => led.GroupsLogicalElementsList = item);
                break;
            case EKeyboardSwitchElement.Group:
                Link(first, GroupLedElement, (led, item) => led.GroupsLogicalElementsList = item);
                break;
        }
    }

    internal void ApplyKeys()
    {
        foreach (var key in Run(Keyboard.Keys, MinKeyNum, MaxKeyNum))
        {
            if (KeyAccess is not null)
                key.Access = KeyAccess.Value;
            if (KeyAction is not null)
                key.Action = KeyAction;
        }
    }

    private static List<T> Run<T>(IEnumerable<T> elements, int min, int max) where T : KeyboardElement =>
        elements.Where(item => item.Priority >= min && item.Priority <= max).OrderBy(item => item.Priority).ToList();

    private static void Link(List<Led> leds, IList? chosen, System.Action<Led, List<object>> set)
    {
        var items = chosen?.Cast<object>().ToList() ?? [];
        for (var index = 0; index < leds.Count && index < items.Count; index++)
        {
            set(leds[index], [items[index]]);
        }
    }

    private static string Caption(string what, EKeyboardSwitchElement? kind, bool first) => (kind, first) switch
    {
        (EKeyboardSwitchElement.Entry or EKeyboardSwitchElement.EntryAndExit, true) => $"{what}: {ResManager.EditRangeEntry}",
        (EKeyboardSwitchElement.Exit, true) or (EKeyboardSwitchElement.EntryAndExit, false) => $"{what}: {ResManager.EditRangeExit}",
        (EKeyboardSwitchElement.Ray or EKeyboardSwitchElement.RayAndGroup, true) => $"{what}: {ResManager.EditRangeRay}",
        (EKeyboardSwitchElement.Group, true) or (EKeyboardSwitchElement.RayAndGroup, false) => $"{what}: {ResManager.EditRangeGroup}",
        _ => what
    };
}
