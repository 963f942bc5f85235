/*
 * Tests jobs of the configuration database through a TestConfiguration: migrating a new file,
 * saving and reloading panels with modules, adding and removing rays and groups, device
 * validation, copying settings, undo and redo, and printing a keyboard to PDF. The save tests
 * change the model through the repository manager and call SaveAndWait with a condition on the
 * database's own counts. They then Reopen a second configuration to check what was stored,
 * including parent links and the shared setting rebuilt by reference. The other tests work on
 * objects in memory and read their error dictionary, their history commands or the written file.
 */
using System.Reflection;
using Microsoft.EntityFrameworkCore;
using PdfSharp.Pdf.IO;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using DevExpress.XtraEditors.DXErrorProvider;

namespace VestaDB.Tests;

/// <summary>One test a job of the configuration database.</summary>
public sealed class ConfigurationJobsTests
{
    [Fact]
    public void NewFile_IsMigratedAndLoadsThroughRepositoryManager()
    {
        using var config = TestConfiguration.CreateNew();

        Assert.Empty(config.Db.Database.GetPendingMigrations());
        // Every known migration must be applied, not merely none pending, so a new file is at the
        // latest schema.
        Assert.Equal(config.Db.Database.GetMigrations(), config.Db.Database.GetAppliedMigrations());
        Assert.NotNull(config.Manager.GeneralSetting);
        Assert.Empty(config.Manager.AllDevices);
        // A new file has its general settings but no devices and no logical elements.
        Assert.Empty(config.Manager.AllLogicalElements);
    }

    [Fact]
    public void PanelWithModules_IsSavedAndReloaded()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        config.AddModule(panel, 1, "15000001");
        config.AddModule(panel, 2, "15000002");
        // Three devices and three logical elements, because the panel and each module get one
        // logical element each.
        config.SaveAndWait(db => db.Devices.Count() == 3 && db.LogicalElements.Count() == 3);

