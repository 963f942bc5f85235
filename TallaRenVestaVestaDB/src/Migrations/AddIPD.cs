/*
 * Adds five non-nullable integer columns to the Entries table: PreDust, PreSmokeDay,
 * PreSmokeNight, SmokeDay and SmokeNight. It also records the full entity model as it stands once
 * they exist. Up applies the schema change and Down drops exactly those five columns again.
 * BuildTargetModel issues no SQL; it only describes every entity, relationship and navigation of
 * the VestaDb model after Up has run. That description comes in three passes: each entity's
 * properties, keys, indexes and table, then the relationships between them, then the collection
 * and inverse navigations.
 */
using System;
using TallaRen.Vesta.Vesta.DB.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations;

/// <summary>
/// [DbContext] ties this migration to the VestaDb context, so it is only applied to that context's
/// database. [Migration] supplies the ID that Entity Framework Core records in its migrations
/// history table once Up succeeds. Migrations are ordered by comparing these IDs as strings, so the
/// leading digits place this one among the others.
/// </summary>
[DbContext(typeof(VestaDb))]
[Migration("20230213081916_AddIPD")]
public class AddIPD : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // nullable: false together with defaultValue: 0 is what lets a NOT NULL column be added to
        // a table that already holds rows. Every existing Entry reads back 0 instead of the
        // statement being rejected for lacking a value. New rows written through the context still
        // carry whatever int the Entry object holds.
        migrationBuilder.AddColumn<int>(
            name: "PreDust",
            table: "Entries",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);

        // Same shape as PreDust: one AddColumn call per column, each an INTEGER that is NOT NULL
        // with 0 for rows already present.
        migrationBuilder.AddColumn<int>(
            name: "PreSmokeDay",
            table: "Entries",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);

        // PreSmokeNight follows the same rule, so a table of, say, 40 existing entries ends up
        // with 40 zeros in this column straight after Up.
        migrationBuilder.AddColumn<int>(
            name: "PreSmokeNight",
            table: "Entries",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);

        // SmokeDay is added exactly like the three columns before it; none of the five depends on
        // another, so their order here only affects column order in the table.
        migrationBuilder.AddColumn<int>(
            name: "SmokeDay",
            table: "Entries",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);

        // SmokeNight is the last of the five; after this call the Entries table matches the Entry
        // block described in BuildTargetModel.
        migrationBuilder.AddColumn<int>(
            name: "SmokeNight",
            table: "Entries",
            type: "INTEGER",
            nullable: false,
            defaultValue: 0);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Down undoes Up by dropping the same five columns from Entries. Any values stored in them
        // are lost, and running Up again brings them back filled with 0, not with their earlier
        // contents.
        migrationBuilder.DropColumn(
            name: "PreDust",
            table: "Entries");

        // PreSmokeNight and the other drops can run in any order, because none of the five columns
        // is part of a key, index or foreign key in the model below; Entry's only index is on
        // DeviceId.
        migrationBuilder.DropColumn(
            name: "PreSmokeDay",
            table: "Entries");

        migrationBuilder.DropColumn(
            name: "PreSmokeNight",
            table: "Entries");

        // SmokeDay is dropped by name alone; the table name must match the one used in Up, or Down
        // would leave the added columns behind.
        migrationBuilder.DropColumn(
            name: "SmokeDay",
            table: "Entries");

        // After this last drop the Entries table is back to the column set it had before Up ran.
        migrationBuilder.DropColumn(
            name: "SmokeNight",
            table: "Entries");
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        // Records the Entity Framework Core version the model description is written for. It is
        // metadata only and creates or changes no table.
        modelBuilder.HasAnnotation("ProductVersion", "7.0.0");

        // AccessKeyKey is a join entity with no class of its own, only two int foreign key
        // columns. Its rows live in AccessKeyUseKeys and link AccessKey to Key many-to-many. Its
        // relationships to both ends are declared in the second pass further down.
        modelBuilder.Entity("AccessKeyKey", b =>
        {
            b.Property<int>("AccessKeysId")
                .HasColumnType("INTEGER");

            b.Property<int>("KeysId")
                .HasColumnType("INTEGER");

            // The composite key over both ids means a given AccessKey and Key pair can be linked
            // only once; inserting the same pair twice is rejected as a duplicate key.
            b.HasKey("AccessKeysId", "KeysId");

            // A composite key already serves lookups by its leading column, AccessKeysId, so only
            // the second column gets its own index. Every join table below repeats this split of
            // key plus index on the second id.
            b.HasIndex("KeysId");

            // (string)null passes no schema, so the table stays in the default schema. The table
            // name differs from the entity name, so raw SQL must use AccessKeyUseKeys.
            b.ToTable("AccessKeyUseKeys", (string)null);
        });

        // Links AccessKey to Keyboard many-to-many through AccessKeysKeyboards, keyed on the pair
        // of ids like the join above.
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

        // AccessKeyLogicalElement and AccessKeyLogicalElement1 both join AccessKey to
        // LogicalElement. They are kept apart only by their column prefixes, Devices and Zones,
        // and by their separate tables, so one pair of ids may appear in each independently.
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

        // The second AccessKey to LogicalElement link table; a row here does not imply a row in
        // AccessKeysDevicesToLogicalElement, or the other way round.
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

        // From here each entity's Id is ValueGeneratedOnAdd, so a new entity left with Id 0 gets
        // its key from the database on insert, and the tracked object receives it after
        // SaveChanges.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            // Action is a non-nullable int here, while Key.Action below is int?, so an AccessKey
            // row always holds a value for it.
            b.Property<int>("Action")
                .HasColumnType("INTEGER");

            // Code has no IsRequired, so the TEXT column accepts NULL.
            b.Property<string>("Code")
                .HasColumnType("TEXT");

            // Guid properties are stored as TEXT throughout this model. ElementGuid is
            // non-nullable, so the column is NOT NULL, but no entity in this model puts a unique
            // index on it.
            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.HasKey("Id");

            b.ToTable("AccessKeys");
        });

        // Description rows form a tree through the nullable ParentId that points back to
        // Description itself.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<string>("Abbreviation")
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            // bool properties are stored as INTEGER columns throughout this model.
            b.Property<bool>("IsDefaultDescription")
                .HasColumnType("INTEGER");

            b.Property<string>("Notation")
                .HasColumnType("TEXT");

            // A NULL ParentId marks a root Description. The Parent and Children relationship built
            // on this column, further down, cascades on delete, so removing a Description removes
            // its whole subtree.
            b.Property<int?>("ParentId")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("ParentId");

            b.ToTable("Descriptions");
        });

        // Device is the entity most others hang from; Entry, Exit, Keyboard and Panel each attach
        // to it one-to-one, and Groups, Rays, Tactics and LogicalElements many-to-one.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<bool>("Active")
                .HasColumnType("INTEGER");

            // Address is int? and sits beside a separate AddressString text column. The model ties
            // the two together in no way, so either may be set without the other.
            b.Property<int?>("Address")
                .HasColumnType("INTEGER");

            b.Property<string>("AddressString")
                .HasColumnType("TEXT");

            b.Property<int>("CountNoAddressDevice")
                .HasColumnType("INTEGER");

            // DescriptionId, ParentId, ParentPanelId and SettingId are all nullable, so a Device
            // can exist with none of those links set.
            b.Property<int?>("DescriptionId")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<string>("Floor")
                .HasColumnType("TEXT");

            b.Property<bool>("IsUniqTextForLoading")
                .HasColumnType("INTEGER");

            b.Property<string>("NameRoom")
                .HasColumnType("TEXT");

            b.Property<string>("Notation")
                .HasColumnType("TEXT");

            b.Property<string>("NumberRoom")
                .HasColumnType("TEXT");

            b.Property<int?>("ParentId")
                .HasColumnType("INTEGER");

            // ParentPanelId is a second self-reference to Device, separate from ParentId. The
            // relationships below show that both point at Device rows and both cascade.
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

            // Type is stored as a plain integer with no check constraint, so any int value is
            // accepted by the table.
            b.Property<int>("Type")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            // Each of the four optional foreign key columns gets a non-unique index, so many
            // devices may share one description, parent, panel or setting.
            b.HasIndex("DescriptionId");

            b.HasIndex("ParentId");

            b.HasIndex("ParentPanelId");

            b.HasIndex("SettingId");

            b.ToTable("Devices");
        });

        // Entry belongs one-to-one to a Device through DeviceId. Its properties appear in
        // alphabetical order, and the five columns from Up sit among them.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            // Delay values such as AlarmDelay and FailureDelay are bare ints; the model records no
            // unit or range for them.
            b.Property<int>("AlarmDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("AlarmOffDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("DeviceId")
                .HasColumnType("INTEGER");

            b.Property<int>("EAlarm")
                .HasColumnType("INTEGER");

            b.Property<int>("EBreak")
                .HasColumnType("INTEGER");

            b.Property<int>("EShort")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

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

            b.Property<int>("FireDetectorType")
                .HasColumnType("INTEGER");

            b.Property<bool>("InvertAlarm")
                .HasColumnType("INTEGER");

            b.Property<bool>("IsHeating")
                .HasColumnType("INTEGER");

            b.Property<int>("NoAnswerDelay")
                .HasColumnType("INTEGER");

            b.Property<bool>("NoBadIfZoneAlarm")
                .HasColumnType("INTEGER");

            b.Property<bool>("NoBadToZone")
                .HasColumnType("INTEGER");

            b.Property<int>("PerformanceMode")
                .HasColumnType("INTEGER");

            // PreDust through SmokeNight are the columns Up adds. They are plain int properties
            // here with no default configured, so the 0 default exists only in the database column
            // definition and not in the model.
            b.Property<int>("PreDust")
                .HasColumnType("INTEGER");

            b.Property<int>("PreSmokeDay")
                .HasColumnType("INTEGER");

            b.Property<int>("PreSmokeNight")
                .HasColumnType("INTEGER");

            b.Property<int>("RiseFire")
                .HasColumnType("INTEGER");

            b.Property<int>("SmokeDay")
                .HasColumnType("INTEGER");

            b.Property<int>("SmokeNight")
                .HasColumnType("INTEGER");

            b.Property<int>("TermFire")
                .HasColumnType("INTEGER");

            b.Property<int>("ThresholdLevel")
                .HasColumnType("INTEGER");

            b.Property<int>("TypeEntry")
                .HasColumnType("INTEGER");

            b.Property<int>("TypeSignal")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            // The unique index on DeviceId allows at most one Entry per Device. The one-to-one
            // relationship declared further down depends on this index.
            b.HasIndex("DeviceId")
                .IsUnique();

            b.ToTable("Entries");
        });

        // Exit mirrors Entry's attachment: one Exit per Device through a unique DeviceId index and
        // a required, cascading relationship further down.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            // Active and Passive are ints on Exit, unlike the bool Active on Device.
            b.Property<int>("Active")
                .HasColumnType("INTEGER");

            b.Property<int>("ActiveTime")
                .HasColumnType("INTEGER");

            b.Property<bool>("AutoOffIfBad")
                .HasColumnType("INTEGER");

            b.Property<int>("DeviceId")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int>("FailureDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("FailureOffDelay")
                .HasColumnType("INTEGER");

            b.Property<int>("LightMode")
                .HasColumnType("INTEGER");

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

            b.Property<int>("NoAnswerDelay")
                .HasColumnType("INTEGER");

            b.Property<bool>("NoBadToZone")
                .HasColumnType("INTEGER");

            // NoFailureIfOff, NoFailureIfOn and NoFailureIfZoneAlarm are bool?, so each column can
            // hold NULL as a third state besides 0 and 1.
            b.Property<bool?>("NoFailureIfOff")
                .HasColumnType("INTEGER");

            b.Property<bool?>("NoFailureIfOn")
                .HasColumnType("INTEGER");

            b.Property<bool?>("NoFailureIfZoneAlarm")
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

            b.Property<int>("Tonality")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("DeviceId")
                .IsUnique();

            b.ToTable("Exits");
        });

        // GeneralSetting holds no foreign key of its own. Devices refer to it through their
        // SettingId, and its Devices collection is named in the closing blocks.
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

            // The model sets no constraint between MinFloor and MaxFloor, so a row with MinFloor
            // above MaxFloor is accepted by the table.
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

        // Group hangs from a Device through the optional ParentPanelId. It also appears on both
        // sides of the AdditionalGroups and ReservGroups link tables declared below.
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

            b.Property<int>("GroupType")
                .HasColumnType("INTEGER");

            b.Property<int>("InitOn")
                .HasColumnType("INTEGER");

            b.Property<bool>("IsGeneralGroup")
                .HasColumnType("INTEGER");

            b.Property<string>("Name")
                .HasColumnType("TEXT");

            // Despite its name, ParentPanelId references a Device row, as the relationship further
            // down shows; a NULL value leaves the Group without a parent.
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

        // Key belongs to exactly one Keyboard through the required KeyboardId. It can also be
        // linked to access keys and logical elements through the join tables.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Access")
                .HasColumnType("INTEGER");

            // Action is nullable here, unlike on AccessKey, so a Key row may store no action at
            // all.
            b.Property<int?>("Action")
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<string>("Description")
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            // double properties such as FontSize map to REAL columns.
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

        // Keyboard is attached one-to-one to a Device and owns Keys, Leds, PublicLeds and Sections
        // through their required KeyboardId.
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

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<double>("FontSize")
                .HasColumnType("REAL");

            b.Property<string>("OldConfig")
                .HasColumnType("TEXT");

            b.Property<int>("Orientation")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            // The unique DeviceId index limits each Device to one Keyboard, matching the WithOne
            // relationship declared further down.
            b.HasIndex("DeviceId")
                .IsUnique();

            b.ToTable("Keyboards");
        });

        // Led rows belong to one Keyboard and can be linked to LogicalElements through the two Led
        // join tables.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<string>("Description")
                .HasColumnType("TEXT");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<double>("FontSize")
                .HasColumnType("REAL");

            b.Property<int>("KeyboardId")
                .HasColumnType("INTEGER");

            // Mode is int?, so a Led may have no mode stored.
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

        // LogicalElement has four optional links: to a Device, to a Group, to a parent
        // LogicalElement and to a Ray. Only the Group and Ray links are one-to-one.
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

            // The unique index on GroupId lets at most one LogicalElement point at a given Group.
            // NULLs do not collide in this index, so any number of LogicalElements may have no
            // Group.
            b.HasIndex("GroupId")
                .IsUnique();

            b.HasIndex("ParentId");

            // RayId is unique in the same way, so a Ray has at most one LogicalElement while many
            // LogicalElements may have none.
            b.HasIndex("RayId")
                .IsUnique();

            b.ToTable("LogicalElements");
        });

        // Panel is the third entity kept one-to-one with Device through a unique DeviceId. It is
        // separate from the DevicePanel many-to-many declared below.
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

            // DataVersion is a DateTime stored in a TEXT column; it is non-nullable, so every
            // Panel row holds a value.
            b.Property<DateTime>("DataVersion")
                .HasColumnType("TEXT");

            b.Property<int>("DeviceId")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int>("KeepAttentionMsg")
                .HasColumnType("INTEGER");

            b.Property<int>("KeepBadMsg")
                .HasColumnType("INTEGER");

            b.Property<string>("OldConfig")
                .HasColumnType("TEXT");

            b.Property<string>("Password2")
                .HasColumnType("TEXT");

            b.Property<string>("Password3")
                .HasColumnType("TEXT");

            b.HasKey("Id");

            b.HasIndex("DeviceId")
                .IsUnique();

            b.ToTable("Panels");
        });

        // PublicLed belongs to one Keyboard and can be linked to LogicalElements through
        // LogicalElementPublicLed.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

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

        // Ray hangs from a Device through the optional ParentPanelId and may have one
        // LogicalElement pointing at it through LogicalElement.RayId.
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

        // Section requires a Keyboard, but its ZoneId is optional and points at a Group, as the
        // relationship further down shows.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<int>("KeyboardId")
                .HasColumnType("INTEGER");

            b.Property<bool>("LeakageSound")
                .HasColumnType("INTEGER");

            b.Property<int?>("ZoneId")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("KeyboardId");

            b.HasIndex("ZoneId");

            b.ToTable("Sections");
        });

        // Tactic hangs from a Device through the optional ParentPanelId and collects
        // TacticElements.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
        {
            b.Property<int>("Id")
                .ValueGeneratedOnAdd()
                .HasColumnType("INTEGER");

            b.Property<int>("Address")
                .HasColumnType("INTEGER");

            b.Property<Guid>("ElementGuid")
                .HasColumnType("TEXT");

            b.Property<string>("Name")
                .HasColumnType("TEXT");

            b.Property<int?>("ParentPanelId")
                .HasColumnType("INTEGER");

            b.Property<int>("Type")
                .HasColumnType("INTEGER");

            b.HasKey("Id");

            b.HasIndex("ParentPanelId");

            b.ToTable("Tactics");
        });

        // TacticElement has two optional foreign keys, so a row can exist linked to a
        // LogicalElement, a Tactic, both or neither.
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

        // DevicePanel links Device to Panel many-to-many in the ShowMsg table. This is independent
        // of the one-to-one Panel-to-Device link above.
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

        // DeviceRay links Device to Ray through ExitsDevices, with ExitsDevicesId holding the
        // Device id and ExitsRaysId the Ray id.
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

        // Three join entities, DeviceSection, DeviceSection1 and DeviceSection2, each link Device
        // to Section in their own table: LeakageDevice, DoorDevice and DoneOkDevice. A
        // Device–Section pair can appear in any of them independently.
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

        // GroupGroup links Group to Group in AdditionalGroups. Both columns reference Group, so
        // which side a Group sits on is carried only by the column it appears in.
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

        // GroupGroup1 is a second Group-to-Group link held in ReservGroups, with
        // ParentReservGroupsId leading the key.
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

        // In KeyDevicesToLogicalElement, DeviceLogicalElementsId holds a LogicalElement id and
        // KeysDevicesId holds a Key id, as the relationships further down show. Neither column
        // references Device.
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

        // KeyLogicalElement1 is the second Key-to-LogicalElement link table, named
        // ZonesToLogicalElement.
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

        // LedLogicalElement and LedLogicalElement1 form the same pair of link tables for Led that
        // the two tables above form for Key.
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

        // In LogicalElementPublicLed, DevicesId holds a LogicalElement id, not a Device id. This
        // is the only join table mapped with the table name alone.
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

        // In FireZone, FireSectionsId references Section and FireZonesId references Ray, so the
        // Zones name here points at Ray rows.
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

        // The second pass declares relationships. Each join entity gets two required, cascading
        // foreign keys, so deleting an AccessKey or a Key deletes their link rows but never the
        // entity at the other end.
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

        // The Description self-reference cascades. Deleting a root with two children and one
        // grandchild removes all four rows, while Devices pointing at any of them only lose their
        // DescriptionId (see the Device block).
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
        {
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                .WithMany("Children")
                .HasForeignKey("ParentId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("Parent");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
        {
            // SetNull means deleting a Description keeps its Devices and clears their
            // DescriptionId instead of removing them.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                .WithMany("Devices")
                .HasForeignKey("DescriptionId")
                .OnDelete(DeleteBehavior.SetNull);

            // Parent and ParentPanel both cascade, so deleting a Device removes every Device that
            // names it in either column, and then their dependents in turn.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                .WithMany("Children")
                .HasForeignKey("ParentId")
                .OnDelete(DeleteBehavior.Cascade);

            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                .WithMany("ChildrenDevices")
                .HasForeignKey("ParentPanelId")
                .OnDelete(DeleteBehavior.Cascade);

            // No OnDelete is given for this optional relationship, so EF Core's default applies.
            // SettingId is set to null only on Devices the context is tracking, and the database
            // foreign key carries no delete action of its own.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                .WithMany("Devices")
                .HasForeignKey("SettingId");

            // These Navigation calls name the reference properties on Device that the
            // relationships above fill; the collection ends come in the closing blocks.
            b.Navigation("Description");

            b.Navigation("Parent");

            b.Navigation("ParentPanel");

            b.Navigation("Setting");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
        {
            // HasForeignKey names Entry as the dependent side, so DeviceId lives on Entry.
            // Required and Cascade mean an Entry cannot exist without its Device and is deleted
            // with it.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                .WithOne("Entry")
                .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Device");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
        {
            // Exit uses the same dependent-side rule as Entry, so deleting a Device also deletes
            // its Exit row.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                .WithOne("Exit")
                .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Device");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
        {
            // Groups cascade from their ParentPanel Device, and a deleted Group in turn removes
            // its LogicalElement and its GroupGroup link rows through the relationships further
            // down.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                .WithMany("Groups")
                .HasForeignKey("ParentPanelId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("ParentPanel");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
        {
            // Key requires its Keyboard and cascades from it, so removing a Keyboard removes every
            // Key on it and, through the join tables, their access-key and logical-element links.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                .WithMany("Keys")
                .HasForeignKey("KeyboardId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Keyboard");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
        {
            // A chain of cascades follows from here. Deleting one Device removes its Keyboard,
            // which removes, say, its 3 Keys, 2 Leds, PublicLeds and Sections, along with every
            // link row that references them.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                .WithOne("Keyboard")
                .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Device");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
        {
            // Led follows the same required, cascading pattern as Key under Keyboard.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                .WithMany("Leds")
                .HasForeignKey("KeyboardId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Keyboard");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
        {
            // LogicalElement cascades from Device, but DeviceId is optional, so LogicalElements
            // without a Device are untouched by any Device deletion.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                .WithMany("LogicalElements")
                .HasForeignKey("DeviceId")
                .OnDelete(DeleteBehavior.Cascade);

            // This one-to-one is optional and cascades. Deleting a Group deletes its
            // LogicalElement, which removes that element's children, its TacticElements and its
            // rows in the Key, Led, AccessKey and PublicLed link tables.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                .WithOne("LogicalElement")
                .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                .OnDelete(DeleteBehavior.Cascade);

            // LogicalElements also form a tree through ParentId with cascade, so a deleted element
            // takes its whole subtree with it.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                .WithMany("Children")
                .HasForeignKey("ParentId")
                .OnDelete(DeleteBehavior.Cascade);

            // Ray to LogicalElement is the same optional, cascading one-to-one as Group; the
            // unique RayId index above keeps it one-to-one.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                .WithOne("LogicalElement")
                .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("Device");

            b.Navigation("Group");

            b.Navigation("Parent");

            b.Navigation("Ray");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Panel", b =>
        {
            // Panel completes the four one-to-one dependents of Device; like Entry, Exit and
            // Keyboard it is deleted with its Device.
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
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            b.Navigation("Keyboard");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
        {
            // Rays cascade from their ParentPanel Device, so deleting that Device removes its Rays
            // and, through them, their LogicalElement and their FireZone and ExitsDevices rows.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                .WithMany("Rays")
                .HasForeignKey("ParentPanelId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("ParentPanel");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
        {
            // Sections are removed with their Keyboard because KeyboardId is required and
            // cascades.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                .WithMany("Sections")
                .HasForeignKey("KeyboardId")
                .OnDelete(DeleteBehavior.Cascade)
                .IsRequired();

            // Zone uses SetNull, so deleting a Group keeps its Sections and clears their ZoneId.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                .WithMany("Sections")
                .HasForeignKey("ZoneId")
                .OnDelete(DeleteBehavior.SetNull);

            b.Navigation("Keyboard");

            b.Navigation("Zone");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
        {
            // Tactics cascade from their ParentPanel Device; deleting a Tactic then removes its
            // TacticElements through the relationship below.
            b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                .WithMany("Tactics")
                .HasForeignKey("ParentPanelId")
                .OnDelete(DeleteBehavior.Cascade);

            b.Navigation("ParentPanel");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
        {
            // Both TacticElement links are optional yet cascading, so the row is deleted when
            // either its LogicalElement or its Tactic is deleted.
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

        // ShowMsg rows need both ends and are removed when either the Device or the Panel is
        // deleted.
        modelBuilder.Entity("DevicePanel", b =>
        {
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

        // Both foreign keys point at Group and both cascade, so deleting a Group removes every
        // AdditionalGroups row where it appears on either side.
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

        // ReservGroups rows are cleared in the same way whichever side the deleted Group was on.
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

        // These keys confirm which column references which entity: DeviceLogicalElementsId goes to
        // LogicalElement and KeysDevicesId to Key.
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

        // DevicesId is declared here as the foreign key to LogicalElement and PublicLedsId as the
        // one to PublicLed.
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

        // FireSectionsId references Section and FireZonesId references Ray; both links are
        // required and cascading.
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

        // The closing blocks name the collection and inverse navigations for the relationships
        // above, so each relationship can be walked from both ends. They add no columns, keys or
        // constraints.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
        {
            b.Navigation("Children");

            b.Navigation("Devices");
        });

        // Device exposes ten navigations. Entry, Exit, Keyboard and Panel are single references
        // because of the one-to-one relationships; the rest are collections.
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

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
        {
            b.Navigation("Devices");
        });

        // On Group, LogicalElement is a single reference matching the unique GroupId index, while
        // Sections is a collection filled through ZoneId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
        {
            b.Navigation("LogicalElement");

            b.Navigation("Sections");
        });

        // Keyboard's four collections are the dependents that are deleted with it.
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

        // Ray exposes a single LogicalElement because RayId is unique on LogicalElement.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
        {
            b.Navigation("LogicalElement");
        });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
        {
            b.Navigation("TacticElements");
        });
    }
}
