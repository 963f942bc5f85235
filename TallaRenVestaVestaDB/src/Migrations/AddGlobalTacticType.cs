/*
 * Adds an integer GlobalTactic column to the Tactics table of the VestaDb SQLite database, and
 * removes it again when the migration is reverted. Up and Down are inverse schema steps that EF
 * Core's migrator runs when the database moves forward past this migration or back below it.
 * BuildTargetModel describes the whole entity model as it stands once Up has run: first every
 * entity's columns, keys and indexes, then the foreign keys that join them, then the inverse
 * navigations on the principal side. Column types are SQLite storage classes, so bool and int map
 * to INTEGER, Guid, string and DateTime to TEXT, and double to REAL.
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
    /// DbContext binds this migration to the VestaDb context, so only that context's migrator
    /// applies it. The identifier string passed to Migration is the sort key that sets the order in
    /// which migrations run. It is also the value written to EF Core's history table once Up
    /// succeeds, and the migrator checks that table to decide whether this step is still pending.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20230718100055_AddGlobalTacticType")]
    public class AddGlobalTacticType : Migration
    {
        /// <summary>
        /// Runs when the database is migrated forward past this migration. It only adds a column,
        /// so existing rows in Tactics and every other table are left in place; only the new field
        /// has to be filled.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so every existing row needs a value. SQLite also rejects
            // ALTER TABLE ADD COLUMN with NOT NULL unless a non-null default is given, so
            // defaultValue 0 is required. For example, a database that holds three tactics reads
            // GlobalTactic = 0 for all three right after Up. Inserts that leave the column out
            // also get 0.
            migrationBuilder.AddColumn<int>(
                name: "GlobalTactic",
                table: "Tactics",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Runs when the database is migrated back below this migration and reverses Up. Any values
        /// stored in GlobalTactic are lost. Running Up again does not bring them back: every row
        /// returns to the default 0.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the column that Up added is dropped, by the same name and table. Renaming the
            // column in one method but not the other would make Down fail against a database that
            // Up created.
            migrationBuilder.DropColumn(
                name: "GlobalTactic",
                table: "Tactics");
        }

        /// <summary>
        /// Describes the model EF Core expects once Up has been applied, exposed through this
        /// migration's TargetModel. Entity types are named by string, not by CLR type, so the
        /// description is fixed here and does not follow later edits to the entity classes.
        /// Columns, keys and indexes for all entities come first. That way each foreign-key
        /// property named in the later relationship blocks already exists with its column type and
        /// nullability.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Stores the EF Core product version as a model annotation. It is metadata only and
            // changes no column or relationship.
            modelBuilder.HasAnnotation("ProductVersion", "7.0.0");

            // A join entity with no CLR class, holding the many-to-many link between AccessKey and
            // Key in its own table. Each row pairs one access key id with one key id. Its foreign
            // keys are declared in the relationship pass further down.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // The composite key (AccessKeysId, KeysId) stops the same pair from being
                    // stored twice. It also serves lookups that start from AccessKeysId, because
                    // that is its first column.
                    b.HasKey("AccessKeysId", "KeysId");

                    // Lookups by KeysId alone cannot use the composite key, since KeysId is its
                    // second column, so it gets its own index. Every join entity in this model
                    // follows the same pattern: a two-column key plus an index on the second
                    // column.
                    b.HasIndex("KeysId");

                    // The (string)null cast picks the ToTable overload that takes a schema name,
                    // and null leaves the table in the default schema. The table name,
                    // AccessKeyUseKeys, differs from the entity name, so queries and raw SQL must
                    // use the table name.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Many-to-many link between AccessKey and Keyboard, stored in AccessKeysKeyboards with
            // a composite key of both ids.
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

            // Links AccessKey to LogicalElement through the AccessKeysDevicesId and
            // DeviceLogicalElementsId columns. A second, separate link between the same two
            // entities is declared just below.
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

            // A second AccessKey–LogicalElement link, kept apart from the one above by its own
            // columns (AccessKeysZonesId, ZoneLogicalElementsId) and its own table. The suffix 1
            // only makes the entity name unique; a row here says nothing about the
            // AccessKeysDevicesToLogicalElement table.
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

            // Many-to-many link between AccessKey and the Panel entity. It points at the Panels
            // table, not at Devices, so PanelsId holds a Panel row id.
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

            // First entity backed by a CLR class. The next three ToTable calls in this pass, and
            // the others after them, give only a name, so these tables also use the default
            // schema.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // ValueGeneratedOnAdd means the database assigns Id when the row is inserted.
                    // Code that adds rows should leave Id at 0 and read it back after saving.
                    // Every entity with a class here declares its Id this way.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    // Code is a nullable TEXT column. Under #nullable disable no string property
                    // here is marked required, so every TEXT column in this model accepts null.
                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    // ElementGuid is a non-null Guid stored as TEXT, and every class-backed entity
                    // in this model has one. No index or uniqueness is declared on it, so the
                    // database does not stop two rows from sharing a value.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Descriptions form a tree through ParentId. The cascade rule for it is set in the
            // relationship pass.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // SQLite has no boolean type, so bool columns are stored as INTEGER 0 or 1.
                    // This applies to every bool property in the model.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    // ParentId is nullable. A Description with null ParentId has no parent and is
                    // a root of the tree.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Indexes ParentId so that loading a description's children, and the cascade
                    // on delete, can find them without scanning the whole table.
                    b.HasIndex("ParentId");

                    b.ToTable("Descriptions");
                });

            // Device has the most links in the model. It has two separate self-references,
            // ParentId and ParentPanelId, an optional Description, and an optional GeneralSetting.
            // It is also the principal for one-to-one Entry, Exit, Keyboard, Modbus and Panel
            // rows, and for Group, Ray, Tactic and LogicalElement rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is nullable while AddressString is a separate TEXT column. The
                    // database does not keep the two in step, so code that writes one must decide
                    // what happens to the other.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    // DescriptionId is optional. Deleting the Description sets it back to null and
                    // leaves the device in place, as declared in the relationship pass.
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

                    // ParentId and ParentPanelId are two independent nullable links back to
                    // Devices. A device can have either, both or neither, and each one cascades
                    // its own deletes.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT");

                    // SettingId points at GeneralSettings. Unlike the other optional links on
                    // Device, no OnDelete rule is set for it further down.
                    b.Property<int?>("SettingId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("State")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TextForLoading")
                        .HasColumnType("TEXT");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // The four indexes that follow cover each nullable foreign key on Device, so
                    // filtering or cascading by any of them does not scan the whole table.
                    b.HasKey("Id");

                    b.HasIndex("DescriptionId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");
                });

            // Entry holds per-device input settings. Its DeviceId index is unique, so the database
            // stores at most one Entry per Device.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmDelay")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmOffDelay")
                        .HasColumnType("INTEGER");

                    // DeviceId is a non-null int, so an Entry cannot exist without its Device.
                    // Together with the unique index below, this makes the Device–Entry link a
                    // required one-to-one.
                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    // EAlarm, EBreak and EShort are plain INTEGER columns. Their allowed values
                    // are enforced by no constraint in this model, so any int can be stored.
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

                    // IsUnique turns this index into a constraint. Inserting a second Entry for
                    // the same DeviceId fails with a unique-constraint error instead of adding a
                    // duplicate.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Entries");
                });

            // Exit mirrors Entry: one optional row per Device, kept unique by the DeviceId index
            // and removed when its Device is deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Active, Passive, PowerOn and PowerOff are ints, not bools, so they can hold
                    // more than two states.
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

                    // The three NoFailureIf columns are nullable bools. Null is a third state,
                    // separate from 0 and 1, and code that reads them must handle it.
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

                    // Unique index on DeviceId, so no Device can have two Exit rows.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Exits");
                });

            // GeneralSetting has no foreign key of its own. Devices point at it through SettingId,
            // and its Devices navigation is declared at the end of the model.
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

                    // MinFloor and MaxFloor are independent INTEGER columns. No check constraint
                    // ties them together, so MinFloor > MaxFloor can be stored.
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

            // Group rows belong to a Device through the nullable ParentPanelId. They also take
            // part in two self-referencing many-to-many tables, AdditionalGroups and ReservGroups,
            // declared further down.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // As on Device, the nullable Address and the AddressString text are stored
                    // side by side with no rule linking them.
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

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // ParentPanelId refers to the Devices table, not to Panels, despite the name.
                    // It is optional, and deleting the referenced Device deletes the group.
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

            // Key belongs to one Keyboard through a required KeyboardId. It has no unique index,
            // so a keyboard can have many keys.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Action is nullable here, while AccessKey.Action above is a non-null int. The
                    // two columns do not share a null rule.
                    b.Property<int?>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // FontSize is a double and is stored in SQLite's REAL floating-point class.
                    // Keyboard, Led and Section store FontSize the same way.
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

            // Keyboard is a one-to-one extension of Device through a unique, required DeviceId. It
            // is the principal for Keys, Leds, PublicLeds and Sections, so deleting a keyboard
            // removes all of those.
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

                    // OldConfig is an unstructured TEXT column. Keyboard, Modbus and Panel each
                    // have their own copy, and the database does not parse or validate its
                    // contents.
                    b.Property<string>("OldConfig")
                        .HasColumnType("TEXT");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Unique DeviceId index: at most one Keyboard per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Led rows hang off a Keyboard the same way Key rows do: required KeyboardId,
            // non-unique index, cascade delete.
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

                    // Mode is nullable, so a Led can be stored with no mode set.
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

            // LogicalElement ties devices, groups and rays into one tree through ParentId. Every
            // link it holds is nullable, so a row may point at a Device, a Group, a Ray, any mix
            // of them, or none.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // DeviceId is optional and not unique, so one Device can own many logical
                    // elements.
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

                    // GroupId is unique but nullable. A Group can be linked to at most one
                    // LogicalElement, while any number of rows can have GroupId null, because
                    // SQLite treats each NULL in a unique index as distinct.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    b.HasIndex("ParentId");

                    // RayId follows the same rule as GroupId: at most one LogicalElement per Ray,
                    // and unlimited rows with null.
                    b.HasIndex("RayId")
                        .IsUnique();

                    b.ToTable("LogicalElements");
                });

            // Modbus is another one-to-one Device extension, with a unique, required DeviceId. Its
            // many-to-many link to LogicalElement is stored in LinkModbuses.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Modbus", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // BaudRate and Parity are stored as plain INTEGER values, with no constraint
                    // on their range.
                    b.Property<int>("BaudRate")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs1")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("OldConfig")
                        .HasColumnType("TEXT");

                    b.Property<int>("Parity")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Modbuses");
                });

            // Panel is the one-to-one Device extension used by the AccessKeysPanels and ShowMsg
            // join tables. Those tables point at Panel ids, not Device ids.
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

                    // DataVersion is a non-null DateTime. The SQLite provider stores it as TEXT,
                    // so comparing values in raw SQL is a string comparison of the stored format.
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

                    // Unique DeviceId index: at most one Panel per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Panels");
                });

            // PublicLed belongs to a Keyboard through a required KeyboardId and links to logical
            // elements through the LogicalElementPublicLed table.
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

            // Ray rows belong to an optional ParentPanel Device. Each Ray can be linked from at
            // most one LogicalElement through that entity's unique RayId.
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

                    // Reask and ReaskTime are independent INTEGER columns with no constraint
                    // between them.
                    b.Property<int>("Reask")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ReaskTime")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Rays");
                });

            // Section belongs to a required Keyboard and may point at a Group through ZoneId. It
            // is also joined to devices three separate ways and to rays once, through the tables
            // declared below.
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

                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("LeakageSound")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    // ZoneId references the Groups table. It is nullable, so a section can exist
                    // with no zone, and deleting the Group sets it back to null instead of
                    // deleting the section.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // Tactic as it stands after Up. It belongs to an optional ParentPanel Device and owns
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

                    // The column that Up adds. It is a non-null int here, matching Up's INTEGER
                    // NOT NULL definition, so the model described here and the schema produced by
                    // Up agree.
                    b.Property<int>("GlobalTactic")
                        .HasColumnType("INTEGER");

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

            // TacticElement points at both a Tactic and a LogicalElement. Both keys are nullable,
            // and either parent's deletion removes the element.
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

            // Join entity between Device and Panel, stored in ShowMsg. ShowMsgDevicesId holds a
            // Devices id and ShowMsgPanelsId a Panels id.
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

            // Many-to-many link between Device and Ray, stored in ExitsDevices.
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

            // The first of three separate Device–Section links. Each one has its own columns and
            // table (LeakageDevice, DoorDevice, DoneOkDevice), so a device–section pair can appear
            // in one table without appearing in the others.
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

            // Door link between Device and Section, stored in DoorDevice.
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

            // DoneOk link between Device and Section, stored in DoneOkDevice.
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

            // A many-to-many link from Group to Group, stored in AdditionalGroups. Both columns
            // point into Groups, so the key order decides direction: AdditionalGroupsId is one
            // side and ParentAdditionalGroupsId the other. No constraint stops a group from being
            // linked to itself.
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

            // A second Group-to-Group link, stored in ReservGroups, separate from
            // AdditionalGroups. Here the key is ordered parent first (ParentReservGroupsId,
            // ReservGroupsId), the reverse of the table above, so the extra index is on
            // ReservGroupsId.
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

            // Key–LogicalElement link stored in KeyDevicesToLogicalElement. The key starts with
            // the logical element id, so the separate index is on KeysDevicesId.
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

            // A second Key–LogicalElement link, stored in ZonesToLogicalElement and kept apart
            // from KeyDevicesToLogicalElement.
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

            // Led–LogicalElement link stored in LedDevicesToLogicalElement. Its key starts with
            // the logical element id.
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

            // A second Led–LogicalElement link, stored in LedZonesToLogicalElement. Its key starts
            // with the Led id, the reverse of LedLogicalElement above.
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

            // LogicalElement–Modbus link stored in LinkModbuses.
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

            // LogicalElement–PublicLed link. The column holding the LogicalElement id is named
            // DevicesId.
            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    b.Property<int>("DevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PublicLedsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("DevicesId", "PublicLedsId");

                    b.HasIndex("PublicLedsId");

                    // The only join entity here whose ToTable call gives a name with no schema
                    // argument. The table name is the same as the entity name.
                    b.ToTable("LogicalElementPublicLed");
                });

            // Section–Ray link stored in FireZone. FireZonesId holds a Rays id, not a Groups id.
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

            // Start of the relationship pass. Every join entity's two foreign keys are required
            // and cascade, so deleting either end removes only the link rows and leaves the entity
            // at the other end untouched.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // HasOne with a null navigation name and WithMany() with no argument mean
                    // neither AccessKey nor Key has a property for this join row. The link exists
                    // only as the foreign key and is reached through the join table.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Cascade here means deleting a Key removes its AccessKeyUseKeys rows. Without
                    // it, the key's delete would be blocked while link rows still pointed at it.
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

            // Description's self-reference. Parent and Children are the two ends of one
            // relationship, and the cascade removes a description's whole subtree. For example,
            // deleting a root with two children that each have one child removes all five rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Declares Parent as a navigation property on Description, so EF Core binds
                    // the relationship above to that property.
                    b.Navigation("Parent");
                });

            // Device's outgoing links. Each rule below runs when the referenced row is deleted,
            // not when the device itself is deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    // SetNull: deleting a Description clears DescriptionId on its devices and
                    // keeps them. Because DescriptionId is nullable, this rule can be applied.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Deleting a device cascades through Parent/Children. For example, a device
                    // with three children and two grandchildren removes all six rows, and the rows
                    // that cascade from each of them go too.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // ParentPanel is a second self-reference with its own cascade. A device whose
                    // ParentPanel is deleted is removed even if its Parent row still exists.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No delete behaviour is set, so EF Core's default for an optional
                    // relationship, ClientSetNull, applies. EF Core nulls SettingId only on
                    // devices it is tracking; the database rule neither cascades nor sets null.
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
                    // The HasForeignKey overload that names the Entry entity puts DeviceId on
                    // Entry, the dependent side of this one-to-one. IsRequired together with
                    // Cascade means an Entry is deleted with its Device.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Entry")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    // Same one-to-one shape as Entry. An Exit is removed when its Device is
                    // deleted, and the unique DeviceId index allows only one per device.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Exit")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Groups hang off a Device through ParentPanel. Because Device also cascades to
            // LogicalElements and to ChildrenDevices, deleting a panel device can reach the same
            // rows along several paths.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Keys are required children of a Keyboard. Deleting the keyboard removes them, and
            // with them their rows in the join tables that reference Key.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // A Keyboard is deleted with its Device. That delete then cascades on to its Keys,
            // Leds, PublicLeds and Sections.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Keyboard")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Leds are required children of a Keyboard, with the same cascade as Keys.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Leds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // All four LogicalElement links are optional and cascade. A logical element is removed
            // if its Device, its Group, its Parent or its Ray is deleted, whichever comes first.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // One-to-one with Group. HasForeignKey names LogicalElement so that GroupId
                    // sits on this table, which is why GroupId carries the unique index.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Self-reference forming the logical element tree. Deleting a node removes all
                    // of its descendants.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // One-to-one with Ray, built the same way as the Group link. Deleting the Ray
                    // deletes the logical element.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Device");

                    b.Navigation("Group");

                    b.Navigation("Parent");

                    b.Navigation("Ray");
                });

            // Modbus is a required one-to-one child of Device and is removed with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Modbus", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Modbus")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Modbus", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Panel is a required one-to-one child of Device and is removed with it. Removing a
            // Panel also clears its AccessKeysPanels and ShowMsg link rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Panel", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Panel")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Panel", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // PublicLeds are required children of a Keyboard and cascade with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // Rays hang off an optional ParentPanel Device and are deleted with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // A Section is always removed with its Keyboard. Its Zone link, by contrast, only
            // loses its value.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // SetNull: deleting a Group clears ZoneId on its sections instead of deleting
                    // them.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            // Tactics cascade from their ParentPanel Device. Deleting that device also removes
            // each tactic's TacticElements through the rule below.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // A TacticElement has two optional parents, and deleting either one removes it. An
            // element with both keys null is never reached by either cascade.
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

            // ShowMsg links point at Devices on one side and at Panels on the other, so deleting
            // either row removes the link.
            modelBuilder.Entity("DevicePanel", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", null)
                        .WithMany()
                        .HasForeignKey("ShowMsgDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The principal here is Panel, so ShowMsgPanelsId must hold an id from the
                    // Panels table, not a Device id.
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

            // Both foreign keys of AdditionalGroups point at Groups, and both cascade. Deleting a
            // group removes every link row where it appears on either side.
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

            // ReservGroups works the same way: deleting a group removes every row where it appears
            // on either side.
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

            // KeyDevicesToLogicalElement rows go away when either the LogicalElement or the Key is
            // deleted.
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

            // FireZone rows go away when either the Section or the Ray is deleted.
            modelBuilder.Entity("RaySection", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                        .WithMany()
                        .HasForeignKey("FireSectionsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // FireZonesId is declared against Ray, matching the index on that column in
                    // the first pass.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", null)
                        .WithMany()
                        .HasForeignKey("FireZonesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Final pass: the inverse navigations on the principal side. Each name here must match
            // the string passed to WithMany or WithOne above, or EF Core cannot pair the two ends
            // of a relationship.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Devices");
                });

            // Device's inverse navigations. Children and ChildrenDevices are collections for the
            // two self-references, while Entry, Exit, Keyboard, Modbus and Panel are single
            // references for the one-to-one links.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("ChildrenDevices");

                    // Entry is a single reference, because the relationship above was declared
                    // WithOne("Entry").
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

            // GeneralSetting reaches its devices only through this collection. Device holds the
            // SettingId key.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Navigation("Devices");
                });

            // Group's LogicalElement is a single reference, because GroupId is unique on
            // LogicalElement. Sections collects the sections whose ZoneId points at this group.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Navigation("LogicalElement");

                    b.Navigation("Sections");
                });

            // All four Keyboard collections are filled from required KeyboardId keys on their
            // children.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");

                    b.Navigation("Leds");

                    b.Navigation("PublicLeds");

                    b.Navigation("Sections");
                });

            // Children completes the logical element tree, and TacticElements lists the elements
            // that point at this node.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("TacticElements");
                });

            // Ray's single LogicalElement reference mirrors the unique RayId on LogicalElement.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.Navigation("LogicalElement");
                });

            // TacticElements is the collection side of TacticElement.Tactic. It is the only
            // navigation Tactic exposes besides ParentPanel.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("TacticElements");
                });
#pragma warning restore 612, 618
        }
    }
}
