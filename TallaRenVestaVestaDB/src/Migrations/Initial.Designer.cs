using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations;

/// <inheritdoc />
public partial class Initial : Migration
{
    /// <summary>
    /// Describes the schema this migration leaves behind. Entity Framework compares the current
    /// model against it to decide what the next migration must change. If it drifts from the entity
    /// configuration, the next migration will add, drop or rename the wrong columns, so edit it
    /// only together with the entity classes.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // Recorded as model metadata only. Changing it alters no table or column.
        modelBuilder.HasAnnotation("ProductVersion", "6.0.3");

        // Join table for a many-to-many between AccessKey and Key. It has no class of its own, so
        // it is configured by name.
        modelBuilder.Entity("AccessKeyKey", b =>
            {
                b.Property<int>("AccessKeysId")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeysId")
                    .HasColumnType("INTEGER");

                // The composite key allows a given access key and key to be paired at most once.
                // Inserting the same pair again fails with a unique constraint error instead of
                // adding a duplicate.
                b.HasKey("AccessKeysId", "KeysId");

                // The composite key already serves lookups that start from AccessKeysId. This
                // separate index covers lookups and cascade deletes that start from the key side.
                b.HasIndex("KeysId");

                // A null schema leaves the table in the default schema, which is the only one
                // SQLite has.
                b.ToTable("AccessKeyUseKeys", (string)null);
            });