        using var reopened = config.Reopen();
        var loadedPanel = Assert.Single(reopened.Manager.Panels);
        // A module address reads panel.module, so panel 1 with module 2 gives 1.2; sorting keeps
        // the check independent of load order.
        Assert.Equal(new[] { "1.1", "1.2" }, loadedPanel.ChildrenDevices.Select(item => item.AddressString).OrderBy(item => item));
        Assert.All(loadedPanel.Children, module =>
        {
            Assert.IsType<AMKDevice>(module);
            // After loading, each module's logical element points to the panel's single logical
            // element as the same object, not an equal copy.
            Assert.Same(loadedPanel.LogicalElements.Single(), module.LogicalElements.Single().Parent);
        });
        // All loaded devices share the one GeneralSetting instance.
        Assert.All(reopened.Manager.AllDevices, device => Assert.Same(reopened.Manager.GeneralSetting, device.Setting));
    }

    [Fact]
    public void LogicalElementGroupAndRay_AreAddedAndRemoved()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        var module = config.AddModule(panel, 1, "15000001");
        var panelElement = panel.LogicalElements.Single();

        // The ray, its logical element and the panel's collections are linked both ways by hand
        // before the manager adds them.
        var ray = new Ray { ERayType = ERayType.Zone, Name = "Zone", Address = panelElement.GetAddress([]), ParentPanel = panel };
        var rayElement = new LogicalElement { Ray = ray, Parent = panelElement };
        ray.LogicalElement = rayElement;
        panel.Rays.Add(ray);
        panelElement.Children.Add(rayElement);
        config.Manager.AddRays([ray], [rayElement]);

        // The module gains a second logical element inside the ray, next to the one under the
        // panel.
        var inRay = new LogicalElement { Device = module, Parent = rayElement };
        rayElement.Children.Add(inRay);
        module.LogicalElements.Add(inRay);
        config.Manager.AddLogicalElements([inRay], true);

        var group = new Group { Type = EZoneExitType.AddressableArea, Name = "Group", Address = 2, ParentPanel = panel };
        var groupElement = new LogicalElement { Group = group, Parent = panelElement };
        group.LogicalElement = groupElement;
        panel.Groups.Add(group);
        panelElement.Children.Add(groupElement);
        config.Manager.AddGroups([group], [groupElement]);
        // Five logical elements: the panel, the module, the ray, the module's entry in the ray,
        // and the group.
        config.SaveAndWait(db => db.Rays.Count() == 1 && db.Groups.Count() == 1 && db.LogicalElements.Count() == 5);

        using (var reopened = config.Reopen())
        {
            var loadedRay = reopened.Manager.AllLogicalElements.Single(item => item.Ray != null);
            Assert.Equal("1.1", loadedRay.AddressString);
            Assert.Equal(module.ElementGuid, loadedRay.Children.Single().Device!.ElementGuid);
            // The group was given address 2 directly, so under panel 1 it reads 1.2.
            Assert.Equal("1.2", reopened.Manager.AllLogicalElements.Single(item => item.Group != null).AddressString);
        }

        // The module's entry in the ray is removed before the ray itself, which leaves the panel
        // and module elements, 2 in all.
        config.Manager.RemoveLogicalElement(inRay);
        config.Manager.RemoveRays([rayElement]);
        config.Manager.RemoveGroups([groupElement]);
        Assert.Equal(2, config.Manager.AllLogicalElements.Count);
        config.SaveAndWait(db => !db.Rays.Any() && !db.Groups.Any() && db.LogicalElements.Count() == 2);

        using (var reopened = config.Reopen())
        {
            // After reloading, the module holds only its logical element under the panel.
            Assert.Single(reopened.Manager.AllDevices.OfType<AMKDevice>().Single().LogicalElements);
            Assert.DoesNotContain(reopened.Manager.AllLogicalElements, item => item.Ray != null || item.Group != null);
        }
    }

    [Fact]
    public void Validation_FlagsDuplicateSerialNumberAndAddress()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        var first = config.AddModule(panel, 1, "15000001");
        // Both modules share address 1 and the same serial number, so each one flags both clashes.
        var second = config.AddModule(panel, 1, "15000001");

        foreach (var device in new Device[] { first, second })
        {
            AssertError(device, nameof(Device.SerialNumber), ResManager.SerialNumberIsAlreadyTaken);
            AssertError(device, nameof(Device.AddressString), ResManager.AddressIsAlreadyTaken);
        }
        // The panel carries a User1-level error on its name, reporting that its children have
        // errors.
        AssertError(panel, nameof(Device.Name), ResManager.ChildDevicesErrors, ErrorType.User1);

        // Mending one device clears the other as well.
        second.SerialNumber = "15000002";
        // Both the serial number and the address must change before every error entry on both
        // devices is back to Default.
        second.Address = 2;
        foreach (var device in new Device[] { first, second })
            Assert.All(device.Errors.Values, info => Assert.Equal(ErrorType.Default, info.ErrorType));
    }

    [Fact]
    public void CopySetting_CopiesTheCopiedPropertiesOnly()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        var source = config.AddModule(panel, 1, "15000001");
        var target = config.AddModule(panel, 2, "15000002");
        // The source is set to differ from the target first, so an equal value afterwards proves
        // the copy.
        source.NetCheckModeOn = !target.NetCheckModeOn;
        source.Notation = "source";

        target.CopySetting(source);

        // The marked properties are found by reflection, so any newly marked property joins the
        // check.
        var copied = typeof(AMKDevice).GetProperties().Where(p => p.GetCustomAttribute<CopiedPropertyAttribute>() != null).ToList();
        Assert.NotEmpty(copied);
        Assert.All(copied, p => Assert.Equal(p.GetValue(source), p.GetValue(target)));
        // Serial number and address are not copied and remain the target's own.
        Assert.Equal("15000002", target.SerialNumber);
        Assert.Equal(2, target.Address);
    }

    [Fact]
    public void UndoRedo_RestoresAnUndoRedoProperty()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        var module = config.AddModule(panel, 1, "15000001");
        // The history is cleared after setup, so two undos lead back to the null notation and no
        // further.
        module.ClearHistory();

        module.Notation = "first";
        module.Notation = "second";
        module.UndoCommand.Execute(null);
        Assert.Equal("first", module.Notation);
        module.UndoCommand.Execute(null);
        Assert.Null(module.Notation);
        module.RedoCommand.Execute(null);
        Assert.Equal("first", module.Notation);
        module.RedoCommand.Execute(null);
        Assert.Equal("second", module.Notation);
        // Once both edits are redone there is nothing left to redo.
        Assert.False(module.RedoCommand.CanExecute(null));
    }

    [Fact]
    public void PrintKeyboard_WritesTheLabelsToAOnePagePdf()
    {
        var device = new Device { Type = EDeviceType.D_64 };
        // The null-forgiving operator relies on the helper returning a keyboard for a D_64 device.
        var keyboard = KeyboardHelper.AddKeyboard(device)!;
        keyboard.Leds.First().Description = "Вход 1, длинная подпись ячейки";
        var path = Path.Combine(AppContext.BaseDirectory, "D64.pdf");
        // The old file is deleted first so the checks read this run's output.
        File.Delete(path);

        D64.PrintKeyboard(keyboard, isBlack: false);

        using var pdf = PdfReader.Open(path, PdfDocumentOpenMode.Import);
        Assert.Equal(1, pdf.PageCount);
        // A page wider than it is tall means landscape orientation.
        Assert.True(pdf.Pages[0].Width.Point > pdf.Pages[0].Height.Point);
    }

    /// <summary>
    /// The property must have an entry at the given level, Critical unless stated, and its text
    /// must contain the expected message.
    /// </summary>
    private static void AssertError(Device device, string property, string text, ErrorType type = ErrorType.Critical)
    {
        Assert.True(device.Errors.TryGetValue(property, out var info), property);
        Assert.Equal(type, info.ErrorType);
        Assert.Contains(text, info.ErrorText);
    }
}
