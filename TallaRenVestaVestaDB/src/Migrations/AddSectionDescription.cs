/*
 * Adds three columns to the Sections table and carries a full code snapshot of the Entity
 * Framework Core model as it stands once those columns exist. Up adds a nullable text Description
 * and two non-null columns, FontSize and Orientation, whose default values fill the rows already
 * in the table. Down drops the same three columns and loses whatever they held. BuildTargetModel
 * rebuilds the whole model from strings in three passes: first each entity's columns, keys,
 * indexes and table names, then the relationships with their delete rules, and last the inverse
 * navigations on the principal side. The column types TEXT, REAL and INTEGER are the storage types
 * the SQLite provider uses for strings, Guids, dates, doubles, ints and bools.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <summary>
    /// The DbContext attribute ties this migration to the context type named in it, so the
    /// migration tooling lists it only for that context. The Migration attribute supplies the id
    /// that EF Core writes into the migrations history table once Up has run. EF Core also sorts
    /// pending migrations by that id to decide the order in which they are applied.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20230526064704_AddSectionDescription")]
    public class AddSectionDescription : Migration
    {
        /// <summary>
        /// Runs when the database is moved forward past this migration. The three AddColumn calls
        /// touch only the Sections table. They add no key, index or foreign key, so every other
        /// table and every existing relationship stays as it was.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Description is nullable and has no default. Every row already in Sections therefore
            // reads NULL in this column after Up. The Section entity in the target model maps it
            // as a plain string, which matches this nullable TEXT column.
            migrationBuilder.AddColumn<string>(
                name: "Description",
                table: "Sections",
                type: "TEXT",
                nullable: true);

            // A non-null column needs a value for rows that already exist, and defaultValue
            // provides it: a section stored before this migration reads FontSize 10.0 afterwards.
            // The target model below declares no default for Section.FontSize. Rows that EF Core
            // inserts later therefore carry whatever double the entity holds. The 10.0 only fills
            // rows present when Up runs and SQL inserts that leave the column out.
            migrationBuilder.AddColumn<double>(
                name: "FontSize",
                table: "Sections",
                type: "REAL",
                nullable: false,
                defaultValue: 10.0);

            // Follows the same pattern as FontSize: each existing section gets Orientation 0. The
            // column stores a plain integer, and the snapshot maps Section.Orientation as int.
            // Nothing in this file fixes what 0 or any other value stands for.
            migrationBuilder.AddColumn<int>(
                name: "Orientation",
                table: "Sections",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Reverses Up by removing the three columns it added. Any description text, font size or
        /// orientation stored on sections since then is discarded. Running Up again does not bring
        /// it back: it refills FontSize with 10.0 and Orientation with 0, and leaves Description
        /// NULL.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // No index, key or foreign key in the target model uses any of these three columns.
            // The drops are therefore independent of one another, and their order does not matter.
            migrationBuilder.DropColumn(
                name: "Description",
                table: "Sections");

            migrationBuilder.DropColumn(
                name: "FontSize",
                table: "Sections");

            migrationBuilder.DropColumn(
                name: "Orientation",
                table: "Sections");
        }

        /// <summary>
        /// Builds the full model EF Core expects once Up has run, and the migration exposes it
        /// through its TargetModel. Each entity, property and relationship is named by a string
        /// here. Later edits to the entity classes therefore leave this model unchanged. Calling
        /// Entity again with the same name adds to the same entity type rather than creating a new
        /// one, so the three passes below all configure the same set of types.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "7.0.0");

            // A join entity with no class of its own, named only by a string, linking AccessKey
            // and Key many-to-many. Its two int columns together form the primary key, so each
            // pair is stored at most once. For example, inserting access key 3 with key 7 a second
            // time fails on that key.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AccessKeysId", "KeysId");

                    // The composite primary key's index already begins with AccessKeysId, so it
                    // serves lookups by that column. KeysId is only the second column of that
                    // index, so lookups and cascade deletes by key need this separate index. Every
                    // join entity below repeats this pattern: composite key on the pair, extra
                    // index on the second column.
                    b.HasIndex("KeysId");

                    // The (string)null cast selects the ToTable overload that takes a schema
                    // argument and passes no schema. The table therefore lives in the database's
                    // default schema under the given name. The join table name here is set
                    // explicitly and differs from the join entity's name.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Links AccessKey to Keyboard many-to-many, built like the join above. Both columns
            // are required ints, and the pair is unique. The KeyboardsId index supports finding
            // all access keys of one keyboard and cascading a keyboard delete.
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

            // AccessKeyLogicalElement and AccessKeyLogicalElement1 are two separate links between
            // the same two types; the numeric suffix only keeps the two string names apart. Each
            // link has its own table and column names. An access key linked to logical element 12
            // in this table is therefore not linked to it in the other one.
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

            // The second AccessKey–LogicalElement link, with Zones-named columns and its own
            // table. A given pair may appear here, in the previous table, in both or in neither.
            // The database ties the two tables together in no way.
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

            // This link targets Panel, not Device. Panel is a separate table tied one-to-one to
            // Device, so PanelsId holds ids from Panels, a different range of keys from Devices
            // ids.
            modelBuilder.Entity("AccessKeyPanel", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PanelsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AccessKeysId", "PanelsId");

                    b.HasIndex("PanelsId");

                    b.ToTable("AccessKeysPanels", (string)null);
                });

            // AccessKey is a regular entity class. Id is the INTEGER primary key generated on
            // insert: EF Core lets the database assign it when the entity's Id still holds its
            // default of 0, and reads the new value back after saving.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    // Code is a nullable TEXT column with no length limit and no index. Two access
                    // keys may therefore hold the same code.
                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    // Guid properties are stored as TEXT. ElementGuid appears on every regular
                    // entity in this model, but no index or unique constraint covers it anywhere.
                    // The database does not stop two rows in a table from sharing one value.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Description rows form a tree through the nullable ParentId, and a row whose ParentId
            // is NULL is a root. The relationship itself is configured in the second pass, where
            // deleting a parent cascades to its children.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // The SQLite provider stores bool properties as INTEGER 0 or 1. The same holds
                    // for every bool in the entities that follow.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Indexing ParentId lets reading a node's children, and cascading a delete
                    // down to them, find those rows without scanning the whole Descriptions table.
                    b.HasIndex("ParentId");

                    b.ToTable("Descriptions");
                });

            // Device has four nullable foreign keys: DescriptionId, ParentId, ParentPanelId and
            // SettingId, each with its own index further down. ParentId and ParentPanelId both
            // point back into Devices, so a device can sit under one parent device and one panel
            // device independently.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is a nullable int and AddressString a separate nullable text column.
                    // The model ties the two no further, so either can be set without the other.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    // CountNoAddressDevice is a non-null int. Inserts must supply a value because
                    // the model gives it no default.
                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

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

                    // Type is stored as a plain int with no check constraint. The database accepts
                    // any integer value here.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // There is one index per foreign key column on Device. Each relationship
                    // configured below, including the cascades from a parent device or panel, can
                    // then find its dependent rows through an index.
                    b.HasIndex("DescriptionId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");
                });

            // Entry rows hang off a Device. DeviceId is a required int with a unique index, which
            // makes Entry the dependent side of a one-to-one with Device, as the second pass
            // confirms.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Every int and bool in Entry is non-null and has no default in the model. An
                    // insert must therefore supply each value, and the database enforces no range
                    // on any of them.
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

                    b.Property<int>("NoBadNet")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("NoBadToZone")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PerformanceMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PreDust")
                        .HasColumnType("INTEGER");

                    b.Property<int>("RiseFire")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SmokeDay")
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

                    // The unique index on DeviceId enforces the one-to-one in the database itself.
                    // For example, a second Entry for device 5 is refused there, even if it
                    // bypasses EF Core.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Entries");
                });

            // Exit mirrors Entry's shape: a required, uniquely indexed DeviceId makes it a
            // one-to-one dependent of Device.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Active and Passive are stored as ints rather than bools. Unlike the NetCheck
                    // flags below, they are not limited to 0 and 1.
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

                    // Each NetCheck flag is a non-null bool, stored as INTEGER 0 or 1 with no
                    // default. Every Exit insert must carry all eight of them.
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

                    // NoFailureIfOff, NoFailureIfOn and NoFailureIfZoneAlarm are bool? and so map
                    // to nullable INTEGER columns. Each can hold NULL as well as 0 or 1, while
                    // every other flag in Exit must hold 0 or 1.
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

                    // Unique like Entry's index: at most one Exit row can reference any one
                    // device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Exits");
                });

            // GeneralSetting holds no foreign key of its own. Devices point at it through their
            // nullable SettingId, so a single settings row can serve many devices.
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

                    // MaxFloor and MinFloor are plain non-null ints. No constraint links them to
                    // each other or to IsBasement and IsZeroFloor.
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

            // Group hangs off a Device through the nullable ParentPanelId. It also sits on either
            // side of two self-referencing many-to-many joins configured later: one with
            // Additional-named columns and one with Reserv-named columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // As on Device, Address is a nullable int and AddressString a separate
                    // nullable text column.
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

                    b.Property<bool>("IgnoreReset")
                        .HasColumnType("INTEGER");

                    b.Property<int>("InitOn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsGeneralGroup")
                        .HasColumnType("INTEGER");

                    // Name is nullable TEXT without a unique index, so groups under one panel may
                    // share a name.
                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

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

            // Key already carries Description, FontSize and Orientation with the same CLR types
            // and column types that Up now adds to Sections.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Action is int? and so a nullable column. Access and Address just above are
                    // non-null.
                    b.Property<int?>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // KeyboardId is a required int, so every key belongs to exactly one keyboard.
                    // The second pass makes deleting that keyboard remove its keys.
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

            // Keyboard is one-to-one with Device through the uniquely indexed DeviceId. Keys,
            // Leds, PublicLeds and Sections each point back at it through their own KeyboardId.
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

                    // OldConfig is nullable TEXT. The model places no length or format limit on
                    // it.
                    b.Property<string>("OldConfig")
                        .HasColumnType("TEXT");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Led belongs to one keyboard through the required KeyboardId. Its Description,
            // FontSize and Orientation columns match those on Key and on Section.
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

                    // Mode is int? and so may be NULL, while Orientation and Sound below are
                    // non-null.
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

            // LogicalElement has four nullable links: to a Device, to a Group, to a parent
            // LogicalElement and to a Ray. The indexes below make the Group and Ray links
            // one-to-one, while DeviceId and ParentId allow many elements per target.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // GroupDevice is a non-null int, separate from the nullable GroupId foreign
                    // key. Nothing in the model relates the two.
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

                    // This index is unique over a nullable column. SQLite treats NULLs as distinct
                    // in a unique index, so any number of logical elements may have no group, but
                    // a second element with GroupId 4 is refused.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    b.HasIndex("ParentId");

                    // The same rule applies to RayId: each ray can own at most one logical
                    // element, and elements with no ray are unlimited.
                    b.HasIndex("RayId")
                        .IsUnique();

                    b.ToTable("LogicalElements");
                });

            // Modbus is another one-to-one dependent of Device, held by a required, uniquely
            // indexed DeviceId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Modbus", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // BaudRate and Parity are stored as plain ints with no check constraint. Any
                    // integer is accepted.
                    b.Property<int>("BaudRate")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<int>("Parity")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Modbuses");
                });

            // Panel is a one-to-one dependent of Device through a unique DeviceId. Access keys and
            // ShowMsg devices reference Panels ids, while groups, rays and tactics reference
            // Devices ids under the name ParentPanel.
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

                    // The SQLite provider stores DateTime as TEXT. DataVersion is non-null, so
                    // each panel row carries a value.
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

            // PublicLed belongs to a keyboard through the required KeyboardId. Its many-to-many
            // with LogicalElement is stored in LogicalElementPublicLed.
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

            // Ray hangs off a Device through the nullable ParentPanelId. At most one
            // LogicalElement can point back at it, because of the unique index on
            // LogicalElement.RayId.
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

                    // Reask and ReaskTime are separate non-null ints. No constraint in the model
                    // ties them to each other.
                    b.Property<int>("Reask")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ReaskTime")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Rays");
                });

            // The Section entity as Up leaves it. Description, FontSize and Orientation match the
            // three added columns in CLR type, column type and nullability. If they differ, EF
            // Core reports pending model changes the next time a migration is added.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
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

                    // KeyboardId is a required foreign key. Deleting the keyboard removes its
                    // sections, and those sections' rows in the Door, DoneOk, Leakage and FireZone
                    // link tables go with them.
                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LeakageSound")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    // ZoneId is nullable and, as the second pass shows, references Group rather
                    // than a zone table. Deleting that group sets it back to NULL instead of
                    // deleting the section.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // Tactic hangs off a Device through the nullable ParentPanelId. Its TacticElements
            // point back at it through TacticId.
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

            // Both foreign keys on TacticElement are nullable. An element may therefore refer to a
            // tactic, a logical element, both, or neither.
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

            // Links Device to Panel. ShowMsgDevicesId holds a Devices id and ShowMsgPanelsId a
            // Panels id; these are separate key ranges, even for a panel and the device it belongs
            // to.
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

            // The ExitsDevices table links Devices and Rays. The Ray side has its own index for
            // lookups and cascades by ray.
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

            // DeviceSection, DeviceSection1 and DeviceSection2 are three independent many-to-many
            // links between Device and Section, stored in the LeakageDevice, DoorDevice and
            // DoneOkDevice tables. A device can be linked to a section in any combination of them.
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

            // The DoorDevice link: the same shape as LeakageDevice, with its own table and
            // Door-named columns.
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

            // The DoneOkDevice link, the third Device–Section table, again independent of the
            // other two.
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

            // A self many-to-many: both columns hold Groups ids. The composite key admits a pair
            // once per direction. For example, (2, 5) and (5, 2) are different rows and both may
            // exist.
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

            // The second self-link between groups, for reserve groups. Here the parent column
            // leads the key, so only ReservGroupsId needs its own index.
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

            // Links Key to LogicalElement. The LogicalElement column comes first in the key, so
            // the extra index goes on the Key column instead.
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

            // A second Key–LogicalElement link, stored in ZonesToLogicalElement. It is independent
            // of KeyDevicesToLogicalElement above.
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

            // Links Led to LogicalElement, built like the Key link: the LogicalElement column
            // leads the key and the Led column gets its own index.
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

            // A second Led–LogicalElement link, with Zones-named columns and its own table.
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

            // Links LogicalElement to Modbus. A Modbus row can serve many logical elements, and
            // the reverse also holds.
            modelBuilder.Entity("LogicalElementModbus", b =>
                {
                    b.Property<int>("LogicalElementsId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ModbusesId")
                        .HasColumnType("INTEGER");

                    b.HasKey("LogicalElementsId", "ModbusesId");

                    b.HasIndex("ModbusesId");

                    b.ToTable("LinkModbuses", (string)null);
                });

            // Here ToTable passes only the name, which equals the join entity's name, without the
            // null schema argument the other joins use. DevicesId references LogicalElements, not
            // Devices, as the relationship in the second pass shows.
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

            // FireSectionsId references Sections and FireZonesId references Rays, as the
            // relationship in the second pass confirms. The table is named FireZone.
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

            // The second pass: relationships. For each join entity both ends are required and
            // cascading, and the null second argument gives the join no navigation of its own.
            // Deleting an AccessKey or a Key therefore removes its link rows but never the row at
            // the other end.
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

                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Panel", null)
                        .WithMany()
                        .HasForeignKey("PanelsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Description's self-reference cascades. Deleting a description deletes its children,
            // then theirs, so removing a root removes its whole subtree. Children is the
            // parent-side collection, declared in the third pass.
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
                    // SetNull: deleting a Description keeps its devices and clears their
                    // DescriptionId. The descriptions removed by the cascade in the previous block
                    // clear their devices' DescriptionId the same way.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Both self-references on Device cascade. Deleting a device removes the
                    // devices under it through Parent and, separately, those under it through
                    // ParentPanel, and each removed device then cascades in turn.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given, so EF Core's default for an optional relationship
                    // applies. Only devices EF Core is tracking have SettingId set to NULL when
                    // their GeneralSetting is deleted, and the database itself neither clears nor
                    // deletes the other referencing rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    b.Navigation("Description");

                    b.Navigation("Parent");

                    b.Navigation("ParentPanel");

                    b.Navigation("Setting");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    // HasForeignKey names the dependent type because, in a one-to-one, either side
                    // could hold the key; here Entry holds DeviceId. The link is required and
                    // cascades, so deleting device 5 deletes its Entry row.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Entry")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    // Exit is tied to Device exactly like Entry: one-to-one, required, and deleted
                    // along with its device.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Exit")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    // Group is optional to Device but cascades. Deleting a panel device deletes
                    // its groups, and with them the groups' link rows, their LogicalElement, and
                    // the ZoneId of their sections, which is set to NULL.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    // Key requires a keyboard and cascades, so deleting a keyboard removes its
                    // keys and their rows in the access-key and logical-element link tables.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    // Keyboard is a required one-to-one dependent of Device. Deleting a device
                    // cascades to its keyboard, and from there to that keyboard's keys, LEDs,
                    // public LEDs and sections.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Keyboard")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    // Each Led requires a keyboard and is removed with it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Leds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    // DeviceId is optional, but when it is set, deleting that device deletes the
                    // logical element. That delete in turn removes its children, its tactic
                    // elements and its link rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The Group link is one-to-one through the unique GroupId, and it cascades:
                    // deleting a group deletes the logical element bound to it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A self-reference on LogicalElement with cascade: removing an element removes
                    // its whole subtree of children.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The Ray link is one-to-one through the unique RayId, and it cascades the
                    // same way as the Group link.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Device");

                    b.Navigation("Group");

                    b.Navigation("Parent");

                    b.Navigation("Ray");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Modbus", b =>
                {
                    // Modbus is a required one-to-one dependent of Device and is removed with its
                    // device.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Modbus")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Modbus", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Panel", b =>
                {
                    // Panel is a required one-to-one dependent of Device. Deleting the device
                    // removes the panel and, by cascade, its AccessKeyPanel and ShowMsg rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Panel")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Panel", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    // Each PublicLed requires a keyboard and cascades, so its rows in
                    // LogicalElementPublicLed go with it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    // Rays hang off a panel device and cascade, so deleting that device also
                    // deletes the rays and their ExitsDevices and FireZone rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    // Each Section requires a keyboard and cascades from it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // SetNull: deleting a Group clears ZoneId on its sections but keeps them. The
                    // same delete removes the group's LogicalElement by cascade.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    // Tactics hang off a panel device and cascade with it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
                {
                    // Both links cascade. Deleting either a LogicalElement or a Tactic removes
                    // every tactic element pointing at it.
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

            // Both ends of ShowMsg are required and cascading. Deleting a device or a panel
            // removes only the matching link rows.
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

            // Deleting a device or a ray removes only their ExitsDevices rows, never the row at
            // the other end.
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

            // Deleting a device or a section removes only their LeakageDevice rows.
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

            // Deleting a device or a section removes only their DoorDevice rows.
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

            // Deleting a device or a section removes only their DoneOkDevice rows.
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

            // Both foreign keys point at Groups and both cascade. Deleting group 5 removes every
            // AdditionalGroups row that has 5 on either side.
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

            // The same rule holds for ReservGroups: a deleted group's rows are removed whichever
            // column holds it.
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

            // Deleting a logical element or a key removes only their KeyDevicesToLogicalElement
            // rows.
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

            // Deleting a key or a logical element removes only their ZonesToLogicalElement rows.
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

            // Deleting a logical element or an LED removes only their LedDevicesToLogicalElement
            // rows.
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

            // Deleting an LED or a logical element removes only their LedZonesToLogicalElement
            // rows.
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

            // Deleting a logical element or a Modbus row removes only their LinkModbuses rows.
            modelBuilder.Entity("LogicalElementModbus", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("LogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Modbus", null)
                        .WithMany()
                        .HasForeignKey("ModbusesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    // DevicesId is the foreign key to LogicalElements, so its name does not match
                    // the table it references.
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

            // FireSectionsId cascades from Sections and FireZonesId from Rays.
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

            // The third pass: the principal-side navigations named by WithMany and WithOne in the
            // relationships above. Here they are Children for the description tree and Devices for
            // the descriptions that devices point to.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Devices");
                });

            // Device's collections and references, each matching a relationship above. Children
            // and ChildrenDevices come from the two self-references. Entry, Exit, Keyboard, Modbus
            // and Panel are the one-to-one dependents, and Groups, LogicalElements, Rays and
            // Tactics are the collections keyed by device.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("ChildrenDevices");

                    b.Navigation("Entry");

                    b.Navigation("Exit");

                    b.Navigation("Groups");

                    b.Navigation("Keyboard");

                    b.Navigation("LogicalElements");

                    b.Navigation("Modbus");

                    b.Navigation("Panel");

                    b.Navigation("Rays");

                    b.Navigation("Tactics");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    // The reverse of Device.Setting: the devices whose SettingId points at this
                    // row.
                    b.Navigation("Devices");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    // LogicalElement is a single reference because of the unique GroupId. Sections
                    // is the collection reached through Section.ZoneId.
                    b.Navigation("LogicalElement");

                    b.Navigation("Sections");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    // The four collections that cascade from a keyboard: Keys, Leds, PublicLeds
                    // and Sections.
                    b.Navigation("Keys");

                    b.Navigation("Leds");

                    b.Navigation("PublicLeds");

                    b.Navigation("Sections");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    // Children is the reverse of LogicalElement.Parent. TacticElements collects
                    // the tactic elements that point at this element.
                    b.Navigation("Children");

                    b.Navigation("TacticElements");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    // A single reference, because the unique RayId on LogicalElement allows at
                    // most one element per ray.
                    b.Navigation("LogicalElement");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    // The reverse of TacticElement.Tactic: the elements whose TacticId points at
                    // this tactic.
                    b.Navigation("TacticElements");
                });
#pragma warning restore 612, 618
        }
    }
}