        // This and AccessKeyLogicalElement1 both join AccessKey to LogicalElement but are kept in
        // separate tables. A logical element linked as a device and as a zone of the same access
        // key counts as two distinct links, and removing one leaves the other.
        modelBuilder.Entity("AccessKeyLogicalElement", b =>
            {
                b.Property<int>("AccessKeysDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("DeviceLogicalElementsId")
                    .HasColumnType("INTEGER");

                // One row per access key and logical element pair. Linking the same pair twice is
                // rejected by the key.
                b.HasKey("AccessKeysDevicesId", "DeviceLogicalElementsId");

                b.HasIndex("DeviceLogicalElementsId");

                b.ToTable("AccessKeysDevicesToLogicalElement", (string)null);
            });

        // Zone-side counterpart of AccessKeyLogicalElement. The trailing 1 only keeps the name
        // distinct from the device-side join, and the row shape is identical.
        modelBuilder.Entity("AccessKeyLogicalElement1", b =>
            {
                b.Property<int>("AccessKeysZonesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ZoneLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.HasKey("AccessKeysZonesId", "ZoneLogicalElementsId");

                b.HasIndex("ZoneLogicalElementsId");

                b.ToTable("AccessKeysZonesToLogicalElement", (string)null);
            });

        // Access key record. Its links to keys and logical elements live only in the join tables
        // above, so its own row carries no foreign keys.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
            {
                // INTEGER primary key filled by SQLite on insert. Leave it at zero on new entities
                // so the database assigns it.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Action")
                    .HasColumnType("INTEGER");

                // Nullable TEXT column. Nothing in the schema requires a value or makes it unique,
                // so two access keys may share the same code.
                b.Property<string>("Code")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("AccessKeys");
            });

        // Description rows can be shared by many devices. Deleting one clears DescriptionId on its
        // devices rather than deleting them.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<string>("Abbreviation")
                    .HasColumnType("TEXT");

                // Booleans are stored as INTEGER 0 or 1, because SQLite has no boolean column
                // type.
                b.Property<bool>("IsDefaultDescription")
                    .HasColumnType("INTEGER");

                b.Property<string>("Notation")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("Descriptions");
            });

        // Central table. Panels, keypads, entries and exits hang off a device row one-to-one, and
        // the hierarchy is held by two self-references, ParentId and ParentPanelId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<bool>("Active")
                    .HasColumnType("INTEGER");

                // Nullable, so a device may exist without a numeric address. AddressString is
                // stored separately and is not kept in step by the schema.
                b.Property<int?>("Address")
                    .HasColumnType("INTEGER");

                b.Property<string>("AddressString")
                    .HasColumnType("TEXT");

                // Plain count with no constraint. Any upper bound, such as
                // DeviceType.MaxCountNoAddressDevice, is enforced only outside the database.
                b.Property<int>("CountNoAddressDevice")
                    .HasColumnType("INTEGER");

                b.Property<int?>("DescriptionId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("DeviceTypeId")
                    .HasColumnType("INTEGER");

                b.Property<string>("Floor")
                    .HasColumnType("TEXT");

                b.Property<bool>("IsUniqTextForLoading")
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .HasColumnType("TEXT");

                b.Property<string>("NameRoom")
                    .HasColumnType("TEXT");

                b.Property<string>("Notation")
                    .HasColumnType("TEXT");

                b.Property<string>("NumberRoom")
                    .HasColumnType("TEXT");

                // ParentId and ParentPanelId both point back into Devices, so a device can record
                // its direct parent and its owning panel independently. Both cascade, so deleting
                // either ancestor removes the device.
                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("ParentPanelId")
                    .HasColumnType("INTEGER");

                b.Property<string>("SerialNumber")
                    .HasColumnType("TEXT");

                b.Property<int?>("SettingId")
                    .HasColumnType("INTEGER");

                b.Property<bool>("State")
                    .HasColumnType("INTEGER");

                b.Property<string>("TextForLoading")
                    .HasColumnType("TEXT");

                // Each foreign key below gets its own index, so cascade deletes and child lookups
                // avoid a full table scan.
                b.HasKey("Id");

                b.HasIndex("DescriptionId");

                b.HasIndex("DeviceTypeId");

                b.HasIndex("ParentId");

                b.HasIndex("ParentPanelId");

                b.HasIndex("SettingId");

                b.ToTable("Devices");
            });

        // Catalogue of device kinds. Devices reference it through an optional key with no delete
        // action set.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("EDeviceType")
                    .HasColumnType("INTEGER");

                b.Property<bool>("HasChildrenDevice")
                    .HasColumnType("INTEGER");

                // MaxChildrenDevice, MinSerialNumber and MaxSerialNumber are stored as plain
                // integers. The schema does not check that Min is at most Max or that children
                // stay within the limit.
                b.Property<int>("MaxChildrenDevice")
                    .HasColumnType("INTEGER");

                b.Property<int>("MaxCountNoAddressDevice")
                    .HasColumnType("INTEGER");

                b.Property<int>("MaxSerialNumber")
                    .HasColumnType("INTEGER");

                b.Property<int>("MinSerialNumber")
                    .HasColumnType("INTEGER");

                b.Property<int>("Mode")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.ToTable("DeviceTypes");
            });

        // Input settings for a device. At most one Entry exists per device, and it disappears when
        // the device is deleted.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                // Delay values are unconstrained integers. Their unit and range are set outside
                // the database.
                b.Property<int>("AlarmDelay")
                    .HasColumnType("INTEGER");

                b.Property<int>("AlarmOffDelay")
                    .HasColumnType("INTEGER");

                // Required foreign key. An Entry cannot be saved without an existing device.
                b.Property<int>("DeviceId")
                    .HasColumnType("INTEGER");

                b.Property<int>("EAlarm")
                    .HasColumnType("INTEGER");

                b.Property<int>("EBreak")
                    .HasColumnType("INTEGER");

                b.Property<int>("EShort")
                    .HasColumnType("INTEGER");

                b.Property<bool>("EnableAlarmAfterBad")
                    .HasColumnType("INTEGER");

                b.Property<bool>("EnableAutoRearm")
                    .HasColumnType("INTEGER");

                b.Property<bool>("EnableResetShl")
                    .HasColumnType("INTEGER");

                b.Property<int>("FailureDelay")
                    .HasColumnType("INTEGER");

                b.Property<int>("FailureOffDelay")
                    .HasColumnType("INTEGER");

                b.Property<int>("NoAnswerDelay")
                    .HasColumnType("INTEGER");

                b.Property<bool>("NoBadIfZoneAlarm")
                    .HasColumnType("INTEGER");

                b.Property<bool>("NoBadToZone")
                    .HasColumnType("INTEGER");

                b.Property<int>("TypeEntry")
                    .HasColumnType("INTEGER");

                b.Property<int>("TypeSignal")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // The unique index turns the Device to Entry relation into one-to-one. A second
                // Entry for the same DeviceId fails on insert.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Entries");
            });

        // Output settings for a device, one-to-one with Device in the same way as Entry.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                // Here Active and Passive are integers, while Device.Active is a bool. Do not copy
                // values between them as if they had the same type.
                b.Property<int>("Active")
                    .HasColumnType("INTEGER");

                b.Property<int>("ActiveTime")
                    .HasColumnType("INTEGER");

                b.Property<int>("DeviceId")
                    .HasColumnType("INTEGER");

                b.Property<int>("FailureDelay")
                    .HasColumnType("INTEGER");

                b.Property<int>("FailureOffDelay")
                    .HasColumnType("INTEGER");

                b.Property<int>("NoAnswerDelay")
                    .HasColumnType("INTEGER");

                b.Property<bool>("NoBadToZone")
                    .HasColumnType("INTEGER");

                b.Property<bool>("NoFailureIfOff")
                    .HasColumnType("INTEGER");

                b.Property<bool>("NoFailureIfOn")
                    .HasColumnType("INTEGER");

                b.Property<bool>("NoFailureIfZoneAlarm")
                    .HasColumnType("INTEGER");

                b.Property<int>("Passive")
                    .HasColumnType("INTEGER");

                b.Property<int>("PowerOff")
                    .HasColumnType("INTEGER");

                b.Property<int>("PowerOn")
                    .HasColumnType("INTEGER");

                b.Property<int>("Signal")
                    .HasColumnType("INTEGER");

                b.Property<int>("StartStage")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // The uniqueness enforces at most one Exit per device.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Exits");
            });

        // Settings shared by devices through Device.SettingId. Deleting a row that devices still
        // reference is not cascaded.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<string>("AdditionalFloor1")
                    .HasColumnType("TEXT");

                b.Property<string>("AdditionalFloor2")
                    .HasColumnType("TEXT");

                b.Property<string>("ConstructionDescription")
                    .HasColumnType("TEXT");

                b.Property<string>("ConstructionName")
                    .HasColumnType("TEXT");

                b.Property<int>("EntryCategory")
                    .HasColumnType("INTEGER");

                b.Property<int>("ExitCategory")
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsBasement")
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsZeroFloor")
                    .HasColumnType("INTEGER");

                // MinFloor and MaxFloor are independent integers. The schema does not require
                // MinFloor to be at most MaxFloor.
                b.Property<int>("MaxFloor")
                    .HasColumnType("INTEGER");

                b.Property<int>("MinFloor")
                    .HasColumnType("INTEGER");

                b.Property<string>("TextSettingDetector")
                    .HasColumnType("TEXT");

                b.Property<string>("TextSettingEntry")
                    .HasColumnType("TEXT");

                b.Property<string>("TextSettingExit")
                    .HasColumnType("TEXT");

                b.Property<string>("TextSettingPanel")
                    .HasColumnType("TEXT");

                b.Property<string>("TextSettingPowerSupply")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("GeneralSettings");
            });

        // A Group belongs to a panel device, and Section.Zone also points here, so sections treat
        // a group as their zone.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                // Optional numeric address with a separate text form, following the same pattern
                // as Device and Ray.
                b.Property<int?>("Address")
                    .HasColumnType("INTEGER");

                b.Property<string>("AddressString")
                    .HasColumnType("TEXT");

                b.Property<int>("AutoOnInit")
                    .HasColumnType("INTEGER");

                b.Property<int>("Blocked")
                    .HasColumnType("INTEGER");

                b.Property<bool>("FailureIfAuxFailure")
                    .HasColumnType("INTEGER");

                b.Property<bool>("FailureIfReserveFailure")
                    .HasColumnType("INTEGER");

                b.Property<int>("GroupType")
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsGeneralGroup")
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .HasColumnType("TEXT");

                // Optional owner. Deleting the panel device cascades to its groups, and from there
                // to their logical elements and join rows.
                b.Property<int?>("ParentPanelId")
                    .HasColumnType("INTEGER");

                b.Property<bool>("RestoreAutoOnDoor")
                    .HasColumnType("INTEGER");

                b.Property<bool>("SkipStartMsg")
                    .HasColumnType("INTEGER");

                b.Property<int>("StartDelay")
                    .HasColumnType("INTEGER");

                b.Property<bool>("StartReserveIfSuccessOff")
                    .HasColumnType("INTEGER");

                b.Property<int>("StartStepCount")
                    .HasColumnType("INTEGER");

                b.Property<int>("StartStepTime")
                    .HasColumnType("INTEGER");

                b.Property<int>("StartSuccessTime")
                    .HasColumnType("INTEGER");

                b.Property<bool>("StopIfStartReserve")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentPanelId");

                b.ToTable("Groups");
            });

        // Key on a keypad. KeyboardId is optional, but when it is set, deleting the keypad deletes
        // the key.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Access")
                    .HasColumnType("INTEGER");

                // Nullable here, whereas AccessKey.Action is required. A key may have no action at
                // all.
                b.Property<int?>("Action")
                    .HasColumnType("INTEGER");

                // Required. Nothing in the schema makes it unique within one keypad, so duplicate
                // addresses are possible.
                b.Property<int>("Address")
                    .HasColumnType("INTEGER");

                b.Property<int?>("KeyboardId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.ToTable("Keys");
            });

        // Keypad settings, one-to-one with a device through the unique DeviceId index. Keys, LEDs,
        // public LEDs and sections are owned by it.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckConnectRs1")
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckConnectRs2")
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckLoopRs")
                    .HasColumnType("INTEGER");

                b.Property<int>("DeviceId")
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // Enforces at most one keypad row per device.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Keyboards");
            });

        // LED on a keypad. It is linked to logical elements twice, once as devices and once as
        // zones, through separate join tables.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Address")
                    .HasColumnType("INTEGER");

                b.Property<int?>("KeyboardId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("Mode")
                    .HasColumnType("INTEGER");

                b.Property<bool>("Sound")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.ToTable("Leds");
            });

        // Logical element. It may hang under a device, a group, a ray and a parent element at
        // once, and all four keys are optional. Deleting any one of those owners cascades to the
        // element and then to its children and tactic elements.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int?>("DeviceId")
                    .HasColumnType("INTEGER");

                b.Property<int>("GroupDevice")
                    .HasColumnType("INTEGER");

                b.Property<int?>("GroupId")
                    .HasColumnType("INTEGER");

                // Self-reference that builds a tree. Deleting an element removes its whole
                // subtree.
                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("RayId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("DeviceId");

                b.HasIndex("GroupId");

                b.HasIndex("ParentId");

                b.HasIndex("RayId");

                b.ToTable("LogicalElements");
            });

        // Panel settings, one-to-one with a device. Deleting that device deletes the panel, and
        // with it its ShowMsg rows.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Panel", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckConnectRs1")
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckConnectRs2")
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckLeakage")
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckLoopDev")
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckLoopRs")
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckPower")
                    .HasColumnType("INTEGER");

                // DateTime is stored as TEXT in SQLite. Comparisons and ordering in SQL are text
                // comparisons of the stored string, not date arithmetic.
                b.Property<DateTime>("DataVersion")
                    .HasColumnType("TEXT");

                b.Property<int>("DeviceId")
                    .HasColumnType("INTEGER");

                // Stored as an integer. Leading zeros a user types are not preserved.
                b.Property<int>("Password2")
                    .HasColumnType("INTEGER");

                b.Property<int>("Password3")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // Enforces a single Panel row per device.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Panels");
            });

        // Public LED on a keypad. Its logical element links are held in LogicalElementPublicLed.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int?>("KeyboardId")
                    .HasColumnType("INTEGER");

                b.Property<bool>("Sound")
                    .HasColumnType("INTEGER");

                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.Property<bool>("Use")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.ToTable("PublicLeds");
            });

        // Ray owned by a panel device. Exits link devices to it through ExitsDevices, and fire
        // links to sections go through FireZone.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int?>("Address")
                    .HasColumnType("INTEGER");

                b.Property<string>("AddressString")
                    .HasColumnType("TEXT");

                b.Property<int>("Algorithm")
                    .HasColumnType("INTEGER");

                b.Property<int>("Blocked")
                    .HasColumnType("INTEGER");

                b.Property<int>("ERayType")
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .HasColumnType("TEXT");

                b.Property<int?>("ParentPanelId")
                    .HasColumnType("INTEGER");

                // Reask and ReaskTime are unconstrained integers. Their meaning and range are set
                // outside the database.
                b.Property<int>("Reask")
                    .HasColumnType("INTEGER");

                b.Property<int>("ReaskTime")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentPanelId");

                b.ToTable("Rays");
            });

        // Section on a keypad. Its zone is a Group, and deleting that group only clears ZoneId,
        // leaving the section in place.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                // Required and not unique, so two sections may share an address.
                b.Property<int>("Address")
                    .HasColumnType("INTEGER");

                b.Property<int>("AutoOff")
                    .HasColumnType("INTEGER");

                b.Property<int>("AutoOn")
                    .HasColumnType("INTEGER");

                b.Property<int?>("KeyboardId")
                    .HasColumnType("INTEGER");

                b.Property<int>("Reset")
                    .HasColumnType("INTEGER");

                b.Property<int>("Start")
                    .HasColumnType("INTEGER");

                b.Property<int>("Stop")
                    .HasColumnType("INTEGER");

                b.Property<int?>("ZoneId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.HasIndex("ZoneId");

                b.ToTable("Sections");
            });

        // Tactic owned by a panel device. Its elements are removed along with it.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Address")
                    .HasColumnType("INTEGER");

                b.Property<string>("Name")
                    .HasColumnType("TEXT");

                b.Property<int?>("ParentPanelId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentPanelId");

                b.ToTable("Tactics");
            });

        // Pairs a tactic with a logical element. Deleting either side deletes the pair, so no
        // half-linked rows remain.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                // Both keys are nullable, so a row with neither set is accepted by the schema.
                b.Property<int?>("LogicalElementId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("TacticId")
                    .HasColumnType("INTEGER");

                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("LogicalElementId");

                b.HasIndex("TacticId");

                b.ToTable("TacticElements");
            });

        // Join table named ShowMsg between Device and Panel. Since Panel itself cascades from
        // Device, deleting a device can remove ShowMsg rows along two paths. SQLite accepts this,
        // but some other databases reject multiple cascade paths.
        modelBuilder.Entity("DevicePanel", b =>
            {
                b.Property<int>("ShowMsgDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ShowMsgPanelsId")
                    .HasColumnType("INTEGER");

                b.HasKey("ShowMsgDevicesId", "ShowMsgPanelsId");

                b.HasIndex("ShowMsgPanelsId");

                b.ToTable("ShowMsg", (string)null);
            });

        // Join table named ExitsDevices between Device and Ray.
        modelBuilder.Entity("DeviceRay", b =>
            {
                b.Property<int>("ExitsDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ExitsRaysId")
                    .HasColumnType("INTEGER");

                b.HasKey("ExitsDevicesId", "ExitsRaysId");

                b.HasIndex("ExitsRaysId");

                b.ToTable("ExitsDevices", (string)null);
            });

        // DeviceSection, DeviceSection1 and DeviceSection2 all join Device to Section, for
        // leakage, door and done-ok links. The same device and section can appear in each table
        // independently.
        modelBuilder.Entity("DeviceSection", b =>
            {
                b.Property<int>("LeakageDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("LeakageSectionsId")
                    .HasColumnType("INTEGER");

                b.HasKey("LeakageDevicesId", "LeakageSectionsId");

                b.HasIndex("LeakageSectionsId");

                b.ToTable("LeakageDevice", (string)null);
            });

        modelBuilder.Entity("DeviceSection1", b =>
            {
                b.Property<int>("DoorDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("DoorSectionsId")
                    .HasColumnType("INTEGER");

                b.HasKey("DoorDevicesId", "DoorSectionsId");

                b.HasIndex("DoorSectionsId");

                b.ToTable("DoorDevice", (string)null);
            });

        modelBuilder.Entity("DeviceSection2", b =>
            {
                b.Property<int>("DoneOkDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("DoneOkSectionsId")
                    .HasColumnType("INTEGER");

                b.HasKey("DoneOkDevicesId", "DoneOkSectionsId");

                b.HasIndex("DoneOkSectionsId");

                b.ToTable("DoneOkDevice", (string)null);
            });

        // Self many-to-many on Group for additional groups. The two columns say which side is the
        // parent, so swapping them reverses the relation.
        modelBuilder.Entity("GroupGroup", b =>
            {
                b.Property<int>("AdditionalGroupsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ParentAdditionalGroupsId")
                    .HasColumnType("INTEGER");

                // The pair is unique. Nothing stops a group from being listed as its own
                // additional group, or two groups from referencing each other in a cycle.
                b.HasKey("AdditionalGroupsId", "ParentAdditionalGroupsId");

                b.HasIndex("ParentAdditionalGroupsId");

                b.ToTable("AdditionalGroups", (string)null);
            });

        // Self many-to-many on Group for reserve groups, with the same direction and cycle rules
        // as AdditionalGroups.
        modelBuilder.Entity("GroupGroup1", b =>
            {
                b.Property<int>("ParentReservGroupsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ReservGroupsId")
                    .HasColumnType("INTEGER");

                b.HasKey("ParentReservGroupsId", "ReservGroupsId");

                b.HasIndex("ReservGroupsId");

                b.ToTable("ReservGroups", (string)null);
            });

        // Key to LogicalElement, device side. It uses a separate table from the zone side in
        // ZonesToLogicalElement.
        modelBuilder.Entity("KeyLogicalElement", b =>
            {
                b.Property<int>("DeviceLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeysDevicesId")
                    .HasColumnType("INTEGER");

                b.HasKey("DeviceLogicalElementsId", "KeysDevicesId");

                b.HasIndex("KeysDevicesId");

                b.ToTable("KeyDevicesToLogicalElement", (string)null);
            });

        modelBuilder.Entity("KeyLogicalElement1", b =>
            {
                b.Property<int>("KeysZonesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ZoneLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.HasKey("KeysZonesId", "ZoneLogicalElementsId");

                b.HasIndex("ZoneLogicalElementsId");

                b.ToTable("ZonesToLogicalElement", (string)null);
            });

        // LED to LogicalElement, device side. The zone side is in LedZonesToLogicalElement.
        modelBuilder.Entity("LedLogicalElement", b =>
            {
                b.Property<int>("DeviceLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("LedsDevicesId")
                    .HasColumnType("INTEGER");

                b.HasKey("DeviceLogicalElementsId", "LedsDevicesId");

                b.HasIndex("LedsDevicesId");

                b.ToTable("LedDevicesToLogicalElement", (string)null);
            });

        modelBuilder.Entity("LedLogicalElement1", b =>
            {
                b.Property<int>("LedsZonesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ZoneLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.HasKey("LedsZonesId", "ZoneLogicalElementsId");

                b.HasIndex("ZoneLogicalElementsId");

                b.ToTable("LedZonesToLogicalElement", (string)null);
            });

        // No table name override is given here, so the table keeps its own name
        // LogicalElementPublicLed. Column DevicesId points to LogicalElement, not to Device.
        modelBuilder.Entity("LogicalElementPublicLed", b =>
            {
                b.Property<int>("DevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("PublicLedsId")
                    .HasColumnType("INTEGER");

                b.HasKey("DevicesId", "PublicLedsId");

                b.HasIndex("PublicLedsId");

                b.ToTable("LogicalElementPublicLed");
            });

        // Join between Section and Ray. Despite the column name, FireZonesId references Ray, not
        // Group.
        modelBuilder.Entity("RaySection", b =>
            {
                b.Property<int>("FireSectionsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("FireZonesId")
                    .HasColumnType("INTEGER");

                b.HasKey("FireSectionsId", "FireZonesId");

                b.HasIndex("FireZonesId");

                b.ToTable("FireZone", (string)null);
            });

        // Both sides of every join table below cascade and are required. Deleting either entity
        // removes only the link rows, never the entity on the other side.
        modelBuilder.Entity("AccessKeyKey", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                    .WithMany()
                    .HasForeignKey("AccessKeysId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Key", null)
                    .WithMany()
                    .HasForeignKey("KeysId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("AccessKeyLogicalElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                    .WithMany()
                    .HasForeignKey("AccessKeysDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                    .WithMany()
                    .HasForeignKey("DeviceLogicalElementsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("AccessKeyLogicalElement1", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                    .WithMany()
                    .HasForeignKey("AccessKeysZonesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                    .WithMany()
                    .HasForeignKey("ZoneLogicalElementsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        // Description uses SetNull. DeviceType and Setting set no delete action, so Entity
        // Framework's default for optional keys applies: tracked dependents are nulled in memory,
        // but in the database the delete fails while devices still reference the row.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                    .WithMany("Devices")
                    .HasForeignKey("DescriptionId")
                    .OnDelete(DeleteBehavior.SetNull);

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", "DeviceType")
                    .WithMany("Devices")
                    .HasForeignKey("DeviceTypeId");

                // Cascade on a self-reference removes the whole subtree of a deleted device,
                // including Entry, Exit, Keyboard, Panel and every other row that cascades from
                // those devices.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                // The second self-reference cascades as well. A device is deleted when either its
                // direct parent or its parent panel is deleted.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("ChildrenDevices")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                    .WithMany("Devices")
                    .HasForeignKey("SettingId");

                b.Navigation("Description");

                b.Navigation("DeviceType");

                b.Navigation("Parent");

                b.Navigation("ParentPanel");

                b.Navigation("Setting");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
            {
                // Required one-to-one keyed on Entry.DeviceId. Pairs with the unique index on that
                // column.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Entry")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Exit")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("Groups")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Keys")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Keyboard");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Keyboard")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Leds")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Keyboard");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithMany("LogicalElements")
                    .HasForeignKey("DeviceId")
                    .OnDelete(DeleteBehavior.Cascade);

                // Like the other three owner links, this optional link cascades. An element held
                // by a device and a group is deleted as soon as either owner is.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                    .WithMany("LogicalElements")
                    .HasForeignKey("GroupId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                    .WithMany("LogicalElements")
                    .HasForeignKey("RayId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Device");

                b.Navigation("Group");

                b.Navigation("Parent");

                b.Navigation("Ray");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Panel", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Panel")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Panel", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("PublicLeds")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Keyboard");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("Rays")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Sections")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade);

                // SetNull rather than cascade. Removing a zone group keeps its sections with
                // ZoneId cleared.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                    .WithMany("Sections")
                    .HasForeignKey("ZoneId")
                    .OnDelete(DeleteBehavior.SetNull);

                b.Navigation("Keyboard");

                b.Navigation("Zone");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("Tactics")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "LogicalElement")
                    .WithMany("TacticElements")
                    .HasForeignKey("LogicalElementId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
                    .WithMany("TacticElements")
                    .HasForeignKey("TacticId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("LogicalElement");

                b.Navigation("Tactic");
            });

        modelBuilder.Entity("DevicePanel", b =>
            {
                // Deleting the device or the panel removes only the ShowMsg link.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", null)
                    .WithMany()
                    .HasForeignKey("ShowMsgDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Panel", null)
                    .WithMany()
                    .HasForeignKey("ShowMsgPanelsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("DeviceRay", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", null)
                    .WithMany()
                    .HasForeignKey("ExitsDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", null)
                    .WithMany()
                    .HasForeignKey("ExitsRaysId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("DeviceSection", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", null)
                    .WithMany()
                    .HasForeignKey("LeakageDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                    .WithMany()
                    .HasForeignKey("LeakageSectionsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("DeviceSection1", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", null)
                    .WithMany()
                    .HasForeignKey("DoorDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                    .WithMany()
                    .HasForeignKey("DoorSectionsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("DeviceSection2", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", null)
                    .WithMany()
                    .HasForeignKey("DoneOkDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                    .WithMany()
                    .HasForeignKey("DoneOkSectionsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        // Both foreign keys point at Groups and both cascade. Deleting a group removes every link
        // where it is the parent or the child.
        modelBuilder.Entity("GroupGroup", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", null)
                    .WithMany()
                    .HasForeignKey("AdditionalGroupsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", null)
                    .WithMany()
                    .HasForeignKey("ParentAdditionalGroupsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("GroupGroup1", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", null)
                    .WithMany()
                    .HasForeignKey("ParentReservGroupsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", null)
                    .WithMany()
                    .HasForeignKey("ReservGroupsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("KeyLogicalElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                    .WithMany()
                    .HasForeignKey("DeviceLogicalElementsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Key", null)
                    .WithMany()
                    .HasForeignKey("KeysDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("KeyLogicalElement1", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Key", null)
                    .WithMany()
                    .HasForeignKey("KeysZonesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                    .WithMany()
                    .HasForeignKey("ZoneLogicalElementsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("LedLogicalElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                    .WithMany()
                    .HasForeignKey("DeviceLogicalElementsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Led", null)
                    .WithMany()
                    .HasForeignKey("LedsDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("LedLogicalElement1", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Led", null)
                    .WithMany()
                    .HasForeignKey("LedsZonesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                    .WithMany()
                    .HasForeignKey("ZoneLogicalElementsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("LogicalElementPublicLed", b =>
            {
                // DevicesId is the LogicalElement side of this join, despite its name.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                    .WithMany()
                    .HasForeignKey("DevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", null)
                    .WithMany()
                    .HasForeignKey("PublicLedsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("RaySection", b =>
            {
                // FireSectionsId refers to Section and FireZonesId refers to Ray.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                    .WithMany()
                    .HasForeignKey("FireSectionsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", null)
                    .WithMany()
                    .HasForeignKey("FireZonesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        // Collection navigations are declared after all relations, because each relation above
        // must exist before its inverse collection can be named.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                b.Navigation("Devices");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
            {
                b.Navigation("Children");

                b.Navigation("ChildrenDevices");

                b.Navigation("Entry");

                b.Navigation("Exit");

                b.Navigation("Groups");

                b.Navigation("Keyboard");

                b.Navigation("LogicalElements");

                b.Navigation("Panel");

                b.Navigation("Rays");

                b.Navigation("Tactics");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", b =>
            {
                b.Navigation("Devices");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
            {
                b.Navigation("Devices");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.Navigation("LogicalElements");

                b.Navigation("Sections");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                b.Navigation("Keys");

                b.Navigation("Leds");

                b.Navigation("PublicLeds");

                b.Navigation("Sections");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
            {
                b.Navigation("Children");

                b.Navigation("TacticElements");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
            {
                b.Navigation("LogicalElements");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.Navigation("TacticElements");
            });
#pragma warning restore 612, 618
    }
}
