/*
 * Links every panel row in Devices to itself in the ShowMsgRoot join table, and records the entity
 * model the VestaDb context has once that step is applied. Up runs one SQLite statement and
 * nothing else, and Down has an empty body. BuildTargetModel rebuilds the whole map in two passes.
 * The first declares tables, columns, keys, indexes and the table-per-hierarchy discriminators.
 * The second wires foreign keys, delete behaviour and navigations. The SQL in Up relies on two
 * things that model declares: the discriminator value 'Panel' on Devices.DeviceTypeSettings, and
 * the two key columns of ShowMsgRoot.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using VestaDb = TallaRen.Vesta.Vesta.DB.Context.VestaDb;
#nullable disable
namespace TallaRen.Vesta.Vesta.DB.Migrations;

/// <summary>
/// The DbContext attribute binds this migration to VestaDb. The Migration attribute supplies the id
/// that EF Core writes to its history table after Up succeeds. Migrations are applied in ascending
/// id order, so this one runs only after every migration whose id sorts before it.
/// </summary>
[DbContext(typeof(VestaDb))]
[Migration("20260514063218_PanelKeepItselfPatch")]
public class PanelKeepItselfPatch : Microsoft.EntityFrameworkCore.Migrations.Migration
{
/// <summary>
/// Queues a single raw SQL operation and makes no schema change. Nothing runs against the database
/// until the migrator executes the queued operation.
/// </summary>
protected override void Up(MigrationBuilder migrationBuilder)
{
// Selects every Devices row whose discriminator equals 'Panel' exactly, and pairs its Id with
// itself. For example, panels with Id 3 and 7 yield rows (3,3) and (7,7). ShowMsgRoot's primary
// key is the pair of columns, so a pair that already exists is replaced by an identical row
// instead of failing. Running the step twice therefore leaves the same rows. With no panels,
// nothing is inserted. Other device types are not touched. Passing suppressTransaction: false
// keeps the statement inside the migration's transaction, so it rolls back with the rest if
// applying fails. INSERT OR REPLACE is SQLite syntax.
migrationBuilder.Sql("INSERT OR REPLACE INTO ShowMsgRoot (ShowMsgDevicesId, ShowMsgRootPanelsId) SELECT Devices.Id, Devices.Id FROM Devices WHERE DeviceTypeSettings = 'Panel';", suppressTransaction: false);
}

/// <inheritdoc />
protected override void Down(MigrationBuilder migrationBuilder)
{
}

/// <summary>
/// Describes the model as it stands after this migration, for EF Core's migration machinery; Up and
/// Down never call it. Every entity is named by string, not by CLR type, so the description does
/// not depend on the entity classes as they are now. Every call here only adds to modelBuilder; no
/// database access happens.
/// </summary>
protected override void BuildTargetModel(ModelBuilder modelBuilder)
{
#pragma warning disable 612, 618
modelBuilder
.HasAnnotation("ProductVersion", "8.0.2");

// Shared-type join entity with no CLR class behind it. It backs the many-to-many between AccessKey
// and Key, and its rows are plain id pairs. Its foreign keys are declared in the second pass
// further down.
modelBuilder.Entity("AccessKeyKey", b =>
{
b.Property<int>("AccessKeysId")
.HasColumnType("INTEGER");

b.Property<int>("KeysId")
.HasColumnType("INTEGER");

// The composite key makes each (AccessKey, Key) pair unique. Inserting the same pair twice
// violates the key.
b.HasKey("AccessKeysId", "KeysId");

// The composite key already serves lookups by its leading column, AccessKeysId. This extra index
// covers lookups and cascade deletes that start from the Key side.
b.HasIndex("KeysId");

// The null schema argument leaves the table unqualified, and the table name differs from the
// entity name.
b.ToTable("AccessKeyUseKeys", (string)null);
});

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

// AccessKey and LogicalElement are joined twice, through two separate tables. This one uses the
// AccessKeysDevicesId and DeviceLogicalElementsId columns. The entity suffixed 1 below uses the
// zone-named columns. The two sets of pairs never mix.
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

// Second AccessKey–LogicalElement join. It uses its own table and column names, so its pairs are
// independent of the one above.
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

// Id is value-generated on add and stored as INTEGER. On SQLite that makes it the rowid alias, so
// the database assigns it when the row is inserted.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
{
b.Property<int>("Id")
.ValueGeneratedOnAdd()
.HasColumnType("INTEGER");

b.Property<int>("Action")
.HasColumnType("INTEGER");

// A max length of 2147483647 is int.MaxValue, which is effectively unbounded. SQLite stores it as
// plain TEXT in any case, so the limit only shows up in model metadata.
b.Property<string>("Code")
.HasMaxLength(2147483647)
.HasColumnType("TEXT");

// Guids have no native SQLite type; the provider stores them as TEXT.
b.Property<Guid>("ElementGuid")
.HasColumnType("TEXT");

b.Property<string>("Name")
.HasMaxLength(2147483647)
.HasColumnType("TEXT");

b.HasKey("Id");

b.ToTable("AccessKeys");
});

// Root of a table-per-hierarchy family. Action, condition and logic-operator elements all share
// the ScriptElements table, and the Type column tells which one a row is.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
{
b.Property<int>("Id")
.ValueGeneratedOnAdd()
.HasColumnType("INTEGER");

b.Property<Guid>("ElementGuid")
.HasColumnType("TEXT");

b.Property<int?>("ParentId")
.HasColumnType("INTEGER");

b.Property<int?>("TacticId")
.HasColumnType("INTEGER");

// Discriminator column, required and at most 34 characters. Each subtype's HasValue string further
// down must fit within that length.
b.Property<string>("Type")
.IsRequired()
.HasMaxLength(34)
.HasColumnType("TEXT");

b.HasKey("Id");

// Both foreign keys of this entity are indexed. This speeds up finding the children of a
// logic-operator element or of a tactic, including the cascade deletes that follow those keys.
b.HasIndex("ParentId");

b.HasIndex("TacticId");

b.ToTable("ScriptElements");

// A row whose Type is 'ScriptElement' materialises as the base type itself. Subtypes register
// their own values later.
b.HasDiscriminator<string>("Type").HasValue("ScriptElement");

b.UseTphMappingStrategy();
});

// Description refers to itself through ParentId, forming a tree. In the second pass, deleting a
// parent cascades to its whole subtree.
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

// Root of the device hierarchy. Every device subtype further down lives in this one Devices table.
// Columns that belong only to a subtype stay null on rows of other types.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
{
b.Property<int>("Id")
.ValueGeneratedOnAdd()
.HasColumnType("INTEGER");

b.Property<bool>("Active")
.HasColumnType("INTEGER");

// Address is nullable. AddressString, further down, holds a separate text form of the address, and
// the model does not keep the two in step.
b.Property<int?>("Address")
.HasColumnType("INTEGER");

b.Property<string>("AddressString")
.HasMaxLength(2147483647)
.HasColumnType("TEXT");

b.Property<int>("CountNoAddressDevice")
.HasColumnType("INTEGER");

b.Property<int?>("DescriptionId")
.HasColumnType("INTEGER");

// Discriminator of the Devices hierarchy, required and at most 21 characters. Up selects panels by
// comparing this column with 'Panel'.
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

// ParentPanelId and ParentId are two independent self-references on Devices. One points at a panel
// row, the other at any device. Both are indexed below.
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

// Type is an ordinary integer column. It is separate from the DeviceTypeSettings discriminator and
// plays no part in choosing the subtype.
b.Property<int>("Type")
.HasColumnType("INTEGER");

b.HasKey("Id");

b.HasIndex("DescriptionId");

b.HasIndex("ParentId");

b.HasIndex("ParentPanelId");

b.HasIndex("SettingId");

b.ToTable("Devices");

// Rows whose discriminator is 'Device' load as the base Device type. Every subtype overrides the
// value with its own HasValue.
b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

b.UseTphMappingStrategy();
});

// Standalone settings table. Devices point to it through the optional SettingId foreign key.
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

// The TextSetting columns carry no max-length annotation, unlike the other strings on this entity.
// On SQLite both forms become TEXT.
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

b.Property<string>("TextSettingPoo")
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

// Group has its own table and is not part of the device hierarchy. ParentPanelId ties it to a
// panel row in Devices.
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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
{
b.Property<int>("Id")
.ValueGeneratedOnAdd()
.HasColumnType("INTEGER");

b.Property<int>("Access")
.HasColumnType("INTEGER");

// Action is nullable on Key, whereas AccessKey.Action above is required. A null means no action
// value is stored.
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

// Separate table, with a one-to-one link to a device through DeviceId. It shares column names such
// as Format, Version and DataVersion with Panel, but the two are stored in different tables.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
{
b.Property<int>("Id")
.ValueGeneratedOnAdd()
.HasColumnType("INTEGER");

b.Property<bool>("CheckConnectRs1")
.HasColumnType("INTEGER");

b.Property<bool>("CheckConnectRs2")
.HasColumnType("INTEGER");

// The provider stores DateTime as TEXT. Format and Version below are uint, which the provider
// stores in INTEGER columns.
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

// The unique index allows at most one keyboard per device. A second keyboard for the same DeviceId
// fails on insert.
b.HasIndex("DeviceId")
.IsUnique();

b.ToTable("Keyboards");
});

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

// Can hang off a device, a group or a ray, and can nest under another logical element through
// ParentId. All four foreign keys are nullable.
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

// Unique on GroupId, so each group has at most one logical element. SQLite treats NULLs as
// distinct in unique indexes, so many rows can leave GroupId null. The RayId index below behaves
// the same way.
b.HasIndex("GroupId")
.IsUnique();

b.HasIndex("ParentId");

b.HasIndex("RayId")
.IsUnique();

b.ToTable("LogicalElements");
});

// Links a register address to a logical element and to a Modbus device row in Devices. Both links
// are optional.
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

// Each client belongs to an optional PooDevice row through PooId. IpClient and PortClient are
// stored here without validation in the model.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PooClient", b =>
{
b.Property<int>("Id")
.ValueGeneratedOnAdd()
.HasColumnType("INTEGER");

b.Property<Guid>("ElementGuid")
.HasColumnType("TEXT");

b.Property<string>("IpClient")
.HasMaxLength(2147483647)
.HasColumnType("TEXT");

b.Property<int?>("PooId")
.HasColumnType("INTEGER");

b.Property<int>("PortClient")
.HasColumnType("INTEGER");

b.Property<int>("TimeoutAnswer")
.HasColumnType("INTEGER");

b.Property<int>("TimeoutMessage")
.HasColumnType("INTEGER");

b.HasKey("Id");

b.HasIndex("PooId");

b.ToTable("PooClient");
});

// Keyed to exactly one keyboard through a required KeyboardId. It is tied to logical elements
// through the LogicalElementPublicLed join declared further down.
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

// Ray belongs to a panel through ParentPanelId and may own one logical element through the unique
// RayId above.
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

// The unique index on OperatorScriptElementId gives each logic-operator element at most one
// script. Null is allowed for many scripts.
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

b.HasIndex("OperatorScriptElementId")
.IsUnique();

b.ToTable("Scripts");
});

// Section sits on a required keyboard and may point at a group, named Zone, through ZoneId. Three
// join tables further down attach devices to it.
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

// Tactic belongs to a panel and owns script elements and tactic elements. Both collections cascade
// when the tactic is deleted.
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

// Shared-type join between Device and Panel, stored in ShowMsgRoot, which is the table Up writes
// to. Its column names must match the names the SQL in Up uses, or the statement fails.
modelBuilder.Entity("DevicePanel", b =>
{
b.Property<int>("ShowMsgDevicesId")
.HasColumnType("INTEGER");

b.Property<int>("ShowMsgRootPanelsId")
.HasColumnType("INTEGER");

// This composite key is what turns the INSERT OR REPLACE in Up into a replacement instead of a
// constraint error when a panel's self-pair already exists.
b.HasKey("ShowMsgDevicesId", "ShowMsgRootPanelsId");

// Index on the panel side of ShowMsgRoot. The leading device column is already covered by the
// primary key.
b.HasIndex("ShowMsgRootPanelsId");

b.ToTable("ShowMsgRoot", (string)null);
});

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

// Group joined to itself through AdditionalGroups. The order of the two ids matters, so (A, B) and
// (B, A) are different rows.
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

// A second self-join on Group with its own table, ReservGroups. Its pairs are kept apart from the
// additional-group pairs above.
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

// Unlike the other joins, this one passes no schema argument. Its table name equals the entity
// name, and DevicesId holds a LogicalElement id, not a device id.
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

modelBuilder.Entity("LogicalElementScriptElement", b =>
{
b.Property<int>("ElementsId")
.HasColumnType("INTEGER");

b.Property<int>("ScriptElementsId")
.HasColumnType("INTEGER");

b.HasKey("ElementsId", "ScriptElementsId");

b.HasIndex("ScriptElementsId");

b.ToTable("ElementsToScriptElements", (string)null);
});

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

// Subtype stored in the ScriptElements table. ConditionElement and Number are also declared by
// ConditionScriptElement. Giving both the same explicit column name makes the two subtypes share
// one column instead of creating prefixed copies.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
{
b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

b.Property<int?>("ActionScriptId")
.HasColumnType("INTEGER");

// Marking the property ValueGeneratedOnUpdateSometimes is how EF Core flags a column shared by
// sibling types. It lets each subtype write the column without the other treating it as its own.
b.Property<int>("ConditionElement")
.ValueGeneratedOnUpdateSometimes()
.HasColumnType("INTEGER")
.HasColumnName("ConditionElement");

b.Property<int>("EActionScript")
.HasColumnType("INTEGER");

b.Property<int>("Interval")
.HasColumnType("INTEGER");

b.Property<int>("Number")
.ValueGeneratedOnUpdateSometimes()
.HasColumnType("INTEGER")
.HasColumnName("Number");

b.HasIndex("ActionScriptId");

// Rows with Type 'ActionScriptElement' load as this class. The string must stay within the
// 34-character limit set on the base.
b.HasDiscriminator().HasValue("ActionScriptElement");
});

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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
{
b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

// OperatorScript is the only column unique to this subtype. Its children and its single Script are
// wired in the relationship pass.
b.Property<int>("OperatorScript")
.HasColumnType("INTEGER");

b.HasDiscriminator().HasValue("LogicOperatorScriptElement");
});

// Input-side device subtype. Its columns are added to Devices and stay null for rows of any other
// type.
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

// Output-side device subtype. It declares FailureDelay, FailureOffDelay, NoAnswerDelay and
// NoBadToZone, which EntryDevice also declares, so this type needs separate columns for them.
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

// These three flags are nullable booleans, so a row can store "not set" as well as true or false.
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

// Moves the four properties that clash with EntryDevice into prefixed columns. For example, an
// ExitDevice with FailureDelay 5 stores 5 in ExitDevice_FailureDelay, while the plain FailureDelay
// column, owned by EntryDevice, stays null on that row.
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

// Modbus is a device subtype whose registers hang off it through ModbusRegister.ModbusId.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
{
b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

b.Property<int>("BaudRate")
.HasColumnType("INTEGER");

// CheckConnectRs1, CheckConnectRs2, OldConfig and Version are also declared on Panel and
// PooDevice, and all three share these columns. The same flag marks each of them as a shared
// column.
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

// Panel rows carry the discriminator value 'Panel', which is the literal Up matches. Only rows
// with exactly this value are given a self-pair in ShowMsgRoot.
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

// Panel's CheckPower keeps the plain column name. That is why PooDevice's property of the same
// name is moved to a prefixed column further down.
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

// OldConfig is shared with Modbus and PooDevice. Unlike Keyboard.OldConfig, it carries no
// max-length annotation here.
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

// PooDevice is a device subtype that holds its own network settings and owns a set of PooClient
// rows.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PooDevice", b =>
{
b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

b.Property<bool>("CheckConnectRs1")
.ValueGeneratedOnUpdateSometimes()
.HasColumnType("INTEGER");

b.Property<bool>("CheckConnectRs2")
.ValueGeneratedOnUpdateSometimes()
.HasColumnType("INTEGER");

b.Property<bool>("CheckPower")
.HasColumnType("INTEGER");

b.Property<string>("Gate")
.HasMaxLength(2147483647)
.HasColumnType("TEXT");

b.Property<string>("IpPoo")
.HasMaxLength(2147483647)
.HasColumnType("TEXT");

b.Property<bool>("IsDhcp")
.HasColumnType("INTEGER");

b.Property<string>("Mask")
.HasMaxLength(2147483647)
.HasColumnType("TEXT");

b.Property<int>("NetMode")
.HasColumnType("INTEGER");

b.Property<string>("OldConfig")
.ValueGeneratedOnUpdateSometimes()
.HasColumnType("TEXT");

b.Property<int>("TimeoutMainLine")
.HasColumnType("INTEGER");

b.Property<int>("TimeoutReserveLine")
.HasColumnType("INTEGER");

b.Property<uint>("Version")
.ValueGeneratedOnUpdateSometimes()
.HasColumnType("INTEGER");

// Only CheckPower is renamed here, because Panel already owns a CheckPower column. The other
// shared properties of PooDevice are handled through the shared-column flag instead.
b.ToTable("Devices", t =>
{
t.Property("CheckPower")
.HasColumnName("PooDevice_CheckPower");
});

b.HasDiscriminator().HasValue("PooDevice");
});

// Adds no columns and inherits everything from EntryDevice. Only its discriminator value sets it
// apart.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCEntryDevice", b =>
{
b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

b.HasDiscriminator().HasValue("AMPCEntryDevice");
});

// Derives from EntryDevice, not ExitDevice, so it uses EntryDevice's unprefixed columns rather
// than the ExitDevice_ ones.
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

// InternalLedOff is shared by explicit name with IPDDevice, IPDLDevice, IPTDevice and
// UDPSHADevice. All of them use one column.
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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPDevice", b =>
{
b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

b.HasDiscriminator().HasValue("UDPDevice");
});

// AMKDevice derives from ExitDevice, so it repeats the same four prefixed column mappings. That
// keeps its inherited values in the ExitDevice_ columns.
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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.SirenDevice", b =>
{
b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

b.Property<int>("LightMode")
.HasColumnType("INTEGER");

b.Property<int>("Tonality")
.HasColumnType("INTEGER");

// SirenDevice repeats the ExitDevice column overrides for the same reason as AMKDevice. Its own
// LightMode and Tonality take new columns.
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

// Sits two levels below Device, through DetectorDevice. PreDust and NoBadNet are shared with
// sibling detector types. NoBadNet has no explicit column name and shares its column by having the
// same name.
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

// Sensitivity and SlowComp are not flagged as shared and belong to this subtype alone.
b.Property<int>("Sensitivity")
.HasColumnType("INTEGER");

b.Property<int>("SlowComp")
.HasColumnType("INTEGER");

b.HasDiscriminator().HasValue("IPDLDevice");
});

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

// Sits three levels down: UDPSHADevice derives from UDPDevice, which derives from EntryDevice. Its
// row has every EntryDevice column plus the shared InternalLedOff column.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPSHADevice", b =>
{
b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPDevice");

b.Property<bool>("InternalLedOff")
.ValueGeneratedOnUpdateSometimes()
.HasColumnType("INTEGER")
.HasColumnName("InternalLedOff");

b.HasDiscriminator().HasValue("UDPSHADevice");
});

// Second pass, wiring the relationships. Each join-table key points at its principal and is
// required. The cascade deletes the link rows when either side goes away.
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

modelBuilder.Entity("AccessKeyPanel", b =>
{
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
.WithMany()
.HasForeignKey("AccessKeysId")
.OnDelete(DeleteBehavior.Cascade)
.IsRequired();

// Panel is a subtype inside Devices, so this foreign key references Devices.Id. The model only
// allows ids of Panel rows here.
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
.WithMany()
.HasForeignKey("PanelsId")
.OnDelete(DeleteBehavior.Cascade)
.IsRequired();
});

// A script element can sit under a logic-operator element and under a tactic. Deleting either one
// cascades down to the elements under it.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
{
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "ParentElement")
.WithMany("ScriptElements")
.HasForeignKey("ParentId")
.OnDelete(DeleteBehavior.Cascade);

b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
.WithMany("ScriptElements")
.HasForeignKey("TacticId")
.OnDelete(DeleteBehavior.Cascade);

b.Navigation("ParentElement");

b.Navigation("Tactic");
});

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
{
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
.WithMany("Children")
.HasForeignKey("ParentId")
.OnDelete(DeleteBehavior.Cascade);

b.Navigation("Parent");
});

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
{
// SetNull here means deleting a Description clears DescriptionId on its devices instead of
// deleting them.
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
.WithMany("Devices")
.HasForeignKey("DescriptionId")
.OnDelete(DeleteBehavior.SetNull);

b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
.WithMany("Children")
.HasForeignKey("ParentId")
.OnDelete(DeleteBehavior.Cascade);

// Deleting a panel cascades to every device whose ParentPanelId points at it, and Parent cascades
// the same way. SQLite accepts more than one cascade path into the same table.
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
.WithMany("ChildrenDevices")
.HasForeignKey("ParentPanelId")
.OnDelete(DeleteBehavior.Cascade);

// No OnDelete is given, so EF Core's default for an optional relationship applies. Tracked devices
// get their SettingId cleared, and the database does not cascade.
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
.WithMany("Devices")
.HasForeignKey("SettingId");

b.Navigation("Description");

b.Navigation("Parent");

b.Navigation("ParentPanel");

b.Navigation("Setting");
});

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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
{
// One-to-one with the foreign key on the Keyboard side. The unique DeviceId index above enforces
// it, and deleting the device deletes its keyboard.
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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
{
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
.WithMany("LogicalElements")
.HasForeignKey("DeviceId")
.OnDelete(DeleteBehavior.Cascade);

// One-to-one links to Group and to Ray, each backed by a unique index. Deleting the group or the
// ray deletes the logical element, and its Children cascade after it.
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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PooClient", b =>
{
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.PooDevice", "Poo")
.WithMany("PooClients")
.HasForeignKey("PooId")
.OnDelete(DeleteBehavior.Cascade);

b.Navigation("Poo");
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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
{
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "OperatorScriptElement")
.WithOne("Script")
.HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Script", "OperatorScriptElementId")
.OnDelete(DeleteBehavior.Cascade);

b.Navigation("OperatorScriptElement");
});

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
{
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
.WithMany("Sections")
.HasForeignKey("KeyboardId")
.OnDelete(DeleteBehavior.Cascade)
.IsRequired();

// Zone is optional, and SetNull keeps a section when its group is deleted, only clearing ZoneId.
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

// Both sides of ShowMsgRoot are required and cascade. Deleting a panel removes every pair that
// names it, including the self-pair Up inserts, and deleting any device removes its pairs as well.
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

// Both foreign keys point at Group. Deleting a group removes every pair in which it appears, on
// either side.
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

modelBuilder.Entity("LogicalElementScriptElement", b =>
{
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
.WithMany()
.HasForeignKey("ElementsId")
.OnDelete(DeleteBehavior.Cascade)
.IsRequired();

b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", null)
.WithMany()
.HasForeignKey("ScriptElementsId")
.OnDelete(DeleteBehavior.Cascade)
.IsRequired();
});

modelBuilder.Entity("RaySection", b =>
{
// In this join, FireZonesId holds a Ray id and FireSectionsId holds a Section id.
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

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
{
// Action elements hang off a Script through ActionScriptId. Deleting the script cascades to them.
b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Script", "ActionScript")
.WithMany("Actions")
.HasForeignKey("ActionScriptId")
.OnDelete(DeleteBehavior.Cascade);

b.Navigation("ActionScript");
});

// The remaining blocks only name the inverse navigations of relationships already configured
// above. They add no columns, keys or constraints.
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

// Panel's collections are the inverse sides of the ParentPanel relationships declared on Device,
// Group, Ray and Tactic.
modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
{
b.Navigation("ChildrenDevices");

b.Navigation("Groups");

b.Navigation("Rays");

b.Navigation("Tactics");
});

modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PooDevice", b =>
{
b.Navigation("PooClients");
});
#pragma warning restore 612, 618
}
}
