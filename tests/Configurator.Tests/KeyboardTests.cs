/*
 * Drives the keyboard screen through a ConfiguratorSession and its headless window. Each test adds
 * a panel, then a keyboard under it, through the devices screen. It selects that keyboard and runs
 * EditKeyboardCommand, which makes the keyboard's KeyboardViewModel the main view model's selected
 * screen. LEDs, keys and sections are then edited either through the view model's commands or
 * through a rendered KeyboardUserControl. Persistence is checked by saving, reopening, finding the
 * keyboard again by serial number and opening a fresh screen. Printing is checked through the PDF
 * file written, and range edits through a dialog driven by WithDialog.
 */
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Headless;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Eremex.AvaloniaUI.Controls;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.PropertyGrid;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Controls.Editors;
using TallaRen.Vesta.Configurator.Templates;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Keyboadrs;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Configurator.Views.UserControls;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;

namespace Configurator.Tests;

/// <summary>
/// The keyboard jobs: a keyboard added on the devices screen opens as its own screen, its LEDs and
/// keys are edited, kept, copied and printed.
/// </summary>
public sealed class KeyboardTests
{
    /// <summary>
    /// The panel is added first with a null parent, then the keyboard under it. The keyboard's
    /// serial number is the catalogue minimum for its type, passed as text. The cast of the
    /// selected screen throws if EditKeyboardCommand did not open a keyboard screen.
    /// </summary>
    private static async Task<(Device Keyboard, KeyboardViewModel Screen)> AddKeyboard(ConfiguratorSession session, EDeviceType type)
    {
        var panel = await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var keyboard = await DevicesScreenTests.AddDevice(session, panel, vm =>
        {
            // First throws if the add-device window offers no node of the requested type.
            var node = vm.DeviceTypes.First(item => item.Type == type);
            return new DeviceTypeNodeChoice(node, DeviceInfoHelper.DeviceInfos[type].MinSerialNumber.ToString());
        });
        session.Devices.SelectedDevice = keyboard;
        await session.Devices.EditKeyboardCommand.ExecuteAsync(null);
        return (keyboard, (KeyboardViewModel)session.Main.SelectedScreen!.Screen);
    }

    /// <summary>
    /// Objects held from before the reopen are not the reloaded ones, so the keyboard is found
    /// again by serial number; Single throws if it is missing or duplicated. The command is run
    /// with Execute here rather than awaited, and the returned screen reads reloaded values.
    /// </summary>
    private static KeyboardViewModel Reopen(ConfiguratorSession session, Device keyboard)
    {
        session.SaveAndReopen();
        session.Devices.SelectedDevice = session.Devices.Devices.Single(item => item.SerialNumber == keyboard.SerialNumber);
        session.Devices.EditKeyboardCommand.Execute(null);
        return (KeyboardViewModel)session.Main.SelectedScreen!.Screen;
    }

