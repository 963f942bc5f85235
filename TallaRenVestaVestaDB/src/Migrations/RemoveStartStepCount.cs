/*
 * Removes the StartStepCount integer column from the Groups table, and on rollback puts it back as
 * a non-null integer that defaults to zero. Up and Down are the two directions the migration
 * runner calls. BuildTargetModel describes the whole entity model as it stands after Up, and EF
 * Core reads it to know the schema this migration leaves behind. That model covers panels,
 * devices, groups, rays, keyboards with their keys and LEDs, logical elements, tactics and
 * scripts. The device and script-element hierarchies each live in one table split by a
 * discriminator column, and many-to-many links live in two-column join tables.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations;

/// <summary>
/// The DbContext attribute binds the migration to VestaDb, so tooling applies it only to that
/// context's database. The Migration attribute supplies the id that orders it among that context's
/// other migrations, and the id is recorded in the migrations history table once applied. Changing
/// the id would make a database that already ran this migration treat it as new.
/// </summary>
[DbContext(typeof(VestaDb))]
[Migration("20260226133405_RemoveStartStepCount")]
public class RemoveStartStepCount : Migration
{
    /// <summary>
    /// Runs when the database moves forward past this migration. Only StartStepCount is removed
    /// from Groups, and the values it held are discarded with it. The Group block in
    /// BuildTargetModel below has no such property, so the model and the schema agree once Up has
    /// run.
    /// </summary>
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Other start-related Groups columns, such as StartDelay, StartStepTime and
        // StartSuccessTime, are not touched. Code that still reads or writes StartStepCount
        // against an upgraded database fails, because the column no longer exists.
        migrationBuilder.DropColumn(
            name: "StartStepCount",
            table: "Groups");
    }

    /// <summary>
    /// Runs when the database is stepped back before this migration. It can restore the column's
    /// shape but not its contents, since Up kept no copy of the dropped values.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The column comes back non-null, so a default is needed to fill rows that already exist.
        // With three groups whose counts were 2, 5 and 7 before Up, Down leaves all three reading
        // 0. Anything that depends on the old counts has to set them again after a rollback.
        migrationBuilder.AddColumn<int>(
            name: "StartStepCount",
            table: "Groups",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);
    }

    /// <summary>
    /// Describes the entity model as it stands after Up, for the migrations tooling rather than for
    /// application code. Entities are named by string. The body makes three passes over the same
    /// names: properties, keys and indexes first, then relationships, then inverse navigations.
    /// Each Entity call adds to the configuration already given for that name rather than replacing
    /// it.
    /// </summary>
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        // Records the EF Core product version this model description was built with; it does not
        // change the schema.
        modelBuilder.HasAnnotation("ProductVersion", "8.0.2");

        // Join entity with no CLR class, linking AccessKey to Key many-to-many through the
        // AccessKeyUseKeys table; its two foreign keys are declared in the relationship pass
        // further down. The composite key makes each access-key and key pair unique, so inserting
        // the same pair twice fails.
        modelBuilder.Entity("AccessKeyKey", b =>
        {
            b.Property<int>("AccessKeysId")
                .HasColumnType("INTEGER");

            b.Property<int>("KeysId")
                .HasColumnType("INTEGER");

            b.HasKey("AccessKeysId", "KeysId");

            // The composite key already serves lookups that start from AccessKeysId. This index
            // covers the other direction, finding access keys by key.
            b.HasIndex("KeysId");

            // The null second argument is the schema, so the table goes to the database default
            // rather than a named schema.
            b.ToTable("AccessKeyUseKeys", (string)null);
        });

        // Same shape as AccessKeyKey, linking access keys to keyboards. A pair appears at most
        // once, and KeyboardsId is indexed for lookups from the keyboard side.
        modelBuilder.Entity("AccessKeyKeyboard", b =>
        {
            b.Property<int>("AccessKeysId")
                .HasColumnType("INTEGER");

            b.Property<int>("KeyboardsId")
                .HasColumnType("INTEGER");

            b.HasKey("AccessKeysId", "KeyboardsId");

            b.HasIndex("KeyboardsId");

            b.ToTable("AccessKeysKeyboards", (string)null);
        });

        // First of two separate join entities between AccessKey and LogicalElement. This one
        // stores links in AccessKeysDevicesToLogicalElement. The entity with the trailing 1 keeps
        // a second, independent set, so one logical element can be linked to an access key in
        // either table, both, or neither.
        modelBuilder.Entity("AccessKeyLogicalElement", b =>
        {
            b.Property<int>("AccessKeysDevicesId")
                .HasColumnType("INTEGER");

            b.Property<int>("DeviceLogicalElementsId")
                .HasColumnType("INTEGER");

            b.HasKey("AccessKeysDevicesId", "DeviceLogicalElementsId");

            b.HasIndex("DeviceLogicalElementsId");

            b.ToTable("AccessKeysDevicesToLogicalElement", (string)null);
        });

        // Counterpart of the join above in its own table, AccessKeysZonesToLogicalElement. Rows
        // here and there are unrelated, so removing a link from one table leaves the other
        // untouched.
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

        // Links access keys to panels. PanelsId points at Devices rows whose discriminator marks
        // them as Panel, because Panel is stored in the Devices table.
        modelBuilder.Entity("AccessKeyPanel", b =>
        {
            b.Property<int>("AccessKeysId")
                .HasColumnType("INTEGER");

            b.Property<int>("PanelsId")
                .HasColumnType("INTEGER");

            b.HasKey("AccessKeysId", "PanelsId");

            b.HasIndex("PanelsId");

            b.ToTable("PanelsAccessKeys", (string)null);
        });

        // Id is filled by the database on insert, and EF Core treats a zero Id on a new entity as
        // unset. A maximum length of int.MaxValue on the text columns sets no practical limit.
        // ElementGuid is a non-null Guid stored as text.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Action")
                .HasColumnType("INTEGER");

            b.Property<string>("Code")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<string>("Name")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.HasKey("Id");

            b.ToTable("AccessKeys");
        });

        // Root of the script-element hierarchy. The three script-element types declared further
        // down share this ScriptElements table, which has columns for all subtypes; the Type
        // column says which subtype a row is. The three nullable foreign keys tie an element to a
        // logical element, to a parent logic-operator element and to a tactic, and any of them may
        // be absent.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int?>("ElementId")
                .HasColumnType("INTEGER");

            b.Property<int?>("ParentId")
                .HasColumnType("INTEGER");

            b.Property<int?>("TacticId")
                .HasColumnType("INTEGER");

            // The discriminator column is required, so each row carries its type name. EF Core
            // writes that name from the CLR type on insert and uses it on reads to choose which
            // class to build.
            b.Property<string>("Type")
                .IsRequired()
                .HasMaxLength(34)
                .HasColumnType("TEXT");

            b.HasKey("Id");

            b.HasIndex("ElementId");

            b.HasIndex("ParentId");

            b.HasIndex("TacticId");

            b.ToTable("ScriptElements");

            // Rows of the base type itself carry the value ScriptElement; each subtype sets its
            // own value further down.
            b.HasDiscriminator<string>("Type").HasValue("ScriptElement");

            // With table-per-hierarchy mapping, columns that belong to only one subtype stay empty
            // on rows of other subtypes. EF Core therefore makes them nullable in the table even
            // where the property is a non-nullable int or bool.
            b.UseTphMappingStrategy();
        });

        // Descriptions form a tree through the nullable ParentId, which points back into this same
        // table; a row with no parent is a root. IsDefaultDescription is a bool stored as an
        // integer.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<string>("Abbreviation")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<bool>("IsDefaultDescription")
                .HasColumnType("INTEGER");

            b.Property<string>("Notation")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<int?>("ParentId")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("ParentId");

            b.ToTable("Descriptions");
        });

        // Root of the device hierarchy. All device kinds below, including Panel and Modbus, share
        // the Devices table and are told apart by DeviceTypeSettings. Devices nest two ways:
        // ParentId points at any device, and ParentPanelId points at a panel. DescriptionId and
        // SettingId link to a Description and a GeneralSetting. All four links are optional.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<bool>("Active")
                .HasColumnType("INTEGER");

            // Address is an optional number, with AddressString as a separate text column beside
            // it; nothing in the model ties their values together.
            b.Property<int?>("Address")
                .HasColumnType("INTEGER");

            b.Property<string>("AddressString")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<int>("CountNoAddressDevice")
                .HasColumnType("INTEGER");

            b.Property<int?>("DescriptionId")
                .HasColumnType("INTEGER");

            // Discriminator column for the device hierarchy. It is required, so each Devices row
            // names its device kind.
            b.Property<string>("DeviceTypeSettings")
                .IsRequired()
                .HasMaxLength(21)
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<string>("Floor")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<bool>("IsUniqTextForLoading")
                .HasColumnType("INTEGER");

            b.Property<string>("NameRoom")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<string>("Notation")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<string>("NumberRoom")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<int?>("ParentId")
                .HasColumnType("INTEGER");

            b.Property<int?>("ParentPanelId")
                .HasColumnType("INTEGER");

            b.Property<string>("SerialNumber")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<int?>("SettingId")
                .HasColumnType("INTEGER");

            b.Property<bool>("State")
                .HasColumnType("INTEGER");

            b.Property<string>("TextForLoading")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<int>("Type")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("DescriptionId");

            b.HasIndex("ParentId");

            b.HasIndex("ParentPanelId");

            b.HasIndex("SettingId");

            b.ToTable("Devices");

            // Base-type rows carry the value Device; each subtype below sets its own value.
            b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

            b.UseTphMappingStrategy();
        });

        // Holds settings that devices reach through their SettingId. Floors are kept as a MinFloor
        // and MaxFloor integer range plus basement and zero-floor flags. The TextSetting columns
        // carry no length annotation, unlike the int.MaxValue-length text columns elsewhere; both
        // kinds are plain TEXT columns.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<string>("AdditionalFloor1")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<string>("AdditionalFloor2")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<string>("ConstructionDescription")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<string>("ConstructionName")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int>("EntryCategory")
                .HasColumnType("INTEGER");

            b.Property<int>("ExitCategory")
                .HasColumnType("INTEGER");

            b.Property<bool>("IsBasement")
                .HasColumnType("INTEGER");

            b.Property<bool>("IsZeroFloor")
                .HasColumnType("INTEGER");

            b.Property<int>("MaxFloor")
                .HasColumnType("INTEGER");

            b.Property<int>("MinFloor")
                .HasColumnType("INTEGER");

            b.Property<string>("PasswordConfig")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<string>("TextSettingDetector")
                .HasColumnType("TEXT");

            b.Property<string>("TextSettingEntry")
                .HasColumnType("TEXT");

            b.Property<string>("TextSettingExit")
                .HasColumnType("TEXT");

            b.Property<string>("TextSettingIC")
                .HasColumnType("TEXT");

            b.Property<string>("TextSettingPanel")
                .HasColumnType("TEXT");

            b.Property<string>("TextSettingPowerSupply")
                .HasColumnType("TEXT");

            b.Property<string>("TextSettingSiren")
                .HasColumnType("TEXT");

            b.Property<string>("TextSettingStartModule")
                .HasColumnType("TEXT");

            b.HasKey("Id");

            b.ToTable("GeneralSettings");
        });

        // This is the Groups table after Up. StartStepCount is absent from the list, and it is the
        // one column Down puts back. A group may belong to a panel through ParentPanelId. The
        // relationship pass gives it at most one logical element and any number of sections.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int?>("Address")
                .HasColumnType("INTEGER");

            b.Property<string>("AddressString")
                .HasColumnType("TEXT");

            b.Property<int>("AutoOnInit")
                .HasColumnType("INTEGER");

            b.Property<int>("Blocked")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<bool>("FailureIfAuxFailure")
                .HasColumnType("INTEGER");

            b.Property<bool>("FailureIfReserveFailure")
                .HasColumnType("INTEGER");

            b.Property<int>("GeneralGroupType")
                .HasColumnType("INTEGER");

            b.Property<bool>("IgnoreReset")
                .HasColumnType("INTEGER");

            b.Property<int>("InitOn")
                .HasColumnType("INTEGER");

            b.Property<bool>("IsGeneralGroup")
                .HasColumnType("INTEGER");

            b.Property<bool>("IsSoundZone")
                .HasColumnType("INTEGER");

            b.Property<string>("Name")
                .HasColumnType("TEXT");

            b.Property<int?>("ParentPanelId")
                .HasColumnType("INTEGER");

            b.Property<bool>("RestoreAutoOnDoor")
                .HasColumnType("INTEGER");

            b.Property<int>("ResumeStartRestart")
                .HasColumnType("INTEGER");

            b.Property<bool>("SkipStartMsg")
                .HasColumnType("INTEGER");

            b.Property<int>("StartDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("StartDelay2")
                .HasColumnType("INTEGER");

            b.Property<int>("StartDelay3")
                .HasColumnType("INTEGER");

            b.Property<bool>("StartReserveIfSuccessOff")
                .HasColumnType("INTEGER");

            // StartStepTime survives the migration; only the count column was dropped.
            b.Property<int>("StartStepTime")
                .HasColumnType("INTEGER");

            b.Property<int>("StartSuccessTime")
                .HasColumnType("INTEGER");

            b.Property<int>("StopDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("StopIfNoStart")
                .HasColumnType("INTEGER");

            b.Property<bool>("StopIfStartReserve")
                .HasColumnType("INTEGER");

            b.Property<int>("Type")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("ParentPanelId");

            b.ToTable("Groups");
        });

        // A key sits on exactly one keyboard, because KeyboardId is a non-null integer and the
        // relationship below is required. Action is nullable here, unlike the Action column of
        // AccessKey.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Access")
                .HasColumnType("INTEGER");

            b.Property<int?>("Action")
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<string>("Description")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<double>("FontSize")
                .HasColumnType("REAL");

            b.Property<int>("KeyboardId")
                .HasColumnType("INTEGER");

            b.Property<int>("Orientation")
                .HasColumnType("INTEGER");

            b.Property<int>("Type")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("KeyboardId");

            b.ToTable("Keys");
        });

        // A keyboard belongs to one device, one-to-one. Format and Version are unsigned integers
        // stored in integer columns, and DataVersion is a DateTime stored as text.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckConnectRs1")
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckConnectRs2")
                .HasColumnType("INTEGER");

            b.Property<DateTime>("DataVersion")
                .HasColumnType("TEXT");

            b.Property<int>("DeviceId")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<double>("FontSize")
                .HasColumnType("REAL");

            b.Property<uint>("Format")
                .HasColumnType("INTEGER");

            b.Property<string>("OldConfig")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<int>("Orientation")
                .HasColumnType("INTEGER");

            b.Property<uint>("Version")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            // The unique index enforces at most one keyboard per device; a second keyboard for the
            // same device is rejected by the database.
            b.HasIndex("DeviceId")
                .IsUnique();

            b.ToTable("Keyboards");
        });

        // LEDs hang off a keyboard through the required KeyboardId; Mode is optional, while
        // LedColor is not.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<string>("Description")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<double>("FontSize")
                .HasColumnType("REAL");

            b.Property<int>("KeyboardId")
                .HasColumnType("INTEGER");

            b.Property<int>("LedColor")
                .HasColumnType("INTEGER");

            b.Property<int?>("Mode")
                .HasColumnType("INTEGER");

            b.Property<int>("Orientation")
                .HasColumnType("INTEGER");

            b.Property<bool>("Sound")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("KeyboardId");

            b.ToTable("Leds");
        });

        // A logical element may belong to a device, a group, a ray and a parent logical element,
        // and each of these links is optional. Tactic elements, script elements, Modbus registers,
        // and the key, LED, public-LED and access-key join tables all point at it.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int?>("DeviceId")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int>("GroupDevice")
                .HasColumnType("INTEGER");

            b.Property<int?>("GroupId")
                .HasColumnType("INTEGER");

            b.Property<int?>("ParentId")
                .HasColumnType("INTEGER");

            b.Property<int?>("RayId")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("DeviceId");

            // Unique, so each group has at most one logical element, matching the one-to-one
            // relationship declared in the relationship pass.
            b.HasIndex("GroupId")
                .IsUnique();

            b.HasIndex("ParentId");

            // Unique for the same reason: a ray has at most one logical element.
            b.HasIndex("RayId")
                .IsUnique();

            b.ToTable("LogicalElements");
        });

        // A Modbus register can refer to a logical element and to a Modbus device. Both links are
        // optional and both cascade, so the register is deleted when either referenced row is.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ModbusRegister", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int?>("LogicalElementId")
                .HasColumnType("INTEGER");

            b.Property<int?>("ModbusId")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("LogicalElementId");

            b.HasIndex("ModbusId");

            b.ToTable("ModbusRegister");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int>("FailType")
                .HasColumnType("INTEGER");

            b.Property<int>("KeyboardId")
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

        // Rays belong optionally to a panel. ERayType, Algorithm, Reask and ReaskTime are plain
        // integers with no constraint in the model.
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

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<string>("Name")
                .HasColumnType("TEXT");

            b.Property<int?>("ParentPanelId")
                .HasColumnType("INTEGER");

            b.Property<int>("Reask")
                .HasColumnType("INTEGER");

            b.Property<int>("ReaskTime")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("ParentPanelId");

            b.ToTable("Rays");
        });

        // A script is tied one-to-one to a logic-operator script element through
        // OperatorScriptElementId. Action script elements point back at it through their
        // ActionScriptId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<string>("Code")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<string>("Name")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<int?>("OperatorScriptElementId")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            // Unique, so one operator element owns at most one script.
            b.HasIndex("OperatorScriptElementId")
                .IsUnique();

            b.ToTable("Scripts");
        });

        // A section sits on one keyboard, which is required, and may point at a group through
        // ZoneId. The navigation is called Zone, but its target is the Group entity.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<string>("Description")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<double>("FontSize")
                .HasColumnType("REAL");

            b.Property<int>("KeyboardId")
                .HasColumnType("INTEGER");

            b.Property<bool>("LeakageSound")
                .HasColumnType("INTEGER");

            b.Property<int>("Orientation")
                .HasColumnType("INTEGER");

            b.Property<int?>("ZoneId")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("KeyboardId");

            b.HasIndex("ZoneId");

            b.ToTable("Sections");
        });

        // Tactics optionally belong to a panel. They own script elements and tactic elements, and
        // both are deleted with the tactic.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int>("GlobalTactic")
                .HasColumnType("INTEGER");

            b.Property<string>("Name")
                .HasMaxLength(2147483647)
                .HasColumnType("TEXT");

            b.Property<int?>("ParentPanelId")
                .HasColumnType("INTEGER");

            b.Property<int>("Type")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("ParentPanelId");

            b.ToTable("Tactics");
        });

        // Tactic elements connect a tactic to a logical element. Either side may be missing, and
        // deleting either side deletes the tactic element.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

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

        // Join between devices and panels, stored as ShowMsgRoot. A given device and panel pair
        // appears once, and ShowMsgRootPanelsId is indexed for lookups by panel.
        modelBuilder.Entity("DevicePanel", b =>
        {
            b.Property<int>("ShowMsgDevicesId")
                .HasColumnType("INTEGER");

            b.Property<int>("ShowMsgRootPanelsId")
                .HasColumnType("INTEGER");

            b.HasKey("ShowMsgDevicesId", "ShowMsgRootPanelsId");

            b.HasIndex("ShowMsgRootPanelsId");

            b.ToTable("ShowMsgRoot", (string)null);
        });

        // Links devices to rays in the ExitsDevices table. The composite key leads with the device
        // id, so ExitsRaysId gets its own index for lookups by ray.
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

        // First of three independent device-to-section joins, each in its own table: LeakageDevice
        // here, then DoorDevice and DoneOkDevice. A device linked to a section in one table has no
        // link in the others unless a row is added there too.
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

        // Door table of the device-to-section links, with the same key shape and delete behavior
        // as the leakage join.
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

        // DoneOk table, likewise independent of the two joins above.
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

        // Group-to-group join in which both columns point at Groups. The two columns play
        // different roles, so (A, B) and (B, A) are distinct rows and both may exist.
        modelBuilder.Entity("GroupGroup", b =>
        {
            b.Property<int>("AdditionalGroupsId")
                .HasColumnType("INTEGER");

            b.Property<int>("ParentAdditionalGroupsId")
                .HasColumnType("INTEGER");

            b.HasKey("AdditionalGroupsId", "ParentAdditionalGroupsId");

            b.HasIndex("ParentAdditionalGroupsId");

            b.ToTable("AdditionalGroups", (string)null);
        });

        // A second, separate group-to-group join stored as ReservGroups. Its key leads with
        // ParentReservGroupsId, so ReservGroupsId is the column that gets its own index.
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

        // Links keys to logical elements in KeyDevicesToLogicalElement. KeyLogicalElement1 keeps a
        // separate set of key links in ZonesToLogicalElement.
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

        // Second key-to-logical-element join; its rows are independent of those in the one above.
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

        // LED counterparts of the key joins: this one fills LedDevicesToLogicalElement, and the
        // next one fills LedZonesToLogicalElement.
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

        // Links logical elements to public LEDs. The column DevicesId holds a LogicalElement id,
        // as the relationship pass shows. This ToTable call passes only the table name.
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

        // Links sections to rays in the FireZone table. FireZonesId holds a Ray id, not a Group
        // id, as the relationship pass below shows.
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

        // Action subtype of script element, stored in ScriptElements with the discriminator value
        // ActionScriptElement. ActionScriptId ties it to the script whose Actions collection it
        // belongs to.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

            b.Property<int?>("ActionScriptId")
                .HasColumnType("INTEGER");

            // ConditionElement is mapped by name to the same column that ConditionScriptElement
            // uses, so both subtypes write one shared column. Each property here marked
            // ValueGeneratedOnUpdateSometimes maps to a column that another subtype maps too.
            // Examples are Number, InternalLedOff, PreDust, NoBadNet, and the CheckConnectRs,
            // OldConfig and Version columns of Panel and Modbus.
            b.Property<int>("ConditionElement")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("ConditionElement");

            b.Property<int>("EActionScript")
                .HasColumnType("INTEGER");

            b.Property<int>("Interval")
                .HasColumnType("INTEGER");

            // Number is shared the same way: an action row and a condition row each fill the one
            // Number column, and the discriminator decides which class reads it back.
            b.Property<int>("Number")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("Number");

            b.HasIndex("ActionScriptId");

            b.HasDiscriminator().HasValue("ActionScriptElement");
        });

        // Condition subtype. ConditionElement and Number are the columns shared with the action
        // subtype, while ConditionType and Inverse are its own.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ConditionScriptElement", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

            b.Property<int>("ConditionElement")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("ConditionElement");

            b.Property<int>("ConditionType")
                .HasColumnType("INTEGER");

            b.Property<bool>("Inverse")
                .HasColumnType("INTEGER");

            b.Property<int>("Number")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("Number");

            b.HasDiscriminator().HasValue("ConditionScriptElement");
        });

        // Logic-operator subtype. It is the parent that other script elements point at through
        // ParentId, and it owns at most one Script.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

            b.Property<int>("OperatorScript")
                .HasColumnType("INTEGER");

            b.HasDiscriminator().HasValue("LogicOperatorScriptElement");
        });

        // Entry-device subtype of Device, and the base for the detector, power-supply and other
        // entry kinds below. Its FailureDelay, FailureOffDelay, NoAnswerDelay and NoBadToZone keep
        // plain column names in Devices.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

            b.Property<int>("AlarmDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("AlarmOffDelay")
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

            b.Property<bool>("InvertAlarm")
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

            b.HasDiscriminator().HasValue("EntryDevice");
        });

        // Exit-device subtype and base for AMKDevice and SirenDevice. NoFailureIfOff,
        // NoFailureIfOn and NoFailureIfZoneAlarm are nullable bools, so each can hold no value as
        // well as true or false.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

            b.Property<int>("ActiveMode")
                .HasColumnType("INTEGER");

            b.Property<int>("ActiveTime")
                .HasColumnType("INTEGER");

            b.Property<bool>("AutoOffIfBad")
                .HasColumnType("INTEGER");

            b.Property<int>("FailureDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("FailureOffDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("NoAnswerDelay")
                .HasColumnType("INTEGER");

            b.Property<bool>("NoBadToZone")
                .HasColumnType("INTEGER");

            b.Property<bool?>("NoFailureIfOff")
                .HasColumnType("INTEGER");

            b.Property<bool?>("NoFailureIfOn")
                .HasColumnType("INTEGER");

            b.Property<bool?>("NoFailureIfZoneAlarm")
                .HasColumnType("INTEGER");

            b.Property<int>("PassiveMode")
                .HasColumnType("INTEGER");

            b.Property<int>("PowerOff")
                .HasColumnType("INTEGER");

            b.Property<int>("PowerOn")
                .HasColumnType("INTEGER");

            b.Property<int>("Signal")
                .HasColumnType("INTEGER");

            b.Property<int>("StartStage")
                .HasColumnType("INTEGER");

            // Four properties share names with EntryDevice properties but get ExitDevice_-prefixed
            // columns, so the two kinds keep separate values. An entry device's failure delay is
            // in FailureDelay, while an exit device's is in ExitDevice_FailureDelay. SQL that
            // reads the Devices table directly has to pick the column by device kind.
            b.ToTable("Devices", t =>
                {
                    t.Property("FailureDelay")
                        .HasColumnName("ExitDevice_FailureDelay");

                    t.Property("FailureOffDelay")
                        .HasColumnName("ExitDevice_FailureOffDelay");

                    t.Property("NoAnswerDelay")
                        .HasColumnName("ExitDevice_NoAnswerDelay");

                    t.Property("NoBadToZone")
                        .HasColumnName("ExitDevice_NoBadToZone");
                });

            b.HasDiscriminator().HasValue("ExitDevice");
        });

        // Modbus device stored in Devices. BaudRate and Parity are its own columns, and its Modbus
        // registers point back at it through ModbusId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

            b.Property<int>("BaudRate")
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckConnectRs1")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckConnectRs2")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER");

            b.Property<string>("OldConfig")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("TEXT");

            b.Property<int>("Parity")
                .HasColumnType("INTEGER");

            b.Property<uint>("Version")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER");

            b.HasDiscriminator().HasValue("Modbus");
        });

        // Panel subtype of Device. Devices, groups, rays and tactics hang off it through
        // ParentPanelId, and it also takes part in the access-key and ShowMsgRoot joins.
        // DataVersion and Format are Panel-only columns in Devices. The CheckConnectRs columns,
        // OldConfig and Version are shared with Modbus.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

            b.Property<bool>("CheckConnectRs1")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckConnectRs2")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckLeakage")
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckLoopDev")
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckLoopRs")
                .HasColumnType("INTEGER");

            b.Property<bool>("CheckPower")
                .HasColumnType("INTEGER");

            b.Property<DateTime>("DataVersion")
                .HasColumnType("TEXT");

            b.Property<uint>("Format")
                .HasColumnType("INTEGER");

            b.Property<int>("KeepAttentionMsg")
                .HasColumnType("INTEGER");

            b.Property<int>("KeepBadMsg")
                .HasColumnType("INTEGER");

            b.Property<bool>("NoSound")
                .HasColumnType("INTEGER");

            b.Property<string>("OldConfig")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("TEXT");

            b.Property<string>("Password2")
                .HasColumnType("TEXT");

            b.Property<string>("Password3")
                .HasColumnType("TEXT");

            b.Property<uint>("Version")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER");

            b.HasDiscriminator().HasValue("Panel");
        });

        // Adds no columns. Its rows differ from plain EntryDevice rows only by the discriminator
        // value, as do those of the next two types and PowerSupplyDevice.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCEntryDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

            b.HasDiscriminator().HasValue("AMPCEntryDevice");
        });

        // Derives from EntryDevice, not ExitDevice, so its rows use the entry columns and not the
        // ExitDevice_-prefixed ones.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCExitDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

            b.HasDiscriminator().HasValue("AMPCExitDevice");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

            b.HasDiscriminator().HasValue("DetectorDevice");
        });

        // Adds InternalLedOff. The same column is also mapped by UDPSHADevice, IPDDevice,
        // IPDLDevice and IPTDevice.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorIprDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

            b.Property<bool>("InternalLedOff")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("InternalLedOff");

            b.HasDiscriminator().HasValue("DetectorIprDevice");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PowerSupplyDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

            b.HasDiscriminator().HasValue("PowerSupplyDevice");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPSHADevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

            b.Property<bool>("InternalLedOff")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("InternalLedOff");

            b.HasDiscriminator().HasValue("UDPSHADevice");
        });

        // Derives from ExitDevice and lives in the same Devices table. Its eight NetCheckMode
        // flags are columns of its own.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMKDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

            b.Property<bool>("NetCheckMode1Off")
                .HasColumnType("INTEGER");

            b.Property<bool>("NetCheckMode1On")
                .HasColumnType("INTEGER");

            b.Property<bool>("NetCheckMode2Off")
                .HasColumnType("INTEGER");

            b.Property<bool>("NetCheckMode2On")
                .HasColumnType("INTEGER");

            b.Property<bool>("NetCheckModeButtonOff")
                .HasColumnType("INTEGER");

            b.Property<bool>("NetCheckModeButtonOn")
                .HasColumnType("INTEGER");

            b.Property<bool>("NetCheckModeOff")
                .HasColumnType("INTEGER");

            b.Property<bool>("NetCheckModeOn")
                .HasColumnType("INTEGER");

            // Repeats the four ExitDevice_ column names, so the inherited properties resolve to
            // the same columns for AMK rows as for other exit devices.
            b.ToTable("Devices", t =>
                {
                    t.Property("FailureDelay")
                        .HasColumnName("ExitDevice_FailureDelay");

                    t.Property("FailureOffDelay")
                        .HasColumnName("ExitDevice_FailureOffDelay");

                    t.Property("NoAnswerDelay")
                        .HasColumnName("ExitDevice_NoAnswerDelay");

                    t.Property("NoBadToZone")
                        .HasColumnName("ExitDevice_NoBadToZone");
                });

            b.HasDiscriminator().HasValue("AMKDevice");
        });

        // Siren device, also derived from ExitDevice. It has its own LightMode and Tonality
        // columns and repeats the same inherited column names.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.SirenDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

            b.Property<int>("LightMode")
                .HasColumnType("INTEGER");

            b.Property<int>("Tonality")
                .HasColumnType("INTEGER");

            b.ToTable("Devices", t =>
                {
                    t.Property("FailureDelay")
                        .HasColumnName("ExitDevice_FailureDelay");

                    t.Property("FailureOffDelay")
                        .HasColumnName("ExitDevice_FailureOffDelay");

                    t.Property("NoAnswerDelay")
                        .HasColumnName("ExitDevice_NoAnswerDelay");

                    t.Property("NoBadToZone")
                        .HasColumnName("ExitDevice_NoBadToZone");
                });

            b.HasDiscriminator().HasValue("SirenDevice");
        });

        // IPD, IPDL, IPF and IPT derive from DetectorDevice and share Devices columns where their
        // properties coincide. InternalLedOff, PreDust and NoBadNet are each mapped by more than
        // one of them, while SmokeDay is IPD's alone.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

            b.Property<bool>("InternalLedOff")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("InternalLedOff");

            b.Property<int>("NoBadNet")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER");

            b.Property<int>("PreDust")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("PreDust");

            b.Property<int>("SmokeDay")
                .HasColumnType("INTEGER");

            b.HasDiscriminator().HasValue("IPDDevice");
        });

        // Shares InternalLedOff and PreDust with IPDDevice; Sensitivity and SlowComp are its own
        // columns.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDLDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

            b.Property<bool>("InternalLedOff")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("InternalLedOff");

            b.Property<int>("PreDust")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("PreDust");

            b.Property<int>("Sensitivity")
                .HasColumnType("INTEGER");

            b.Property<int>("SlowComp")
                .HasColumnType("INTEGER");

            b.HasDiscriminator().HasValue("IPDLDevice");
        });

        // Adds four columns of its own and shares none with the other detectors.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPFDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

            b.Property<int>("FireDetectorType")
                .HasColumnType("INTEGER");

            b.Property<bool>("IsHeating")
                .HasColumnType("INTEGER");

            b.Property<int>("PerformanceMode")
                .HasColumnType("INTEGER");

            b.Property<int>("ThresholdLevel")
                .HasColumnType("INTEGER");

            b.HasDiscriminator().HasValue("IPFDevice");
        });

        // Shares InternalLedOff and NoBadNet with IPDDevice; RiseFire and TermFire are its own
        // columns.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPTDevice", b =>
        {
            b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

            b.Property<bool>("InternalLedOff")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER")
                .HasColumnName("InternalLedOff");

            b.Property<int>("NoBadNet")
                .ValueGeneratedOnUpdateSometimes()
                .HasColumnType("INTEGER");

            b.Property<int>("RiseFire")
                .HasColumnType("INTEGER");

            b.Property<int>("TermFire")
                .HasColumnType("INTEGER");

            b.HasDiscriminator().HasValue("IPTDevice");
        });

        // Relationship pass for the join entities. Each foreign key is required and cascades.
        // Deleting an AccessKey or a Key deletes its link rows in AccessKeyUseKeys, but the row on
        // the other side stays.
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

        modelBuilder.Entity("AccessKeyKeyboard", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                .WithMany()
                .HasForeignKey("AccessKeysId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", null)
                .WithMany()
                .HasForeignKey("KeyboardsId")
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

        // Deleting a panel removes its access-key links. The same happens when the panel row is
        // itself removed by a cascade, for example as a child device through ParentId.
        modelBuilder.Entity("AccessKeyPanel", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                .WithMany()
                .HasForeignKey("AccessKeysId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
                .WithMany()
                .HasForeignKey("PanelsId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();
        });

        // All three links of a script element cascade. Deleting a logic-operator element removes
        // its children, and the rule repeats down the tree. If operator A has children B and C,
        // and B is an operator with child D, deleting A removes B, C and D. Deleting a logical
        // element or a tactic removes the script elements that point at it in the same way.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Element")
                .WithMany("ScriptElements")
                .HasForeignKey("ElementId")
                .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "ParentElement")
                .WithMany("ScriptElements")
                .HasForeignKey("ParentId")
                .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
                .WithMany("ScriptElements")
                .HasForeignKey("TacticId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("Element");

            b.Navigation("ParentElement");

            b.Navigation("Tactic");
        });

        // Self-referencing cascade: deleting a description deletes its whole subtree. Devices are
        // not deleted with it, because the Device relationship below sets their DescriptionId to
        // null. If description P has child Q and a device points at Q, deleting P removes P and Q
        // and leaves the device with no description.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                .WithMany("Children")
                .HasForeignKey("ParentId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("Parent");
        });

        // ParentId and ParentPanelId cascade, so removing a device or a panel removes the devices
        // under it. Those deletions continue into the removed devices' own children, keyboards and
        // logical elements.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                .WithMany("Devices")
                .HasForeignKey("DescriptionId")
                .OnDelete(DeleteBehavior.SetNull);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
                .WithMany("Children")
                .HasForeignKey("ParentId")
                .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                .WithMany("ChildrenDevices")
                .HasForeignKey("ParentPanelId")
                .OnDelete(DeleteBehavior.Cascade);

            // No delete behavior is given here, so EF Core's default for an optional link applies
            // instead of a database cascade or set-null. References to a deleted GeneralSetting
            // are not cleared by the database the way Description references are.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                .WithMany("Devices")
                .HasForeignKey("SettingId");

            b.Navigation("Description");

            b.Navigation("Parent");

            b.Navigation("ParentPanel");

            b.Navigation("Setting");
        });

        // Groups are deleted together with their panel.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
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
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Keyboard");
        });

        // One-to-one with Device. Naming the Keyboard type in HasForeignKey puts DeviceId on the
        // keyboard side. The link is required and cascades, so a keyboard cannot exist without its
        // device. It is deleted with the device, taking its keys, LEDs, public LEDs and sections
        // with it.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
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
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Keyboard");
        });

        // The group and ray links are one-to-one, backed by the unique indexes declared earlier.
        // All four links cascade. Deleting a group removes its logical element, and that deletion
        // continues into the element's children, script elements, tactic elements, Modbus
        // registers and join-table rows.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                .WithMany("LogicalElements")
                .HasForeignKey("DeviceId")
                .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                .WithOne("LogicalElement")
                .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                .WithMany("Children")
                .HasForeignKey("ParentId")
                .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                .WithOne("LogicalElement")
                .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("Device");

            b.Navigation("Group");

            b.Navigation("Parent");

            b.Navigation("Ray");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ModbusRegister", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "LogicalElement")
                .WithMany("ModbusRegisters")
                .HasForeignKey("LogicalElementId")
                .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", "Modbus")
                .WithMany("ModbusRegisters")
                .HasForeignKey("ModbusId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("LogicalElement");

            b.Navigation("Modbus");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                .WithMany("PublicLeds")
                .HasForeignKey("KeyboardId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Keyboard");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                .WithMany("Rays")
                .HasForeignKey("ParentPanelId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("ParentPanel");
        });

        // Deleting the owning operator element deletes its script. Deleting the script deletes its
        // action elements through the ActionScriptId link declared near the end of this pass.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "OperatorScriptElement")
                .WithOne("Script")
                .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Script", "OperatorScriptElementId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("OperatorScriptElement");
        });

        // A section is removed with its keyboard, but deleting the group it points at only clears
        // ZoneId. A section linked to group 4 keeps existing with no zone once group 4 is gone.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                .WithMany("Sections")
                .HasForeignKey("KeyboardId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                .WithMany("Sections")
                .HasForeignKey("ZoneId")
                .OnDelete(DeleteBehavior.SetNull);

            b.Navigation("Keyboard");

            b.Navigation("Zone");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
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

        // Relationship pass for the remaining joins. As with the access-key joins, both sides are
        // required and cascade, so deleting either end removes only the link rows.
        modelBuilder.Entity("DevicePanel", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
                .WithMany()
                .HasForeignKey("ShowMsgDevicesId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
                .WithMany()
                .HasForeignKey("ShowMsgRootPanelsId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();
        });

        modelBuilder.Entity("DeviceRay", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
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
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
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
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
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
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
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

        // Both foreign keys of this join point at Groups. Deleting a group removes every
        // AdditionalGroups row it appears in, in either column, and the same holds for
        // ReservGroups below.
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

        // FireZonesId refers to Ray rows. Deleting a section or a ray removes only the FireZone
        // links.
        modelBuilder.Entity("RaySection", b =>
        {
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

        // Action elements are deleted with their script. Together with the operator-to-script
        // cascade above, removing an operator element removes its script and that script's
        // actions.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Script", "ActionScript")
                .WithMany("Actions")
                .HasForeignKey("ActionScriptId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("ActionScript");
        });

        // The final pass registers the navigations on the principal side of the relationships
        // above; it adds no columns, keys or indexes.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
        {
            b.Navigation("Children");

            b.Navigation("Devices");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
        {
            b.Navigation("Children");

            b.Navigation("Keyboard");

            b.Navigation("LogicalElements");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
        {
            b.Navigation("Devices");
        });

        // LogicalElement is a single reference here, matching the one-to-one link, while Sections
        // is a collection reached through ZoneId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
        {
            b.Navigation("LogicalElement");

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

            b.Navigation("ModbusRegisters");

            b.Navigation("ScriptElements");

            b.Navigation("TacticElements");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
        {
            b.Navigation("LogicalElement");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
        {
            b.Navigation("Actions");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
        {
            b.Navigation("ScriptElements");

            b.Navigation("TacticElements");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
        {
            b.Navigation("Script");

            b.Navigation("ScriptElements");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
        {
            b.Navigation("ModbusRegisters");
        });

        // Everything under a panel is reached through these four collections and is deleted with
        // it. Deleting a panel cascades to its child devices, groups, rays and tactics. From
        // groups it goes on to their logical elements, and from there to script elements and
        // tactic elements.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
        {
            b.Navigation("ChildrenDevices");

            b.Navigation("Groups");

            b.Navigation("Rays");

            b.Navigation("Tactics");
        });
    }
}
