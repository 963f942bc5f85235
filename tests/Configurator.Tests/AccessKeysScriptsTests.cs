/*
 * Drives the access keys, scripts and text-for-loading screens through their commands, dialogs and
 * drawn controls on a ConfiguratorSession, then saves, reopens and checks what the file gives
 * back. Helpers find a screen by its view model type, build a code that passes the CRC check, add
 * a key through the add dialog and add a ray directly through the repository manager. ShownButton
 * and AssertShownWhole check that the controls a test uses are really drawn and not clipped. The
 * Rules region checks code validation, the one-level operator tree, empty-element errors and the
 * uniqueness of text-for-loading choices without saving.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.TreeList.Visuals;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.RootViewModels;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.UserControls;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using Panel = TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel;
using DevExpress.XtraEditors.DXErrorProvider;
using Microsoft.Extensions.DependencyInjection;

namespace Configurator.Tests;

/// <summary>
/// The jobs of the access keys, scripts and text-for-loading screens, from a
/// configuration file the test creates, then the rules they rest on.
/// </summary>
public sealed class AccessKeysScriptsTests
{
    /// <summary>
    /// Picks the one open tab whose screen is of type T; Single throws if no tab or more than one
    /// tab has such a screen.
    /// </summary>
    private static T Screen<T>(ConfiguratorSession session) => session.Main.Screens.Select(tab => tab.Screen).OfType<T>().Single();

    /// <summary>
    /// A 16-digit code whose first byte is the CRC8 of the others read from the end, as
    /// AccessKey's validation wants it.
    /// </summary>
    private static string ValidCode(string payload = "11223344556677")
    {
        // Takes the payload's hex pairs from last to first, so for "11223344556677" the bytes are
        // 0x77, 0x66, … 0x11, and the CRC8 is computed over that reversed order.
        var bytes = Enumerable.Range(0, payload.Length / 2).Reverse()
            .Select(i => byte.Parse(payload.Substring(i * 2, 2), NumberStyles.HexNumber)).ToArray();
        // Two hex digits of CRC8 plus the 14 payload digits give the 16 characters AccessKey
        // expects; the CRC is written in upper case.
        return bytes.CRC8(bytes.Length).ToString("X2") + payload;
    }

    private static async Task<AccessKey> AddKey(ConfiguratorSession session, string code, string name)
    {
        // The add command lives on the access keys screen, so the dialog it opens is the one the
        // callback receives.
        var screen = Screen<AccessKeysGridViewModel>(session);
        AccessKey? added = null;
        // The callback runs while the command is still awaiting the dialog, so added is set before
        // WithDialog returns.
        await session.WithDialog<AddAccessKeyWindow>(() => screen.AddElementCommand.ExecuteAsync(null), dialog =>
        {
            var viewModel = (AddAccessKeyWindowViewModel)dialog.DataContext!;
            viewModel.Code = code;
            viewModel.Name = name;
            // This fails the test early if the code or name would be refused, instead of giving a
            // null key afterwards.
            Assert.True(viewModel.AddAccessKeyCommand.CanExecute(dialog));
            viewModel.AddAccessKeyCommand.Execute(dialog);
            added = viewModel.AccessKey;
        });
        return added!;
    }

    /// <summary>
    /// A ray on the panel, made as the rays screen makes one through the repository manager.
    /// </summary>
    internal static LogicalElement AddRay(ConfiguratorSession session, Panel panel)
    {
        // Single assumes the panel has exactly one logical element, which is the parent of every
        // ray.
        var panelElement = panel.LogicalElements.Single();
        // The ray takes an address derived from the panel element's address with no extra parts.
        var ray = new Ray { ERayType = ERayType.Zone, Name = "Zone", Address = panelElement.GetAddress([]), ParentPanel = panel };
        var rayElement = new LogicalElement { Ray = ray, Parent = panelElement };
        // Ray and element point at each other, and each is added to the panel's collections before
        // the repository manager stores both.
        ray.LogicalElement = rayElement;
        panel.Rays.Add(ray);
        panelElement.Children.Add(rayElement);
        session.Manager.AddRays([ray], [rayElement]);
        return rayElement;
    }

    [AvaloniaFact]
    public async Task Added_access_key_with_zones_entries_and_action_is_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        // The panel is added with no parent and the exit under it, through the add-device dialog,
        // as DevicesScreenTests does.
        var panel = (Panel)await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        var exit = await DevicesScreenTests.AddDevice(session, panel, vm => DevicesScreenTests.Exit(vm));
        var ray = AddRay(session, panel);
        var code = ValidCode();

        // The code is entered in lower case but is expected back after the reopen in the
        // upper-case form ValidCode produces.
        var key = await AddKey(session, code.ToLower(), "Охрана");
        var screen = Screen<AccessKeysGridViewModel>(session);
        Assert.Contains(key, screen.AccessKeys);
        key.Action = EAccessKeyAction.ZoneDisarming;
        // The panel's own loops are its entries here.
        key.EntriesLogicalElementsList = screen.EntryDevices.ToList<object>();
        // Only the exit device's own elements are linked, so the check after the reopen can look
        // for its serial number.
        key.ExitsLogicalElementsList = screen.ExitDevices.Where(item => item.Device == exit).ToList<object>();
        key.RaysLogicalElementsList = screen.RaysElements.ToList<object>();
        // Code must be free of errors before the save, or the save could drop the key.
        Assert.Equal(ErrorType.Default, key.Errors[nameof(AccessKey.Code)].ErrorType);
        // Objects are reloaded from the file, so the checks below compare loaded data by value and
        // serial number, not by reference.
        session.SaveAndReopen();

        var loaded = Assert.Single(Screen<AccessKeysGridViewModel>(session).AccessKeys);
        Assert.Equal(code, loaded.Code);
        Assert.Equal("Охрана", loaded.Name);
        Assert.Equal(EAccessKeyAction.ZoneDisarming, loaded.Action);
        Assert.Contains(loaded.EntriesLogicalElementsList.Cast<LogicalElement>(), item => item.Device!.SerialNumber == panel.SerialNumber);
        Assert.Contains(loaded.ExitsLogicalElementsList.Cast<LogicalElement>(), item => item.Device!.SerialNumber == exit.SerialNumber);
        // The one linked ray is matched by its ElementGuid, because the loaded element is a
        // different object.
        Assert.Equal(ray.ElementGuid, Assert.IsType<LogicalElement>(Assert.Single(loaded.RaysLogicalElementsList)).ElementGuid);
    }

    [AvaloniaFact]
    public async Task Changed_action_drops_the_access_key_links_from_the_file()
    {
        using var session = new ConfiguratorSession();
        var panel = await DevicesScreenTests.AddDevice(session, null, vm => DevicesScreenTests.Panel(vm));
        await DevicesScreenTests.AddDevice(session, panel, vm => DevicesScreenTests.Of(vm, EDeviceType.D_64));
        var key = await AddKey(session, ValidCode(), "Ключ");
        var screen = Screen<AccessKeysGridViewModel>(session);
        // Keyboards and entries are linked first and the action is set only afterwards, which is
        // the order the test name checks.
        key.KeyboardsList = screen.Keyboards.ToList<object>();
        // The panel's loops are entries and exits at once.
        key.EntriesLogicalElementsList = screen.EntryDevices.ToList<object>();
        key.Action = EAccessKeyAction.ZoneDisarming;
        session.SaveAndReopen();

        var loaded = Assert.Single(Screen<AccessKeysGridViewModel>(session).AccessKeys);
        // After the reopen both kinds of links are expected to be gone, although they were set
        // before saving.
        Assert.Empty(loaded.KeyboardsList);
        Assert.Empty(loaded.DeviceLogicalElements);
    }

    [AvaloniaFact]
    public async Task Access_key_is_drawn_renamed_in_its_settings_window_and_removed()
    {
        using var session = new ConfiguratorSession();
        var screen = Screen<AccessKeysGridViewModel>(session);
        // Showing the view builds the grid, so the new key can be found among its drawn cells.
        var view = LogicalScreensTests.Show<AccessKeysGridUserControl>(session, screen);
        var key = await AddKey(session, ValidCode(), "Первый");
        // Pending dispatcher jobs run so that the grid draws a row for the key just added.
        Dispatcher.UIThread.RunJobs();
        Assert.Contains(view.GetVisualDescendants().OfType<TreeListCellControl>(), cell => ((TreeListCellData)cell.DataContext!).Row == key);

        // The edit command works on the screen's current key, which here is the one just added.
        await session.WithDialog<EditAccessKeySettingsWindow>(() => screen.EditElementCommand.ExecuteAsync(null), dialog =>
        {
            var viewModel = (EditAccessKeySettingsViewModel)dialog.DataContext!;
            // Only the name changes; Apply must close the dialog with the new name written to the
            // key, which the reopen then checks.
            viewModel.Name = "Второй";
            viewModel.ApplyCommand.Execute(dialog);
        });
        session.SaveAndReopen();
        screen = Screen<AccessKeysGridViewModel>(session);
        // After the reopen the screen is a new object, so the view is built again for it.
        view = LogicalScreensTests.Show<AccessKeysGridUserControl>(session, screen);
        key = Assert.Single(screen.AccessKeys);
        Assert.Equal("Второй", key.Name);
        Assert.Contains(view.GetVisualDescendants().OfType<TreeListCellControl>(), cell => ((TreeListCellData)cell.DataContext!).Row == key);

        // Remove acts on the selected key, so the key is selected before the command runs.
        screen.SelectedAccessKey = key;
        screen.RemoveElementCommand.Execute(null);
        session.SaveAndReopen();
        Assert.Empty(Screen<AccessKeysGridViewModel>(session).AccessKeys);
    }

    [AvaloniaFact]
    public void Code_the_hex_rule_refuses_cannot_be_added_or_applied()
    {
        using var session = new ConfiguratorSession();
        var searchService = session.Main.Services!.GetRequiredService<ISearchService>();
        // The add window is built directly from the session's repository manager and search
        // service, without showing it.
        var add = new AddAccessKeyWindowViewModel(session.Manager, searchService) { Name = "Ключ", Code = "12G4" };
        // "G" is not a hex digit, so Add is refused.
        Assert.False(add.AddAccessKeyCommand.CanExecute(null));
        add.Code = "12F4";
        // "12F4" is allowed although it is short and has no CRC, so the add command checks only
        // the hex characters; length and CRC are left to AccessKey's own validation.
        Assert.True(add.AddAccessKeyCommand.CanExecute(null));

        var key = new AccessKey { Code = ValidCode(), Name = "Ключ" };
        // The edit view model holds its own code, so an invalid entry is refused by Apply without
        // reaching the key.
        var edit = new EditAccessKeySettingsViewModel(key, searchService) { Code = "XYZ" };
        Assert.False(edit.ApplyCommand.CanExecute(null));
        // The key keeps the code it had before the edit.
        Assert.Equal(ValidCode(), key.Code);
    }

    [AvaloniaFact]
    public async Task Script_with_two_conditions_and_an_action_is_renamed_and_loses_a_condition()
    {
        using var session = new ConfiguratorSession();
        var screen = Screen<ScriptGridViewModel>(session);
        await screen.AddElementCommand.ExecuteAsync(null);
        var script = screen.SelectedScript!;
        var root = script.OperatorScriptElement;
        // Two conditions are added under the root operator before its logic is changed, so the
        // operator has two children to join.
        screen.AddConditionScriptElementCommand.Execute(root);
        screen.AddConditionScriptElementCommand.Execute(root);
        // After the reopen the root is expected to be Or, so this command switches the new
        // script's operator to Or.
        screen.ChangeLogicOperatorScriptElementCommand.Execute(root);
        // Actions are added with a null parameter because they do not hang on an operator node.
        screen.AddActionScriptElementCommand.Execute(null);
        var flag = Assert.Single(script.Actions);
        flag.ConditionElement = EConditionElement.Flag;
        await session.WithDialog<ScriptEditorWindow>(() => screen.EditElementCommand.ExecuteAsync(null), dialog =>
        {
            var viewModel = (ScriptEditorViewModel)dialog.DataContext!;
            viewModel.Name = "Сброс";
            viewModel.ApplyCommand.Execute(dialog);
        });
        // The first condition is removed after the rename, leaving one condition for the file.
        screen.RemoveConditionScriptElementCommand.Execute((ConditionScriptElement)root.ScriptElements[0]);
        session.SaveAndReopen();

        var loaded = Assert.Single(Screen<ScriptGridViewModel>(session).Scripts);
        Assert.Equal("Сброс", loaded.Name);
        Assert.Equal(EOperatorScript.Or, loaded.OperatorScriptElement.OperatorScript);
        Assert.Single(loaded.GetConditionScriptElements());
        Assert.Equal(EConditionElement.Flag, Assert.Single(loaded.Actions).ConditionElement);
    }

    [AvaloniaFact]
    public void Text_for_loading_lines_of_a_device_kind_are_kept_after_reopening()
    {
        using var session = new ConfiguratorSession();
        session.Window.Content = new FormationTextForLoadingUserControl { DataContext = Screen<FormationTextForLoadingViewModel>(session) };
        // The layout pass creates the combo box editors that the next line collects.
        session.Window.UpdateLayout();
        // Seven boxes a device kind, the kinds in the screen's order: ПОО, ИК, ..., Оповещатель, Вход, Выходы.
        var boxes = session.Window.GetVisualDescendants().OfType<ComboBoxEditor>().ToList();
        // Box 49 is 7 × 7 + 0, the first box of the eighth kind, and box 50 is its second; the
        // checks below read them back as TextSettingEntry1 and TextSettingEntry2.
        ConfiguratorSession.Choose(boxes[49], ETextForLoading.Floor);
        ConfiguratorSession.Choose(boxes[50], ETextForLoading.NameRoom);
        session.SaveAndReopen();

        var loaded = Screen<FormationTextForLoadingViewModel>(session).GeneralSetting;
        Assert.Equal(ETextForLoading.Floor, loaded.TextSettingEntry1);
        Assert.Equal(ETextForLoading.NameRoom, loaded.TextSettingEntry2);
    }

    #region Rules

    [AvaloniaFact]
    public void Access_key_code_is_checked_for_length_and_crc()
    {
        // A code from ValidCode has a correct length and CRC, so its error is Default.
        var key = new AccessKey { Code = ValidCode() };
        Assert.Equal(ErrorType.Default, key.Errors[nameof(AccessKey.Code)].ErrorType);

        // One code has its CRC byte replaced with 00, and the other keeps only 15 of the 16
        // digits.
        foreach (var wrong in new[] { "00" + ValidCode()[2..], ValidCode()[..15] })
        {
            key.Code = wrong;
            Assert.Equal(ErrorType.Critical, key.Errors[nameof(AccessKey.Code)].ErrorType);
            Assert.Equal(ResManager.InvalidAccessKey, key.Errors[nameof(AccessKey.Code)].ErrorText);
        }
    }

    [AvaloniaFact]
    public async Task Operator_tree_nests_one_level_and_keeps_its_root()
    {
        using var session = new ConfiguratorSession();
        var screen = Screen<ScriptGridViewModel>(session);
        await screen.AddElementCommand.ExecuteAsync(null);
        var root = screen.SelectedScript!.OperatorScriptElement;
        // The root operator of a new script can never be removed.
        Assert.False(screen.RemoveLogicOperatorScriptElementCommand.CanExecute(root));

        screen.AddLogicOperatorScriptElementCommand.Execute(root);
        // Adding an operator to the root gives a single nested operator, which starts as Or.
        var nested = Assert.IsType<LogicOperatorScriptElement>(Assert.Single(root.ScriptElements));
        Assert.Equal(EOperatorScript.Or, nested.OperatorScript);
        // Nesting stops at one level, so a nested operator cannot take another operator.
        Assert.False(screen.AddLogicOperatorScriptElementCommand.CanExecute(nested));
        screen.AddConditionScriptElementCommand.Execute(nested);
        screen.AddConditionScriptElementCommand.Execute(root);
        // GetConditionScriptElements also counts conditions under the nested operator: one there
        // plus one on the root gives 2.
        Assert.Equal(2, screen.SelectedScript.GetConditionScriptElements().Count);

        Assert.True(screen.RemoveLogicOperatorScriptElementCommand.CanExecute(nested));
        // Removing the nested operator also removes its condition, leaving only the root's own
        // condition.
        screen.RemoveLogicOperatorScriptElementCommand.Execute(nested);
        Assert.IsType<ConditionScriptElement>(Assert.Single(root.ScriptElements));
        Assert.Single(screen.SelectedScript.GetConditionScriptElements());
    }

    [AvaloniaFact]
    public async Task Script_reports_empty_elements_until_they_are_filled_or_removed()
    {
        using var session = new ConfiguratorSession();
        var screen = Screen<ScriptGridViewModel>(session);
        // The control is shown so that the test can click the real toolbar buttons instead of
        // calling commands.
        session.Window.Content = new ScriptGridUserControl { DataContext = screen };
        await screen.AddElementCommand.ExecuteAsync(null);
        var script = screen.SelectedScript!;
        Assert.False(script.HasErrors);
        session.Window.UpdateLayout();
        // The action label must be fully visible inside every clipping parent, which
        // AssertShownWhole checks.
        AssertShownWhole(session.Window.GetVisualDescendants().OfType<Label>().Single(item => Equals(item.Content, ResManager.ScriptActionLabelText)));

        // An empty condition sets the EmptyScriptElements error on the Name key.
        ConfiguratorSession.Click(ShownButton(session, ResManager.AddConditionScriptElement));
        var condition = (ConditionScriptElement)script.OperatorScriptElement.ScriptElements.Single();
        Assert.Equal(ResManager.EmptyScriptElements, script.Errors[nameof(Script.Name)].ErrorText);

        // Once the condition has an element, the script has no errors.
        condition.ConditionElement = EConditionElement.Timer;
        Assert.False(script.HasErrors);

        ConfiguratorSession.Click(ShownButton(session, ResManager.AddActionScriptElement));
        // An empty action brings the same error back until it is filled or removed.
        Assert.Equal(ResManager.EmptyScriptElements, script.Errors[nameof(Script.Name)].ErrorText);
        ConfiguratorSession.Click(ShownButton(session, ResManager.RemoveActionScriptElement));
        Assert.Empty(script.Actions);
        Assert.False(script.HasErrors);
        // The remove buttons act on the element the screen picks, and here each kind has only one
        // element left.
        ConfiguratorSession.Click(ShownButton(session, ResManager.RemoveConditionScriptElement));
        Assert.Empty(script.OperatorScriptElement.ScriptElements);
    }

    /// <summary>
    /// The button of the scripts screen with the given tip, whose glyph (its only look) draws a mark.
    /// </summary>
    private static Button ShownButton(ConfiguratorSession session, string tip)
    {
        // Layout runs first so that the button and its glyph have bounds to find and draw into.
        session.Window.UpdateLayout();
        // Single requires exactly one button with this tip on the window.
        var button = session.Window.GetVisualDescendants().OfType<Button>().Single(item => Equals(ToolTip.GetTip(item), tip));
        var glyph = button.GetVisualDescendants().OfType<Image>().Single();
        var drawing = new DrawingGroup();
        // The glyph's source is drawn into a DrawingGroup scaled to the glyph's bounds, so a
        // source that draws nothing leaves empty bounds.
        using (var context = drawing.Open())
        {
            glyph.Source!.Draw(context, new Rect(glyph.Source.Size), new Rect(glyph.Bounds.Size));
        }

        // A zero-size result means the button shows nothing the user could see.
        Assert.NotEqual(default, drawing.GetBounds().Size);
        return button;
    }

    /// <summary>
    /// No control that the visual sits in cuts any of it off.
    /// </summary>
    private static void AssertShownWhole(Visual visual)
    {
        var top = TopLevel.GetTopLevel(visual)!;
        // Both rectangles are mapped into top-level coordinates as axis-aligned boxes, so rotated
        // or scaled parents are compared correctly.
        Rect InTop(Visual item) => new Rect(item.Bounds.Size).TransformToAABB(item.TransformToVisual(top)!.Value);
        // Only ancestors with ClipToBounds can hide part of the visual.
        foreach (var clip in visual.GetVisualAncestors().Where(item => item.ClipToBounds))
        {
            // The half-pixel inflation absorbs rounding in the layout, so an edge that matches
            // within 0.5 still counts as inside.
            Assert.True(InTop(clip).Inflate(0.5).Contains(InTop(visual)), $"{clip.GetType().Name} cuts off {visual}");
        }
    }

    [AvaloniaFact]
    public void A_text_for_loading_choice_is_taken_from_the_other_lines_of_its_kind()
    {
        using var session = new ConfiguratorSession();
        // The rule is checked on the view model's GeneralSetting directly, without the screen's
        // controls or a save.
        var setting = Screen<FormationTextForLoadingViewModel>(session).GeneralSetting;
        setting.TextSettingDetector1 = ETextForLoading.Floor;
        setting.TextSettingDetector2 = ETextForLoading.NameRoom;

        // Choosing Floor for Detector3 takes it from Detector1, which falls back to NoBound, while
        // Detector2 keeps NameRoom.
        setting.TextSettingDetector3 = ETextForLoading.Floor;
        Assert.Equal(ETextForLoading.NoBound, setting.TextSettingDetector1);
        Assert.Equal(ETextForLoading.Floor, setting.TextSettingDetector3);
        Assert.Equal(ETextForLoading.NameRoom, setting.TextSettingDetector2);
    }

    #endregion
}