    [AvaloniaTheory]
    [InlineData(EDeviceType.D_64)]
    [InlineData(EDeviceType.DC3232)]
    public async Task Keyboard_opens_as_a_screen_whose_face_draws_all_its_leds_and_keys(EDeviceType type)
    {
        using var session = new ConfiguratorSession();

        var (keyboard, screen) = await AddKeyboard(session, type);
        // Attaching the view, laying it out, running pending dispatcher jobs and forcing a render
        // tick gives the KeyboardElementControl places their bounds before they are queried and
        // clicked.
        session.Window.Content = new KeyboardUserControl { DataContext = screen };
        session.Window.UpdateLayout();
        Dispatcher.UIThread.RunJobs();
        AvaloniaHeadlessPlatform.ForceRenderTimerTick();

        // The opened screen must also be present in MainWindow's static KeyboardContext
        // collection.
        Assert.Contains(TallaRen.Vesta.Configurator.MainWindow.KeyboardContext, item => item == screen);
        var places = session.Window.GetVisualDescendants().OfType<KeyboardElementControl>().Where(item => item.IsEffectivelyVisible).ToList();
        // Only visible places count, and the sorted LED addresses must equal 1..64 on a D_64 and
        // 1..32 on a DC3232, each exactly once.
        Assert.Equal(Enumerable.Range(1, type == EDeviceType.D_64 ? 64 : 32), places.Where(item => item.Led != null).Select(item => item.Led!.Address).Order());
        var keys = keyboard.Keyboard!.Keys;
        // Expected key counts are 2 on a D_64 and 34 on a DC3232; every model key must be drawn,
        // compared in name order.
        Assert.Equal(type == EDeviceType.D_64 ? 2 : 34, keys.Count);
        Assert.Equal(keys.OrderBy(item => item.Name), places.Where(item => item.Key != null).Select(item => item.Key!).OrderBy(item => item.Name));

        // A key of the face is clicked like the others: the alarm key at address 0.
        var alarm = places.Single(item => item.Key?.Type == EKeyType.Тревожная);
        var button = alarm.GetVisualDescendants().OfType<Avalonia.Controls.Button>().Single(item => item.IsVisible);
        // The centre of the visible button is translated into window coordinates, so the press and
        // release go through the headless input path instead of calling the command.
        var point = button.TranslatePoint(new Point(button.Bounds.Width / 2, button.Bounds.Height / 2), session.Window)!.Value;
        session.Window.MouseDown(point, Avalonia.Input.MouseButton.Left);
        session.Window.MouseUp(point, Avalonia.Input.MouseButton.Left);
        Assert.Same(alarm.Key, screen.SelectedKey);
    }

    [AvaloniaFact]
    public async Task Led_and_key_settings_are_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var (keyboard, screen) = await AddKeyboard(session, EDeviceType.D_64);
        session.Window.Content = new KeyboardUserControl { DataContext = screen };

        // The settings panel's rows: the LED's mode, colour and text, then the key's access.
        screen.ClickLedCommand.Execute(screen.Leds[4]);
        screen.ClickKeyCommand.Execute(screen.Keys[0]);
        session.Window.UpdateLayout();
        // The property grid bound to the selected LED holds a single TextEditor, which is the
        // LED's text field.
        var ledRows = session.Window.GetVisualDescendants().OfType<PropertyGridControl>().Single(item => item.SelectedObject == screen.SelectedLed);
        // The combo boxes are collected in visual order across the whole window, so the indexes
        // below depend on the row order described above.
        var boxes = session.Window.GetVisualDescendants().OfType<ComboBoxEditor>().ToList();
        ConfiguratorSession.Choose(boxes[0], ELedMode.UserAlarm);
        ConfiguratorSession.Choose(boxes[1], ELedColor.Yellow);
        ConfiguratorSession.Choose(boxes[2], EKeyAccess.Limited);
        // The text box is clicked first so that KeyTextInput types into the focused control; the
        // key's description is instead set on the model directly.
        ConfiguratorSession.Click(ledRows.GetVisualDescendants().OfType<TextEditor>().Single().GetVisualDescendants().OfType<Avalonia.Controls.TextBox>().First());
        session.Window.KeyTextInput("Холл");
        screen.SelectedKey!.Description = "Тревога";

