/*
 * Tests of the entity rules the configuration relies on. They cover two-way links between entities
 * and their partners (rays and groups with their LogicalElement nodes, keys with access keys and
 * zones, sections with zones, public LEDs with devices), the validation errors those links raise
 * or clear, and deep copies of a keyboard. They also cover device removal through the repository
 * manager. Most tests build entities in memory. The tests that use TestConfiguration work on a new
 * SQLite file, and the ones that call SaveAndWait poll a second connection until the background
 * save reaches the file.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using DevExpress.XtraEditors.DXErrorProvider;

namespace VestaDB.Tests;

/// <summary>Rules the configuration jobs rest on.</summary>
public sealed class EntityRulesTests
{
    /// <summary>
    /// Builds a panel node with a zone ray and an addressable-area group beneath it. The test
    /// checks that each node reads its name and blocked state from its entity.
    /// </summary>
    [Fact]
    public void LogicalElement_ZoneNodesFollowTheirOwnerAndNeedMembers()
    {
        var panel = new Panel();
        var panelElement = new LogicalElement { Device = panel };
        var ray = new Ray { ERayType = ERayType.Zone, Name = "Ray", Address = 3 };
        var rayElement = new LogicalElement { Ray = ray, Parent = panelElement };
        // Both directions of the entity–node link are set by hand here, since no helper creates
        // them.
        ray.LogicalElement = rayElement;
        var group = new Group { Type = EZoneExitType.AddressableArea, Name = "Group", Address = 4 };
        var groupElement = new LogicalElement { Group = group, Parent = panelElement };
        group.LogicalElement = groupElement;

        ray.Name = "Ray 3";
        Assert.Equal("Ray 3", rayElement.Name);
        // The ray node's Parent is the panel node, and GetMainLogicalElement is expected to
        // resolve to exactly that object, not to a copy.
        Assert.Same(panelElement, rayElement.GetMainLogicalElement());

        // With no children, Validate stores ErrorNoEntries on the ray node and ErrorNoExits on the
        // group node, both under the Name key of Errors.
        rayElement.Validate();
        groupElement.Validate();
        Assert.Equal(ResManager.ErrorNoEntries, rayElement.Errors[nameof(LogicalElement.Name)].ErrorText);
        Assert.Equal(ResManager.ErrorNoExits, groupElement.Errors[nameof(LogicalElement.Name)].ErrorText);

        // A device in the ray, and a group that ignores missing devices, are in order.
        rayElement.Children.Add(new LogicalElement { Device = new Device(), Parent = rayElement });
        // The ray is validated again after it gets a device. The group node is not validated again
        // after IgnoreLackDevices is set, so the check below relies on that setter updating the
        // node's error.
        rayElement.Validate();
        group.IgnoreLackDevices = true;
        Assert.NotEqual(ErrorType.Warning, rayElement.Errors[nameof(LogicalElement.Name)].ErrorType);
        Assert.NotEqual(ErrorType.Warning, groupElement.Errors[nameof(LogicalElement.Name)].ErrorType);

        // Blocking the ray shows on its node.
        Assert.False(rayElement.IsBlocked);
        ray.Blocked = EStateBlocked.Blocked;
        Assert.True(rayElement.IsBlocked);
    }

    [Fact]
    public void Key_AccessKeysLimitItAndAnActionNeedsALink()
    {
        var keyboard = new DC3232();
        var key = keyboard.Keys.First(item => item.Address == 1);
        var accessKey = new AccessKey();

        // Assigning AccessKeysList switches Access to Limited and adds the key to AccessKey.Keys.
        // An empty list switches it back to Full and removes the key again.
        key.AccessKeysList = [accessKey];
        Assert.Equal(EKeyAccess.Limited, key.Access);
        Assert.Contains(key, accessKey.Keys);
        key.AccessKeysList = [];
        Assert.Equal(EKeyAccess.Full, key.Access);
        Assert.Empty(accessKey.Keys);

        // An action with no linked zone marks the key Critical and the keyboard's Address entry
        // User1. Linking a zone node through RaysLogicalElementsList clears both and adds the key
        // to the node's KeysZones.
        key.Action = EAccessKeyAction.ZoneArmingNight;
        Assert.Equal(ErrorType.Critical, key.Errors[nameof(Key.Name)].ErrorType);
        Assert.Equal(ErrorType.User1, keyboard.Errors["Address"].ErrorType);

        var zone = new LogicalElement { Ray = new Ray { ERayType = ERayType.Zone } };
        key.RaysLogicalElementsList = [zone];
        Assert.Contains(key, zone.KeysZones);
        Assert.NotEqual(ErrorType.Critical, key.Errors[nameof(Key.Name)].ErrorType);
        Assert.NotEqual(ErrorType.User1, keyboard.Errors["Address"].ErrorType);
    }

    [Fact]
    public void Section_LinksBothWaysNeedsAZoneAndIsCopiedWithItsKeyboard()
    {
        // AddKeyboard returns a nullable result, hence the null-forgiving operator. A DCF device
        // gives a keyboard whose sections are picked here by Address.
        var keyboard = KeyboardHelper.AddKeyboard(new Device { Type = EDeviceType.DCF })!;
        var section = keyboard.Sections.Single(item => item.Address == 1);
        var ray = new Ray { ERayType = ERayType.Zone };
        var group = new Group { Type = EZoneExitType.AddressableArea };

        // Fire zones alone leave the section Critical. Only setting Zone to a group clears it, and
        // that also adds the section to group.Sections.
        section.FireZonesList = [ray];
        Assert.Contains(section, ray.FireSections);
        Assert.Equal(ErrorType.Critical, section.Errors[nameof(Section.Name)].ErrorType);

        section.Zone = group;
        Assert.Contains(section, group.Sections);
        Assert.NotEqual(ErrorType.Critical, section.Errors[nameof(Section.Name)].ErrorType);

        // The deep copy gets its own sections and keys, each pointing back at the copy through
        // Keyboard. The linked ray is shared, not copied, as the Assert.Same on FireZones shows.
        var copy = keyboard.CreateDeepCopy();
        var copiedSection = copy.Sections.Single(item => item.Address == 1);
        Assert.NotSame(section, copiedSection);
        Assert.Same(copy, copiedSection.Keyboard);
        Assert.Same(ray, copiedSection.FireZones.Single());
        Assert.Equal(keyboard.Keys.Count, copy.Keys.Count);
        Assert.All(copy.Keys, item => Assert.Same(copy, item.Keyboard));
    }

    [Fact]
    public void GetNoCompareMessage_ListsOnlyTheDifferingSettings()
    {
        // Two fresh modules with equal settings give only the NoCompareSettings text plus a
        // newline. After NetCheckModeOn differs, the message has two non-empty lines, one of them
        // naming that setting.
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        var first = config.AddModule(panel, 1, "15000001");
        var second = config.AddModule(panel, 2, "15000002");

        Assert.Equal(ResManager.NoCompareSettings + "\n", first.GetNoCompareMessage(second));

        second.NetCheckModeOn = !first.NetCheckModeOn;
        var message = first.GetNoCompareMessage(second);
        Assert.Contains(ResManager.NetCheckModeOn, message);
        Assert.Equal(2, message.Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
    }

    [Fact]
    public void RemoveDevices_TakesThePanelsModulesAndLogicalElementsOutOfTheFile()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        config.AddModule(panel, 1, "15000001");
        // The first wait confirms that both rows, panel and module, reached the file, so the
        // removal below works on stored rows. The second wait checks that the save deleted the
        // devices and the logical elements.
        config.SaveAndWait(db => db.Devices.Count() == 2);

        config.Manager.RemoveDevices([panel]);
        Assert.Empty(config.Manager.AllDevices);
        Assert.Empty(config.Manager.AllLogicalElements);
        Assert.Empty(config.Manager.Panels);
        config.SaveAndWait(db => !db.Devices.Any() && !db.LogicalElements.Any());
    }

    [Fact]
    public void RemoveDevices_TakesAnUnsavedPanelAndItsModuleOutBeforeTheSave()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        config.AddModule(panel, 1, "15000001");

        // Removal comes before any save. A plain SaveChanges and a fresh context on the same file
        // then show that nothing of the panel was written.
        config.Manager.RemoveDevices([panel]);
        config.Db.SaveChanges();

        using var reopened = config.Reopen();
        Assert.Empty(reopened.Manager.AllDevices);
        Assert.Empty(reopened.Manager.AllLogicalElements);
    }

    [Fact]
    public void RemoveDevices_ClearsTheDuplicateAddressOfTheModuleLeft()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");
        var first = config.AddModule(panel, 1, "15000001");
        // Both modules take address 1.
        var second = config.AddModule(panel, 1, "15000002");
        config.Db.SaveChanges();
        // Asking first for its AddressString error runs the duplicate check, which marks second
        // Critical. Removing second must then leave no Critical error on first.
        first.GetPropertyError(nameof(Device.AddressString), new CustomErrorInfo());
        Assert.Equal(ErrorType.Critical, second.Errors[nameof(Device.AddressString)].ErrorType);

        config.Manager.RemoveDevices([second]);
        Assert.NotEqual(ErrorType.Critical, first.Errors[nameof(Device.AddressString)].ErrorType);
    }

    [Fact]
    public void ModuleInputSerial_GivesTheCatalogueEntryThatIsAddedUnderThePanel()
    {
        using var config = TestConfiguration.CreateNew();
        var panel = config.AddPanel(1, "15900001");

        // 160XXXXX is the AMZ1_80 module; the last digit picks its input (3: AMZ1_80Entry4).
        var type = DeviceTypeHelper.GetDeviceType(16000013, 0);
        Assert.Equal(EDeviceType.Modul_Entry4, type);
        var setting = new DeviceSetting { DeviceType = type, DeviceInfo = DeviceInfoHelper.DeviceInfos[type], Serial = "16000013", Address = 1, Active = true };
        var entry = Assert.IsType<EntryDevice>(DeviceHelper.AddModuleDevice(setting, panel, type));
        panel.Children.Add(entry);
        panel.ChildrenDevices.Add(entry);
        config.Manager.AddNewDevices([entry]);

        Assert.Same(panel, entry.ParentPanel);
        Assert.Contains(entry, config.Manager.AllDevices);
    }

    [Fact]
    public void UpdateLinkCount_SkipsARayWithoutLogicalElement()
    {
        var panel = new Panel();
        panel.LogicalElements.Add(new LogicalElement { Device = panel });
        panel.Rays.Add(new Ray { ERayType = ERayType.Zone });

        // The zone ray has no LogicalElement, so UpdateLinkCount has to pass over it, and Link
        // stays 0.
        panel.UpdateLinkCount();
        Assert.Equal(0, panel.Link);
    }

    [Fact]
    public void PooDevice_ChecksumWithAStaticAddressNotYetTyped()
    {
        var poo = new PooDevice { IsDhcp = false };
        // Two PooDevice objects with static addressing and no address set must give the same
        // checksum, so GetCRC has to handle the unset address.
        Assert.Equal(poo.GetCRC(), new PooDevice { IsDhcp = false }.GetCRC());
    }

    [Fact]
    public void GeneralSetting_FixingOneFloorClearsTheErrorOnBoth()
    {
        // MinFloor above MaxFloor is an error. Raising only MaxFloor to 10 must clear the message
        // reported for MinFloor as well as the one for MaxFloor.
        var setting = new GeneralSetting { MaxFloor = 3, MinFloor = 5 };
        Assert.NotEmpty(setting[nameof(GeneralSetting.MinFloor)]!);

        setting.MaxFloor = 10;
        Assert.Empty(setting[nameof(GeneralSetting.MinFloor)]!);
        Assert.Empty(setting[nameof(GeneralSetting.MaxFloor)]!);
    }

    [Fact]
    public void PublicLed_SwitchedOffDropsItsBackLinks()
    {
        var element = new LogicalElement();
        var keyboard = KeyboardHelper.AddKeyboard(new Device { Type = EDeviceType.DCF })!;
        // Turning Use off empties Devices and also removes the LED from each element's PublicLeds,
        // so no element keeps a link to a disabled LED.
        var led = new PublicLed { Keyboard = keyboard, Type = ELedType.ModbusNetwork, Use = true };
        led.DevicesList = [element];
        Assert.Contains(led, element.PublicLeds);

        led.Use = false;
        Assert.Empty(led.Devices);
        Assert.DoesNotContain(led, element.PublicLeds);
    }
}
