/*
 * Adds a non-nullable boolean IgnoreReset column to the Groups table and removes it again on
 * rollback, as one step in the VestaDb schema history. EF Core's migration runner calls Up when
 * the database is moved forward past this migration and Down when it is moved back before it, so
 * the two must mirror each other for a round trip to leave the schema as it was. BuildTargetModel
 * touches no data: it rebuilds the whole entity model as it stands once Up has run, including the
 * new Group.IgnoreReset property.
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
    /// The DbContext attribute binds this migration to the VestaDb context, so migration commands
    /// run for that context pick it up. EF Core orders migrations by the identifier string in the
    /// Migration attribute and writes that same string to the migrations history table once the
    /// migration is applied. Changing the string makes an already migrated database see this as a
    /// new, unapplied migration and try to add the column again.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20230301091912_AddIgnoreResetZone")]
    public class AddIgnoreResetZone : Migration
    {
        /// <summary>
        /// Schema change applied when migrating forward. It only adds a column, so existing rows
        /// and the other tables are left as they are.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows already in Groups need a value when it is added;
            // defaultValue false fills them with 0 in the INTEGER store type. For example, a group
            // row that existed before this migration reads back with IgnoreReset false, and new
            // rows inserted without the column also get 0. The name, table and type here must
            // match the IgnoreReset property declared for Group in BuildTargetModel below.
            migrationBuilder.AddColumn<bool>(
                name: "IgnoreReset",
                table: "Groups",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Reverses Up when the database is migrated back to the migration before this one. Any
        /// IgnoreReset values set since Up ran are lost, and re-applying Up refills the column with
        /// false.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Name and table must match the AddColumn call in Up exactly, or rollback drops
            // nothing or fails.
            migrationBuilder.DropColumn(
                name: "IgnoreReset",
                table: "Groups");
        }

        /// <summary>
        /// Describes every entity, column, key, index and relationship as they exist after Up, and
        /// EF Core exposes it as this migration's target model. It must agree with Up: the Group
        /// entity below already carries IgnoreReset, while no table or column here is changed by
        /// this migration apart from that one.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder.HasAnnotation("ProductVersion", "7.0.0");

            // Join entity for the many-to-many link between AccessKey and Key, declared by name as
            // a shared-type entity with no class of its own; its two integer columns are the only
            // data in each row.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // The composite primary key over both ids means a given AccessKey and Key can
                    // be linked at most once.
                    b.HasKey("AccessKeysId", "KeysId");

                    // The primary key already begins with AccessKeysId, so lookups from that side
                    // use it; this extra index serves lookups and cascade deletes coming from the
                    // Key side.
                    b.HasIndex("KeysId");

                    // Stores the join rows in AccessKeyUseKeys; the second argument is the schema,
                    // passed as a typed null so the default schema is used and the overload is
                    // unambiguous.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Join entity linking AccessKey and Keyboard, keyed on the pair of ids and stored in
            // AccessKeysKeyboards, with an index on the Keyboard side.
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

            // First of two separate links between AccessKey and LogicalElement; this one uses the
            // AccessKeysDevicesId and DeviceLogicalElementsId columns and its own table.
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

            // Second link between the same two entity types, told apart from the first by the 1
            // suffix, different column names and a separate table, so the same AccessKey and
            // LogicalElement pair can appear in both links independently.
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

            // AccessKey rows; like most entities here it has an integer surrogate key plus a
            // separate ElementGuid.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // ValueGeneratedOnAdd lets the database assign Id when a row is inserted, so
                    // new entities are saved with Id left at 0 and read the assigned value back.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    // Code is a string with no required setting, so the column accepts NULL.
                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    // Guids are stored in a TEXT column, so ElementGuid is compared and indexed as
                    // text in this store.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Descriptions form a tree through the nullable ParentId that points back into the
            // same table.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    // A null ParentId marks a root description; any other value is the Id of
                    // another Descriptions row.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Index on the self-referencing foreign key, used when loading children and
                    // when a parent delete cascades to them.
                    b.HasIndex("ParentId");

                    b.ToTable("Descriptions");
                });

            // Devices hold two separate self-references, ParentId and ParentPanelId, plus optional
            // links to a Description and a GeneralSetting.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Bool properties here map to INTEGER columns holding 0 or 1.
                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is an optional integer kept alongside the AddressString text column;
                    // both can be set independently.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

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

                    // ParentId and ParentPanelId both point into Devices but belong to different
                    // relationships with different inverse collections, Children and
                    // ChildrenDevices, defined further down.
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

                    // Each of the four nullable foreign key columns on Devices gets its own
                    // non-unique index, so many devices can share a parent, panel, description or
                    // setting.
                    b.HasKey("Id");

                    b.HasIndex("DescriptionId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");
                });

            // Entries hold per-device settings and are tied to a Device one-to-one through
            // DeviceId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmDelay")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmOffDelay")
                        .HasColumnType("INTEGER");

                    // DeviceId is a non-nullable int, so an Entry cannot exist without its Device.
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

                    // Integer settings such as the delays and thresholds above are plain int
                    // columns; nothing in this model bounds their ranges.
                    b.HasKey("Id");

                    // The unique index on DeviceId enforces the one-to-one shape: a second Entry
                    // for the same Device fails on insert.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Entries");
                });

            // Exits are, like Entries, tied one-to-one to a Device through a unique DeviceId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Active is an int on Exit, while the Device entity has a bool with the same
                    // name; the two are separate columns in separate tables.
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

                    // The three NoFailureIf flags are nullable bools, so NULL is a third state
                    // distinct from false and code reading them must handle it.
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

                    // Unique index: at most one Exit per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Exits");
                });

            // GeneralSettings rows are referenced by Devices through the optional SettingId;
            // nothing in this table points back at Devices.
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

            // Groups carry the IgnoreReset property added by Up, and are linked to panels, logical
            // elements, sections and to other groups.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Optional integer address plus an AddressString text column, the same pair
                    // used on Device and Ray.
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

                    // The property created by this migration; it is a non-nullable bool, matching
                    // the NOT NULL INTEGER column with default false in Up.
                    b.Property<bool>("IgnoreReset")
                        .HasColumnType("INTEGER");

                    b.Property<int>("InitOn")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsGeneralGroup")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // Optional link to the owning panel Device, with a non-unique index so one
                    // panel can own many groups.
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

            // Keys belong to a Keyboard through the required KeyboardId and can be linked to
            // logical elements through two join tables.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Action is nullable here, unlike the non-nullable Action on AccessKey.
                    b.Property<int?>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Double values are stored in a REAL column.
                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Non-unique index: one Keyboard owns many Keys.
                    b.HasIndex("KeyboardId");

                    b.ToTable("Keys");
                });

            // Keyboards are tied one-to-one to a Device and own Keys, Leds, PublicLeds and
            // Sections.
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

                    // Unique index on DeviceId: at most one Keyboard per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Leds hang off a Keyboard like Keys and have a nullable integer Mode.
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

            // LogicalElements can reference a Device, a Group, a parent LogicalElement and a Ray,
            // all through nullable foreign keys, and they are the target of most join tables in
            // this model.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Each of these four foreign keys may be NULL, so an element can exist with
                    // any combination of those links unset.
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

                    // Unique index on GroupId backs the one-to-one link with Group: no two logical
                    // elements can carry the same non-null GroupId.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    b.HasIndex("ParentId");

                    // Same rule for RayId: a Ray is linked to at most one logical element through
                    // a non-null RayId.
                    b.HasIndex("RayId")
                        .IsUnique();

                    b.ToTable("LogicalElements");
                });

            // Panels extend a Device one-to-one and hold panel-wide checks, message settings and a
            // DataVersion.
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

                    // DateTime is stored in a TEXT column, so DataVersion is kept as a text
                    // timestamp in this store.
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

                    // Unique index on DeviceId: at most one Panel per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Panels");
                });

            // PublicLeds belong to a Keyboard and are linked to logical elements through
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

            // Rays belong optionally to a panel Device and link one-to-one to a LogicalElement
            // through LogicalElement.RayId.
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

            // Sections belong to a Keyboard and optionally to a Group through ZoneId; the Zone
            // relationship below targets the Group entity.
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

                    // ZoneId is nullable so a Section survives when its Group is deleted; the
                    // relationship below sets it to NULL in that case.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // Tactics belong optionally to a panel Device and own TacticElements.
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

            // TacticElements optionally reference both a LogicalElement and a Tactic, each with a
            // non-unique index.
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

            // Join entity for the ShowMsg many-to-many; its second column points at Panels, not
            // Devices, as the relationship below shows.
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

            // Join entity linking Devices and Rays, stored in ExitsDevices.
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

            // First of three links between Device and Section, stored in LeakageDevice; the 1 and
            // 2 suffixes on the next two keep their shared-type names apart.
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

            // Second Device and Section link, stored in DoorDevice with its own column names.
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

            // Third Device and Section link, stored in DoneOkDevice.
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

            // Self many-to-many on Group: both columns reference Groups, so each row relates one
            // group to another as an additional group.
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

            // A second Group-to-Group link in its own ReservGroups table, independent of
            // AdditionalGroups.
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

            // First of two links between Key and LogicalElement, stored in
            // KeyDevicesToLogicalElement.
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

            // Second Key and LogicalElement link, stored in ZonesToLogicalElement.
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

            // First of two links between Led and LogicalElement.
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

            // Second Led and LogicalElement link, stored in LedZonesToLogicalElement.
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

            // Link between LogicalElement and PublicLed; the table name is given alone and equals
            // the entity name.
            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    b.Property<int>("DevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PublicLedsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("DevicesId", "PublicLedsId");

                    b.HasIndex("PublicLedsId");

                    // This call passes only the table name, unlike the other join tables that also
                    // pass a null schema.
                    b.ToTable("LogicalElementPublicLed");
                });

            // Join entity between Section and Ray stored in FireZone; despite its name,
            // FireZonesId refers to Rays.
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

            // From here each entity's foreign keys are wired to their principals. For join
            // entities both sides are required and cascade, so deleting an AccessKey or a Key
            // removes its link rows but leaves the entity on the other side in place.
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

            // The self-reference cascades: deleting a description deletes its children, their
            // children and so on. Devices that pointed at any deleted description keep existing,
            // because the Device relationship below sets their DescriptionId to NULL.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Parent");
                });

            // Device has four optional principals; with no IsRequired call, each of these foreign
            // keys may stay NULL.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    // SetNull: deleting a Description clears DescriptionId on its devices instead
                    // of deleting them.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Cascade on both self-references: deleting a device also deletes the devices
                    // whose ParentId or ParentPanelId holds its Id, and in turn their dependants.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No delete behavior is set here, so EF Core's default for an optional
                    // relationship applies to devices whose GeneralSetting is removed.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    b.Navigation("Description");

                    b.Navigation("Parent");

                    b.Navigation("ParentPanel");

                    b.Navigation("Setting");
                });

            // One-to-one between Entry and Device; HasForeignKey names the Entry type so EF Core
            // knows the key sits on the Entry side, not on Device.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    // Required and cascading: deleting a Device removes its Entry, and an Entry
                    // cannot be saved without a Device.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Entry")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Exit is tied to Device in the same way as Entry: the key is on the Exit side,
            // required, with cascade delete.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Exit")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Deleting a panel Device deletes the groups whose ParentPanelId points at it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Keys are required dependants of Keyboard and are deleted with it; Leds, PublicLeds
            // and Sections below follow the same rule.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // One-to-one with the key on the Keyboard side; deleting the Device removes its
            // Keyboard, which then cascades to the keyboard's Keys, Leds, PublicLeds and Sections.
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

            // All four links are optional and cascade, so a logical element is deleted when its
            // Device, Group, parent element or Ray is deleted, even if other links are still set.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WithOne gives Group a single LogicalElement navigation, and the key lives on
                    // LogicalElement.GroupId, backed by the unique index defined above.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Self-reference through ParentId: deleting an element deletes its child
                    // elements recursively, and with them the TacticElements and join rows that
                    // reference them.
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

            // One-to-one with the key on the Panel side; deleting the Device deletes the Panel
            // and, through the ShowMsg join, its link rows.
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

            // Deleting a panel Device deletes its Rays, which then cascades to the LogicalElement
            // linked to each Ray.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Keyboard is required and cascades, while Zone is optional with SetNull. For example,
            // deleting Group 4 keeps its Sections but sets their ZoneId to NULL, whereas deleting
            // their Keyboard deletes the Sections.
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

            // Deleting a panel Device deletes its Tactics, which cascades to their TacticElements.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Both parents are optional and cascade, so a TacticElement goes away when either its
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

            // The second side targets the Panel entity, so ShowMsgPanelsId holds Panel ids, while
            // ShowMsgDevicesId holds Device ids.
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

            // Both foreign keys reference Groups, so deleting a group removes every
            // AdditionalGroups row in which it appears in either column.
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

            // Same double cascade for ReservGroups rows, whichever column holds the deleted
            // group's Id.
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

            // FireSectionsId references Sections and FireZonesId references Rays; deleting either
            // removes the matching FireZone rows.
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

            // These trailing blocks only declare navigations on the principal side, the inverse of
            // relationships already defined above, after every relationship exists.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Devices");
                });

            // Entry, Exit, Keyboard and Panel are single references from the one-to-one links; the
            // other names are collections from one-to-many links.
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

            // LogicalElement is a single reference because of the one-to-one link on GroupId,
            // while Sections is the collection filled through Section.ZoneId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Navigation("LogicalElement");

                    b.Navigation("Sections");
                });

            // The four collections of dependants that cascade when a Keyboard is deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");

                    b.Navigation("Leds");

                    b.Navigation("PublicLeds");

                    b.Navigation("Sections");
                });

            // Children come from the ParentId self-reference and TacticElements from
            // TacticElement.LogicalElementId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("TacticElements");
                });

            // Single reference matching the unique RayId on LogicalElement.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.Navigation("LogicalElement");
                });

            // Collection side of TacticElement.TacticId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("TacticElements");
                });
#pragma warning restore 612, 618
        }
    }
}