        var reopened = Reopen(session, keyboard);
        // The LED clicked as Leds[4] is read back by address 5.
        var led = reopened.Leds.Single(item => item.Address == 5);
        Assert.Equal(ELedMode.UserAlarm, led.Mode);
        Assert.Equal(ELedColor.Yellow, led.LedColor);
        Assert.Equal("Холл", led.Description);
        Assert.Contains(reopened.Keys, item => item.Description == "Тревога" && item.Access == EKeyAccess.Limited);
    }

    [AvaloniaFact]
    public async Task Led_settings_are_copied_to_another_led()
    {
        using var session = new ConfiguratorSession();
        var (_, screen) = await AddKeyboard(session, EDeviceType.D_64);
        screen.ClickLedCommand.Execute(screen.Leds[0]);
        screen.SelectedLed!.Mode = ELedMode.UserAlarm;
        screen.SelectedLed.LedColor = ELedColor.Yellow;
        screen.SelectedLed.Sound = true;

        // Paste must stay disabled while the LED that was copied is still the selection.
        screen.CopySettingsElementCommand.Execute(null);
        Assert.False(screen.PasteSettingsElementCommand.CanExecute(null));
        screen.ClickLedCommand.Execute(screen.Leds[9]);
        screen.PasteSettingsElementCommand.Execute(null);

        Assert.Equal(ELedMode.UserAlarm, screen.Leds[9].Mode);
        Assert.Equal(ELedColor.Yellow, screen.Leds[9].LedColor);
        Assert.True(screen.Leds[9].Sound);
        // Clicking LED 9 moves the selection, leaving the source LED unselected.
        Assert.True(screen.Leds[9].IsSelected);
        Assert.False(screen.Leds[0].IsSelected);
    }

    /// <summary>
    /// The label of LED 5 (on a DCWF face it shares its cell with key 1) is written into the PDF.
    /// </summary>
    [AvaloniaTheory]
    [InlineData(EDeviceType.D_64, "D64.pdf")]
    [InlineData(EDeviceType.DCWF, "DCWF.pdf")]
    public async Task Labels_are_printed_to_a_pdf(EDeviceType type, string file)
    {
        using var session = new ConfiguratorSession();
        var (_, screen) = await AddKeyboard(session, type);
        // The PDF is written to the test's base directory under a per-type file name. It is
        // deleted first, so File.Exists can only pass if this run wrote it.
        screen.Leds.Single(item => item.Address == 5).Description = "Floor 5";
        var pdf = Path.Combine(System.AppContext.BaseDirectory, file);
        File.Delete(pdf);

        screen.PrintCommand.Execute(false);

        Assert.True(File.Exists(pdf));
        Assert.StartsWith("%PDF", File.ReadAllText(pdf)[..4]);
        // PDF literal strings are enclosed in parentheses, so the label shows up as "(Floor 5)" in
        // the raw file text.
        Assert.Contains("(Floor 5)", File.ReadAllText(pdf));
    }

    [AvaloniaFact]
    public async Task Led_mode_without_its_link_is_shown_as_the_codes_error()
    {
        using var session = new ConfiguratorSession();
        var (_, screen) = await AddKeyboard(session, EDeviceType.D_64);
        screen.ClickLedCommand.Execute(screen.Leds[2]);

        // Choosing a monitoring mode without linking any device or zone must surface the
        // NoLinkDeviceOrZone resource text as SelectedLedError.
        screen.SelectedLed!.Mode = ELedMode.AreaMonitoringStatus;

        Assert.Equal(ResManager.NoLinkDeviceOrZone, screen.SelectedLedError);
    }

    [AvaloniaFact]
    public async Task Section_link_set_in_the_section_settings_is_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var (keyboard, screen) = await AddKeyboard(session, EDeviceType.DCWF);
        session.Window.Content = new KeyboardUserControl { DataContext = screen };
        // Selecting the first section brings up a single SectionPropertyGrid in the view.
        screen.SelectedSection = screen.Sections[0];
        session.Window.UpdateLayout();

        var grid = session.Window.GetLogicalDescendants().OfType<SectionPropertyGrid>().Single();
        // The pickers in the order of the section settings: group, fire zones, leakage devices ...
        var leakage = grid.GetLogicalDescendants().OfType<GridComboBoxEditor>().ElementAt(2);
        // Its list offers what the view's CheckBoxFieldName lets be picked: the keyboard, not its panel.
        ConfiguratorSession.Click(leakage.GetVisualDescendants().OfType<Avalonia.Controls.Button>().Single(item => Equals(item.Content, "▾")));
        // Once the ▾ button opens the drop-down, its Popup holds exactly one ListBox, and the
        // keyboard's parent panel must not be among its items.
        var list = leakage.GetVisualDescendants().OfType<Avalonia.Controls.Primitives.Popup>().Single().GetLogicalDescendants().OfType<Avalonia.Controls.ListBox>().Single();
        Assert.DoesNotContain(keyboard.ParentPanel, list.ItemsSource!.Cast<Device>());
        ConfiguratorSession.Click(list.ContainerFromItem(list.ItemsSource!.Cast<Device>().Single(item => item.SerialNumber == keyboard.SerialNumber))!);
        // The reset button's access, on the control tab: the keyboard's Reset key at the section's address.
        grid.GetLogicalDescendants().OfType<MxTabControl>().Single().SelectedIndex = 1;
        session.Window.UpdateLayout();
        var reset = grid.GetLogicalDescendants().OfType<GroupBox>().Distinct().Single(item => Equals(item.Header, ResManager.ResetButton));
        // The access is set through EditorValue directly rather than by opening the drop-down.
        reset.GetLogicalDescendants().OfType<ComboBoxEditor>().Single().EditorValue = EKeyAccess.None;

        var reopened = Reopen(session, keyboard);
        Assert.Equal(keyboard.SerialNumber, reopened.Sections[0].LeakageDevices.Single().SerialNumber);
        Assert.Equal(EKeyAccess.None, reopened.Keys.Single(item => item.Type == EKeyType.Reset).Access);
    }

    [AvaloniaFact]
    public async Task Range_edit_links_a_run_of_leds_and_is_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        var (keyboard, screen) = await AddKeyboard(session, EDeviceType.D_64);
        // Three rays are added on the keyboard's panel, one for each LED of the run 5..7.
        var rays = Enumerable.Range(0, 3).Select(_ => AccessKeysScriptsTests.AddRay(session, keyboard.ParentPanel!)).ToList();

        await session.WithDialog<EditKeyboardElementWindow>(() => screen.EditKeyboardElementCommand.ExecuteAsync(null), window =>
        {
            var edit = (EditKeyboardElementWindowViewModel)window.DataContext!;
            // The mode is taken from the dialog's own list of LED mode types, so it must be one
            // the dialog offers; the cast unwraps the stored nullable value.
            edit.LedMode = (ELedMode)edit.Keyboard.LedModeTypes.Single(item => Equals(item.ElementMode, ELedMode.SecurityFailure)).ElementMode!;
            // With SecurityFailure chosen, the dialog must switch its element picker to rays.
            Assert.Equal(EKeyboardSwitchElement.Ray, edit.ESwitchElementLed);
            edit.MinLedNum = 5;
            edit.MaxLedNum = 7;
            edit.RayLedElement = rays;
            edit.ApplyCommand.Execute(window);
        });

        var leds = Reopen(session, keyboard).Leds;
        // Addresses 4 and 8 must stay without a mode, so the run 5..7 is inclusive at both ends
        // and nothing outside it changes.
        Assert.Equal(new ELedMode?[] { null, ELedMode.SecurityFailure, ELedMode.SecurityFailure, ELedMode.SecurityFailure, null },
            leds.Where(item => item.Address is >= 4 and <= 8).Select(item => item.Mode));
        // Each LED of the run gets exactly one logical element, and rays are assigned in order:
        // LED 5 takes the first ray's address, LED 7 the third's.
        Assert.Equal(rays.Select(item => item.Ray!.Address),
            leds.Where(item => item.Address is >= 5 and <= 7).Select(item => ((LogicalElement)item.RaysLogicalElementsList.Single()).Ray!.Address));
    }

    [AvaloniaFact]
    public async Task Range_edit_of_an_and_mode_leaves_the_leds_outside_its_run()
    {
        using var session = new ConfiguratorSession();
        var (_, screen) = await AddKeyboard(session, EDeviceType.D_64);
        // LED address 1 is given EntryAlarm first, so the check at the end shows the range edit
        // left it alone.
        screen.Leds[0].Mode = ELedMode.EntryAlarm;

        await session.WithDialog<EditKeyboardElementWindow>(() => screen.EditKeyboardElementCommand.ExecuteAsync(null), window =>
        {
            var edit = (EditKeyboardElementWindowViewModel)window.DataContext!;
            edit.LedMode = ELedMode.EntryFailure;
            edit.MinLedNum = 2;
            edit.MaxLedNum = 5;
            edit.ApplyCommand.Execute(window);
        });

        Assert.Equal(ELedMode.EntryAlarm, screen.Leds[0].Mode);
        // Only addresses 2 to 5 carry EntryFailure after the edit, so the range ends are
        // inclusive.
        Assert.Equal(new[] { 2, 3, 4, 5 }, screen.Leds.Where(item => item.Mode == ELedMode.EntryFailure).Select(item => item.Address));
    }
}
