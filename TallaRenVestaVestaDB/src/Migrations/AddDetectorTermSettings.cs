/*
 * Adds two non-null integer settings, RiseFire and TermFire, to the Entries table, and describes
 * the whole database model as it stands once they exist. EF Core's migration runner calls Up to
 * apply the change and Down to reverse it. BuildTargetModel builds that model in three passes over
 * entity names given as strings: first the scalar columns, keys and indexes, then the foreign keys
 * with their delete rules, then the inverse navigations. The INTEGER and TEXT column types, with
 * bool and DateTime mapped onto them, are SQLite storage types. Repeated Entity calls with the
 * same name add to one entity type rather than creating a second one.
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
    /// DbContext ties this migration to VestaDb, so the tooling only applies it to that context.
    /// The Migration id is the key EF writes to its history table once Up has run. Migrations are
    /// applied in ascending id order. If the id changed, an already migrated database would see
    /// this as a new, unapplied migration and try to add the columns again.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20220719131308_AddDetectorTermSettings")]
    public class AddDetectorTermSettings : Migration
    {
        /// <summary>
        /// Both columns are NOT NULL with a default of 0, so rows already in Entries get a value
        /// when the column appears. SQLite refuses to add a NOT NULL column without a non-null
        /// default. For example, a database holding 5 Entries rows ends up with RiseFire = 0 and
        /// TermFire = 0 in all 5 rows. Rows inserted later carry whatever the entity's property
        /// holds.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column name must match the RiseFire property declared in the Entry block of
            // BuildTargetModel, or the mapped entity would read and write a column that does not
            // exist.
            migrationBuilder.AddColumn<int>(
                name: "RiseFire",
                table: "Entries",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Same rule as RiseFire: non-null, INTEGER, default 0 for existing rows. The two
            // AddColumn calls are independent, and their order does not matter.
            migrationBuilder.AddColumn<int>(
                name: "TermFire",
                table: "Entries",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Down undoes Up by dropping both columns, and any values stored in them are lost. Running
        /// Down and then Up again gives every row 0 in both columns, not the values it held before.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping a column removes only that column; the other Entries columns and the unique
            // DeviceId index are left as they are.
            migrationBuilder.DropColumn(
                name: "RiseFire",
                table: "Entries");

            migrationBuilder.DropColumn(
                name: "TermFire",
                table: "Entries");
        }

        /// <summary>
        /// Builds the model that holds after Up has run, and EF reads it instead of the live entity
        /// classes when it needs this migration's state. It must therefore agree with what Up
        /// produces: the Entry block below lists RiseFire and TermFire. Each property's
        /// HasColumnType names the SQLite storage type it maps to.
        /// </summary>
        protected override void BuildTargetModel (ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "6.0.7");

            // A join entity with no CLR class, named by string, that links AccessKey and Key
            // many-to-many. Each row holds one pair of ids, and both columns together form the
            // primary key.
            modelBuilder.Entity("AccessKeyKey", b =>
            {
                b.Property<int>("AccessKeysId")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeysId")
                    .HasColumnType("INTEGER");

                // The composite key makes a duplicate pair impossible: a second row (3, 7) fails
                // as a key violation. Because AccessKeysId leads the key, lookups by access key
                // use the primary key itself.
                b.HasKey("AccessKeysId", "KeysId");

                // The leading key column does not help searches by KeysId alone, so this index
                // serves them. For example, deleting Key 7 finds the rows with KeysId = 7 through
                // it.
                b.HasIndex("KeysId");

                // The second argument is the schema, and null means none. The cast picks the
                // two-argument overload, since a bare null would be ambiguous.
                b.ToTable("AccessKeyUseKeys", (string)null);
            });

            // Links AccessKey and Keyboard many-to-many through the table AccessKeysKeyboards. It
            // follows the same composite-key and reverse-index pattern.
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

            // The first of two join entities between AccessKey and LogicalElement. The trailing 1
            // on the next entity's name keeps the two shared-type names apart, because both link
            // the same pair of types.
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

            // The second AccessKey–LogicalElement link, kept in its own table with its own column
            // names. A pair can therefore appear here independently of the table above.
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

            // Id with ValueGeneratedOnAdd is filled in by the database on insert, so an AccessKey
            // added with Id 0 gets its real key after SaveChanges. The same pattern holds for
            // every entity below that has an Id.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Action")
                    .HasColumnType("INTEGER");

                // String properties with no IsRequired map to nullable TEXT columns, because
                // nullable reference checking is off for this file. Code can therefore be null in
                // the database.
                b.Property<string>("Code")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("AccessKeys");
            });

            // Description forms a tree through ParentId. A null ParentId marks a root, and the
            // ParentId index serves both child lookups and cascade deletes.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<string>("Abbreviation")
                    .HasColumnType("TEXT");

                // Bool properties are stored as INTEGER, with false as 0 and true as 1. This
                // applies to every bool column in the model.
                b.Property<bool>("IsDefaultDescription")
                    .HasColumnType("INTEGER");

                b.Property<string>("Notation")
                    .HasColumnType("TEXT");

                // int? makes the foreign key nullable, which is what makes the Parent relationship
                // optional.
                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentId");

                b.ToTable("Descriptions");
            });

            // Device is the entity that most others point at: Entry, Exit, Keyboard, Panel, Group,
            // Ray, Tactic and LogicalElement all reference it, and Device also references itself
            // twice, through ParentId and ParentPanelId. Its four nullable foreign keys are
            // DescriptionId, ParentId, ParentPanelId and SettingId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<bool>("Active")
                    .HasColumnType("INTEGER");

                // Address is a nullable int stored alongside the separate TEXT column
                // AddressString. Nothing in the model links the two values.
                b.Property<int?>("Address")
                    .HasColumnType("INTEGER");

                b.Property<string>("AddressString")
                    .HasColumnType("TEXT");

                b.Property<int>("CountNoAddressDevice")
                    .HasColumnType("INTEGER");

                b.Property<int?>("DescriptionId")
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

                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                // One index is declared for each of the four foreign key columns. Each one lets a
                // delete of the referenced row find its dependents without scanning the whole
                // table.
                b.HasKey("Id");

                b.HasIndex("DescriptionId");

                b.HasIndex("ParentId");

                b.HasIndex("ParentPanelId");

                b.HasIndex("SettingId");

                b.ToTable("Devices");
            });

            // Entry is the table Up changes. Its DeviceId is a required foreign key with a unique
            // index, so each Entry belongs to exactly one Device and each Device has at most one
            // Entry.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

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

                // These bool flags are NOT NULL INTEGER columns holding 0 or 1. They differ from
                // the bool? columns on Exit, which can also be null.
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

                // The model-side counterpart of the columns Up adds. The Entry type must carry
                // these two int properties for reads and writes to line up with the table.
                b.Property<int>("RiseFire")
                    .HasColumnType("INTEGER");

                b.Property<int>("TermFire")
                    .HasColumnType("INTEGER");

                b.Property<int>("TypeEntry")
                    .HasColumnType("INTEGER");

                b.Property<int>("TypeSignal")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // IsUnique turns the relationship into one-to-one. Inserting a second Entry for
                // DeviceId 3 fails with a unique constraint violation instead of adding a second
                // row.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Entries");
            });

            // Exit follows the same one-to-one pattern as Entry: a required, unique DeviceId. It
            // has its own set of delay and mode columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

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

                // The eight NetCheckMode flags are separate non-null bools, so each combination of
                // on/off checks is stored independently.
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

                // bool? columns are nullable INTEGER, so they hold three states: null, 0 and 1.
                // Code reading them must handle null as well as true and false.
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

                b.HasKey("Id");

                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Exits");
            });

            // GeneralSetting has no foreign key of its own. Devices point at it through
            // Device.SettingId, and the inverse Devices collection is declared in the third pass.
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

                // MinFloor and MaxFloor are plain non-null integers. The model sets no check that
                // MinFloor is at most MaxFloor.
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

            // Group may belong to a Device through the nullable ParentPanelId. Groups also link to
            // each other through the AdditionalGroups and ReservGroups join tables further down.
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

                b.Property<bool>("FailureIfAuxFailure")
                    .HasColumnType("INTEGER");

                b.Property<bool>("FailureIfReserveFailure")
                    .HasColumnType("INTEGER");

                b.Property<int>("GroupType")
                    .HasColumnType("INTEGER");

                b.Property<int>("InitOn")
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsGeneralGroup")
                    .HasColumnType("INTEGER");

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

            // Key requires a Keyboard through KeyboardId. Its Action column is nullable, unlike
            // AccessKey.Action, so a Key row may leave it empty.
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

                b.Property<int>("KeyboardId")
                    .HasColumnType("INTEGER");

                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.ToTable("Keys");
            });

            // Keyboard is one-to-one with Device: DeviceId is required and the unique index allows
            // only one Keyboard per Device. Keys, Leds, PublicLeds and Sections hang off it.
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

                b.HasKey("Id");

                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Keyboards");
            });

            // Each Led requires a Keyboard, and Mode is nullable, so a Led row can leave it empty.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Address")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeyboardId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("Mode")
                    .HasColumnType("INTEGER");

                b.Property<bool>("Sound")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.ToTable("Leds");
            });

            // A LogicalElement can reference a Device, a Group, a parent LogicalElement and a Ray.
            // All four foreign keys are nullable, so any combination of them may be absent.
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

            // Panel is one-to-one with Device through a required, unique DeviceId, so a Device has
            // at most one Panel.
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

                // DateTime maps to a TEXT column here rather than a numeric one.
                b.Property<DateTime>("DataVersion")
                    .HasColumnType("TEXT");

                b.Property<int>("DeviceId")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeepAttentionMsg")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeepBadMsg")
                    .HasColumnType("INTEGER");

                b.Property<string>("Password2")
                    .HasColumnType("TEXT");

                b.Property<string>("Password3")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // As with Entry, Exit and Keyboard, a second Panel for the same DeviceId is
                // rejected by this unique index.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Panels");
            });

            // PublicLed requires a Keyboard. Its links to LogicalElements go through the
            // LogicalElementPublicLed join table.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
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

            // Ray may belong to a Device through ParentPanelId. LogicalElements point at it
            // through RayId, and Sections link to it through the FireZone table.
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

                b.Property<int>("Reask")
                    .HasColumnType("INTEGER");

                b.Property<int>("ReaskTime")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentPanelId");

                b.ToTable("Rays");
            });

            // Section requires a Keyboard but only optionally references a Group through ZoneId.
            // The two relationships also use different delete rules in the second pass.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Address")
                    .HasColumnType("INTEGER");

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

            // Tactic may belong to a Device through ParentPanelId. Its TacticElements are the rows
            // whose TacticId points back at it.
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

                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentPanelId");

                b.ToTable("Tactics");
            });

            // A TacticElement can point at a LogicalElement and a Tactic. Both keys are nullable,
            // so either link may be missing.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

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

            // Links Device and Panel many-to-many through the table ShowMsg. This is separate from
            // the one-to-one Device–Panel link made by Panel.DeviceId.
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

            // Links Device and Ray many-to-many through the table ExitsDevices, with the same
            // composite-key and index pattern as the other join entities.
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

            // The first of three Device–Section join entities. The suffixes 1 and 2 on the next
            // two names keep the three links distinct, and each uses its own table: LeakageDevice,
            // DoorDevice and DoneOkDevice.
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

            // The second Device–Section link, held apart from LeakageDevice, so one pair can
            // appear in one table and not in the other.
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

            // The third Device–Section link. Its rows are independent of the two tables above.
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

            // Links Group to Group through the table AdditionalGroups. The pair is directed: (1,
            // 2) and (2, 1) are distinct rows, and one side is the parent through
            // ParentAdditionalGroupsId.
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

            // A second Group-to-Group link through the table ReservGroups. It is kept separate
            // from AdditionalGroups, so a reserve link does not imply an additional one.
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

            // Links LogicalElement and Key through KeyDevicesToLogicalElement. The next entity
            // links the same two types again through ZonesToLogicalElement.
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

            // Links LogicalElement and Led through LedDevicesToLogicalElement. It is paired with
            // LedLogicalElement1, which uses LedZonesToLogicalElement.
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

            // Links LogicalElement and PublicLed. ToTable is called with the name only, which sets
            // no schema, the same as passing null.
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

            // Links Section and Ray through the table FireZone. FireSectionsId holds Section ids
            // and FireZonesId holds Ray ids, as the second pass shows.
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

            // The second pass declares the relationships. On every join entity, both foreign keys
            // are required and cascade, so deleting either end removes only its pair rows and
            // never the row at the other end.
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

            // Description's self-reference cascades. Deleting a root removes its children, their
            // children and so on down the tree.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Parent");
            });

            // Device's relationships use three different delete rules: Description uses SetNull,
            // Parent and ParentPanel use Cascade, and Setting gives no rule.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
            {
                // SetNull keeps the Devices when a Description is deleted and clears their
                // DescriptionId to null.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                    .WithMany("Devices")
                    .HasForeignKey("DescriptionId")
                    .OnDelete(DeleteBehavior.SetNull);

                // Cascade runs down the Parent chain. For example, deleting Device 1, whose child
                // is 2 and grandchild is 3, removes 2 and 3 together with their Entry, Exit,
                // Keyboard and Panel rows.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                // ParentPanel also targets the Device type, not Panel, and it fills a separate
                // inverse collection, ChildrenDevices. A Device can therefore cascade from two
                // parents at once.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("ChildrenDevices")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                // No OnDelete is given, so EF's default rule for an optional foreign key applies
                // to Setting.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                    .WithMany("Devices")
                    .HasForeignKey("SettingId");

                // Each Navigation names the CLR property that exposes the relationship just
                // declared. The name must match the string passed to HasOne.
                b.Navigation("Description");

                b.Navigation("Parent");

                b.Navigation("ParentPanel");

                b.Navigation("Setting");
            });

            // In a one-to-one relationship, HasForeignKey names the dependent entity type
            // explicitly, because otherwise either side could hold the key. Here Entry holds
            // DeviceId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Entry")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

            // Exit is a required one-to-one dependent of Device, so deleting the Device deletes
            // its Exit row.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Exit")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

            // Deleting the owning Device removes its Groups, and through the join-table cascades
            // also their AdditionalGroups, ReservGroups and Section-to-zone links.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("Groups")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

            // Key requires its Keyboard and cascades, so deleting a Keyboard removes its Keys,
            // then their AccessKeyUseKeys and LogicalElement link rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Keys")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Keyboard");
            });

            // Keyboard is a required one-to-one dependent of Device through DeviceId, so deleting
            // the Device deletes its Keyboard.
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
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Keyboard");
            });

            // One LogicalElement can be reached by several cascade paths from one Device: directly
            // through DeviceId, or through a Group or Ray owned by that Device. Any one of those
            // paths removes it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithMany("LogicalElements")
                    .HasForeignKey("DeviceId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                    .WithMany("LogicalElements")
                    .HasForeignKey("GroupId")
                    .OnDelete(DeleteBehavior.Cascade);

                // The Parent self-reference cascades like Description's, so deleting an element
                // removes its whole subtree of children.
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

            // Panel is a required one-to-one dependent of Device, so deleting the Device removes
            // its Panel and then that Panel's ShowMsg rows.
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
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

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

            // Deleting a Keyboard removes its Sections. Deleting the Group referenced through
            // ZoneId instead keeps the Sections and sets their ZoneId to null.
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
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("Tactics")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

            // Both TacticElement links cascade. A TacticElement is removed when either its
            // LogicalElement or its Tactic is deleted.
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

            // ShowMsg rows go away when their Device or their Panel is deleted. Since Panel itself
            // cascades from Device, deleting a Device can clear them by both routes.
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

            // Both foreign keys point at Group and both cascade. Deleting Group 5 removes every
            // AdditionalGroups row where 5 appears in either column.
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

            // ReservGroups follows the same rule: a deleted Group's rows disappear from either
            // side of the pair.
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

            // The FireZone columns map as FireSectionsId to Section and FireZonesId to Ray.
            // Deleting either removes only the link rows.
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

            // The third pass declares the inverse navigations on the principal types. Each name
            // must match a WithMany or WithOne string used in the second pass.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                b.Navigation("Children");

                b.Navigation("Devices");
            });

            // Device exposes ten inverse navigations. Entry, Exit, Keyboard and Panel are single
            // references from the one-to-one links, and the other six are collections.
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

            // The inverse of Device.Setting, listing every Device whose SettingId points at this
            // GeneralSetting.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
            {
                b.Navigation("Devices");
            });

            // Group's inverses are its LogicalElements, found through GroupId, and its Sections,
            // found through ZoneId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.Navigation("LogicalElements");

                b.Navigation("Sections");
            });

            // Keyboard's four collections match the required KeyboardId foreign keys on Key, Led,
            // PublicLed and Section.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                b.Navigation("Keys");

                b.Navigation("Leds");

                b.Navigation("PublicLeds");

                b.Navigation("Sections");
            });

            // Children is the inverse of LogicalElement.Parent, and TacticElements holds the rows
            // whose LogicalElementId points here.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
            {
                b.Navigation("Children");

                b.Navigation("TacticElements");
            });

            // Lists the LogicalElements whose RayId points at this Ray.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
            {
                b.Navigation("LogicalElements");
            });

            // Lists the TacticElements whose TacticId points at this Tactic.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.Navigation("TacticElements");
            });
#pragma warning restore 612, 618
        }
    }
}
