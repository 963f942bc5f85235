/*
 * Adds four NOT NULL integer columns to Groups (InitOn, StopDelay, StopIfNoStart and Type) and a
 * Type column to Tactics, each with a default of 0, and Down drops the same five columns again.
 * The DbContext and Migration attributes tie the class to the VestaDb context and give the id that
 * the migrations history table records once Up has run. BuildTargetModel issues no SQL. It
 * rebuilds the whole model in three passes: first each entity's columns, keys, indexes and table
 * names, then the foreign keys with their delete rules, and last the collection-side navigations.
 * EF Core merges repeated Entity calls that use the same name into one entity, so a type
 * configured in several passes is still a single entity.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    [DbContext(typeof(VestaDb))]
    [Migration("20220425103547_AddTechZone")]
    public partial class AddTechZone : Migration
    {
        /// <summary>
        /// Every new column is NOT NULL with a default of 0, so existing Groups and Tactics rows
        /// get 0 when the column is added. Code reading these columns must treat 0 as a valid
        /// stored value, not as "unset".
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A NOT NULL column added to a table that already has rows needs a default, or SQLite
            // rejects the ALTER TABLE. If you remove defaultValue here, upgrading a populated
            // database fails.
            migrationBuilder.AddColumn<int>(
                name: "InitOn",
                table: "Groups",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // SQLite appends each added column after the existing ones, so the new columns end up
            // in the table in the order of these calls. Nothing in the schema depends on that
            // position.
            migrationBuilder.AddColumn<int>(
                name: "StopDelay",
                table: "Groups",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // StopIfNoStart is an int column, not a bool like StopIfStartReserve in the model
            // below, so the schema lets it hold values other than 0 and 1.
            migrationBuilder.AddColumn<int>(
                name: "StopIfNoStart",
                table: "Groups",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Groups already has a GroupType column. This adds a separate Type column, and the two
            // keep independent values.
            migrationBuilder.AddColumn<int>(
                name: "Type",
                table: "Groups",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Tactics gets its own Type column, which defaults to 0 for every existing tactic just
            // like the Groups columns.
            migrationBuilder.AddColumn<int>(
                name: "Type",
                table: "Tactics",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <summary>
        /// Rolls the schema back by dropping the listed columns, so any values stored in them are
        /// lost and another Up starts them all at 0 again.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Columns are dropped one at a time by name. The table must still have each column
            // when its drop runs.
            migrationBuilder.DropColumn(
                name: "InitOn",
                table: "Groups");

            // None of these columns has an index or a foreign key in the model, so nothing else
            // has to be dropped before them. The order of the drops within Down makes no
            // difference to the result.
            migrationBuilder.DropColumn(
                name: "StopDelay",
                table: "Groups");

            // Only the column goes. The Groups rows stay, so no cascade runs to their logical
            // elements, sections or group links.
            migrationBuilder.DropColumn(
                name: "StopIfNoStart",
                table: "Groups");

            // This drop names the Type column that Up added. GroupType, which Up did not add, is
            // left as it is.
            migrationBuilder.DropColumn(
                name: "Type",
                table: "Groups");

            // Tactics has a Type column of its own with the same name as the one on Groups. The
            // table argument is the only thing that tells these two drops apart.
            migrationBuilder.DropColumn(
                name: "Type",
                table: "Tactics");
        }

        /// <summary>
        /// This describes the full data model as it stands after Up. The tooling compares it with
        /// the next model change to work out what the following migration must do, so it has to
        /// match the entity classes exactly.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // ProductVersion records the EF Core version that produced this model. It is model
            // metadata only and does not change the database schema.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.3");

            // This join entity has no class of its own and is keyed only by a pair of ids. The
            // composite key lets a given AccessKey–Key pair exist at most once.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // Neither column is generated on add, so an insert must supply both ids, taken
                    // from existing AccessKey and Key rows.
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    // The foreign keys that tie these two columns to AccessKeys and Keys are
                    // declared in the relationship pass further down, not here.
                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // A composite primary key also indexes its leading column, so only the second
                    // column needs its own index below.
                    b.HasKey("AccessKeysId", "KeysId");

                    // Example: for the link (3, 7), a search by KeysId = 7 uses this index, while
                    // a search by AccessKeysId = 3 uses the primary key.
                    b.HasIndex("KeysId");

                    // A null schema keeps the join table in the default schema and binds it to
                    // this exact table name.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // This join links access keys to keyboards. Its composite key allows a given
            // (AccessKeysId, KeyboardsId) pair at most once.
            modelBuilder.Entity("AccessKeyKeyboard", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AccessKeysId", "KeyboardsId");

                    b.HasIndex("KeyboardsId");

                    // The table name AccessKeysKeyboards differs from the entity name
                    // AccessKeyKeyboard. Raw SQL against this join must use the table name.
                    b.ToTable("AccessKeysKeyboards", (string)null);
                });

            // This is the first of the two AccessKey–LogicalElement joins. It uses the
            // Devices-named columns and the AccessKeysDevicesToLogicalElement table.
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

            // A second join between AccessKey and LogicalElement, held apart from the first by its
            // own table and column names. Each link set lives in its own table, so the same pair
            // may appear in both.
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

            // AccessKey has no foreign keys of its own. It is reached only through the four join
            // entities above, and each of those cascades when an AccessKey is deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // ValueGeneratedOnAdd on an INTEGER key lets SQLite assign the id on insert.
                    // Leave it at 0 on new entities.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    // Code is TEXT with no length limit, no required flag and no unique index. Two
                    // access keys may therefore share a code, and Code may be null.
                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Devices share Description rows through Device.DescriptionId. The SetNull rule
            // further down keeps those devices when their description is removed.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasColumnType("TEXT");

                    // SQLite has no boolean type, so bool properties are stored as INTEGER, with
                    // false as 0 and true as 1.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Descriptions");
                });

            // Device is the hub of the model. Entry, Exit, Keyboard and Panel each attach to one
            // device, LogicalElement attaches by DeviceId, and Groups, Rays and Tactics attach by
            // ParentPanelId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is nullable, so a device may have no numeric address. AddressString
                    // is a separate TEXT column and is not kept in step with it by the schema.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    // CountNoAddressDevice sits beside DeviceType.MaxCountNoAddressDevice further
                    // down. The schema stores both values but has no constraint that compares
                    // them.
                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    // DescriptionId, DeviceTypeId and SettingId are all nullable, so a device row
                    // can be saved before any of those lookups is chosen.
                    b.Property<int?>("DescriptionId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DeviceTypeId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Floor")
                        .HasColumnType("TEXT");

                    // IsUniqTextForLoading is only a stored flag. There is no unique index on
                    // TextForLoading, so the schema itself accepts duplicate texts.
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

                    // A Device can point to two other devices: ParentId and ParentPanelId. Both
                    // are self-references with cascade delete, set up further down.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    // SerialNumber is TEXT, while DeviceType keeps MinSerialNumber and
                    // MaxSerialNumber as integers. Comparing a serial with that range needs a
                    // conversion from text first.
                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT");

                    b.Property<int?>("SettingId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("State")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TextForLoading")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // Every nullable foreign key below is indexed so that lookups and cascading
                    // deletes by parent do not scan the whole Devices table.
                    b.HasIndex("DescriptionId");

                    b.HasIndex("DeviceTypeId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");
                });

            // DeviceType holds per-type limits. Devices reference it through an optional key, and
            // no cascade starts from it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("EDeviceType")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasChildrenDevice")
                        .HasColumnType("INTEGER");

                    // HasChildrenDevice and MaxChildrenDevice are stored separately. The schema
                    // does not check one against the other or against a device's actual child
                    // count.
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

            // Entry stores one settings row for one Device. Every numeric field is INTEGER without
            // a check constraint, so the schema accepts any int value.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmDelay")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmOffDelay")
                        .HasColumnType("INTEGER");

                    // DeviceId is a non-nullable int, so every Entry must name a device. With the
                    // unique index below, device 5 can have one Entry and a second insert for it
                    // fails.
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

                    // The unique index on DeviceId makes Entry one-to-one with Device, so a second
                    // Entry row for the same device is rejected.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Entries");
                });

            // Exit has the same layout as Entry: a non-null DeviceId with a unique index, and a
            // required cascading link that is set up in the relationship pass.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Active and Passive are int columns here, unlike the bool Active on Device,
                    // so they can hold more than two values.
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

                    // The unique index on DeviceId allows at most one Exit per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Exits");
                });

            // GeneralSetting has no foreign keys. Devices point to it through the optional
            // Device.SettingId.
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

                    // MinFloor and MaxFloor are independent integers. No constraint makes MinFloor
                    // less than or equal to MaxFloor.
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

            // A Group belongs to a panel device through ParentPanelId. Groups are linked to one
            // another through the AdditionalGroups and ReservGroups join tables, and sections
            // refer to them through ZoneId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Like Device and Ray, Group keeps a nullable numeric Address next to a
                    // separate AddressString. The schema does not keep the two in step.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    // AutoOnInit is a separate column from InitOn, which Up adds. The two hold
                    // independent values.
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

                    // InitOn, StopDelay, StopIfNoStart and Type appear here because Up adds them.
                    // The model must list them so the next comparison does not try to add them
                    // again.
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

                    // Apart from Id, the properties in this snapshot are listed in name order,
                    // which is why StartDelay sits next to StopDelay. The actual column order in
                    // the table follows the order in which the columns were added.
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

                    // ParentPanelId is the only indexed column on Groups. The columns added by Up
                    // have no index, so a query that filters groups by Type reads the whole table.
                    b.HasIndex("ParentPanelId");

                    b.ToTable("Groups");
                });

            // Each Key belongs to exactly one Keyboard through the required KeyboardId and is
            // removed together with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Action is nullable on Key but not on AccessKey. A key may have no action
                    // stored, while an access key always stores a number, 0 included.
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

            // Keyboard is a one-to-one extension of a Device. Deleting it cascades to its keys,
            // LEDs, public LEDs and sections.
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

                    // The unique index on DeviceId allows at most one Keyboard per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // A Led belongs to one Keyboard. Its links to logical elements run through the
            // LedDevicesToLogicalElement and LedZonesToLogicalElement joins.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    // Mode is nullable, so a LED can be stored with no mode chosen, unlike its
                    // non-null Address.
                    b.Property<int?>("Mode")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Sound")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.ToTable("Leds");
                });

            // All four owner keys of a LogicalElement are nullable. The schema therefore accepts
            // an element with none of them set, or with several set at once.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DeviceId")
                        .HasColumnType("INTEGER");

                    // GroupDevice is a plain int. It has no index and no relationship, unlike
                    // GroupId below.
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

            // Panel adds panel settings to exactly one Device. The unique DeviceId and the
            // cascading link below make it live and die with that device.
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

                    // SQLite has no date type, so DateTime is stored as TEXT. Comparisons inside
                    // SQL therefore work on the text form.
                    b.Property<DateTime>("DataVersion")
                        .HasColumnType("TEXT");

                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Password2")
                        .HasColumnType("TEXT");

                    b.Property<string>("Password3")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");
                    // The unique index on DeviceId allows at most one Panel per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Panels");
                });

            // A PublicLed belongs to one Keyboard. Its links to logical elements go through the
            // LogicalElementPublicLed join.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Sound")
                        .HasColumnType("INTEGER");

                    // Type is a required int and Use is a bool stored as 0 or 1. Neither has a
                    // check constraint on its range.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Use")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.ToTable("PublicLeds");
                });

            // A Ray belongs to a panel device through ParentPanelId, and logical elements attach
            // to a ray through LogicalElement.RayId.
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

                    // Reask and ReaskTime are separate non-null ints, so the schema stores a
                    // ReaskTime even when Reask is 0.
                    b.Property<int>("Reask")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ReaskTime")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Rays");
                });

            // A Section belongs to one Keyboard and optionally to a Group through ZoneId. Its
            // links to devices go through the LeakageDevice, DoorDevice and DoneOkDevice joins.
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

                    // ZoneId must stay nullable for the SetNull rule on Section.Zone further down
                    // to be possible.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // A Tactic belongs to a panel device through the optional ParentPanelId, and its
            // elements hang off it through TacticElement.TacticId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Address is a non-null int on Tactic, while Group and Ray keep a nullable
                    // Address. A tactic therefore stores 0 when no address is given.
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

            // TacticElement is an entity with its own Id and Type, not a plain join table. The
            // same Tactic and LogicalElement pair can appear in several rows.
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

            // This join links devices and panels in table ShowMsg, keyed by (ShowMsgDevicesId,
            // ShowMsgPanelsId), so each device–panel pair is stored once.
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

            // This join links devices and rays in table ExitsDevices. The composite key allows
            // each device–ray pair once.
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

            // Device and Section have three separate joins: LeakageDevice, DoorDevice and
            // DoneOkDevice. The same device–section pair may appear in each of them independently.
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

            // This is the second Device–Section join, kept in the DoorDevice table. Its key starts
            // with DoorDevicesId, so only DoorSectionsId gets an extra index.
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

            // This is the third Device–Section join, kept in the DoneOkDevice table and keyed by
            // (DoneOkDevicesId, DoneOkSectionsId).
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

            // Both columns reference Groups, so nothing in the schema stops a group from being
            // linked to itself, as in (5, 5). The key only rejects a repeated pair.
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

            // Here the key puts the parent column first, the reverse of AdditionalGroups, so the
            // extra index is on ReservGroupsId.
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

            // This key puts the logical element first, (DeviceLogicalElementsId, KeysDevicesId),
            // so the separate index covers lookups by key.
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

            // The table name ZonesToLogicalElement has no Key prefix, even though this entity
            // joins Key and LogicalElement.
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

            // This links LEDs to logical elements on the device side, with the logical element id
            // leading the key.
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

            // This is the zone-side LED link. It is kept in LedZonesToLogicalElement, apart from
            // the device-side table, so the same pair may be in both.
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

            // This links logical elements and public LEDs. The key (DevicesId, PublicLedsId)
            // allows each pair once.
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

            // Table FireZone holds section–ray links keyed by (FireSectionsId, FireZonesId).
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

            // From here on, entities that already have their columns above are named again to add
            // their foreign keys and delete rules. EF Core adds these calls to the same entities
            // rather than creating new ones.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // Deleting either an AccessKey or a Key removes the link rows that point to
                    // it. The other side of each link is left in place.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // IsRequired marks KeysId as a required key, which matches its non-nullable
                    // int column.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Key", null)
                        .WithMany()
                        .HasForeignKey("KeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting a Keyboard, or the Device that owns it, removes its AccessKeysKeyboards
            // rows. The access keys themselves remain.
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

            // Deleting a logical element removes its rows in this device-side access-key join. The
            // AccessKey rows stay.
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

            // Device relationships use three delete rules. Deleting a Description nulls
            // DescriptionId. Deleting a parent device or parent panel deletes its descendants.
            // DeviceType and Setting have no OnDelete set, so the default for an optional
            // relationship applies.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    // SetNull keeps devices when their Description is deleted, but only because
                    // DescriptionId is nullable. Making it non-nullable would make this rule
                    // impossible.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // No delete rule is given for DeviceType, so removing a DeviceType that
                    // devices still use depends on the default optional-relationship behaviour,
                    // not on a database cascade.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", "DeviceType")
                        .WithMany("Devices")
                        .HasForeignKey("DeviceTypeId");

                    // Cascade on a self-reference means one Device delete can remove a whole tree
                    // of child devices, through both Parent and ParentPanel.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A device can reach the same descendant through both ParentId and
                    // ParentPanelId, so a single delete can reach that row by two cascade paths.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // SettingId is nullable, so a device may have no GeneralSetting. With no
                    // OnDelete here, the same default as for DeviceType decides what deleting a
                    // GeneralSetting does.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    // Each name here is a navigation named in a HasOne call above. These calls
                    // bind the reference properties on Device to those relationships.
                    b.Navigation("Description");
                    b.Navigation("DeviceType");
                    b.Navigation("Parent");
                    b.Navigation("ParentPanel");
                    b.Navigation("Setting");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    // This is a required one-to-one with the foreign key on Entry, so an Entry
                    // cannot exist without its Device and is deleted with it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Entry")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Example: deleting device 5 also removes the Exit whose DeviceId is 5, because the
            // key sits on Exit and the link cascades.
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
                    // Deleting a panel device deletes its Groups. Through the cascades on
                    // LogicalElement and the group join tables, that also removes their logical
                    // elements and group links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Deleting a Keyboard removes its Keys. The Key join tables then drop every link to
            // those keys.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // This starts a cascade chain: Device deletes Keyboard, which deletes Keys, Leds,
            // PublicLeds and Sections, which in turn delete their join rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Keyboard")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // A Led cannot outlive its Keyboard, because KeyboardId is required and cascades.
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
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A LogicalElement has four optional owners: Device, Group, Parent element and
                    // Ray. Each one cascades, so deleting any one of them deletes the element and,
                    // in turn, its child elements and tactic elements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithMany("LogicalElements")
                        .HasForeignKey("GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A self-referencing cascade deletes the whole subtree of child logical
                    // elements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a Ray removes its logical elements. That in turn cascades to their
                    // child elements, their TacticElements and their join rows.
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
                    // Panel is a required one-to-one on Device, so deleting a Device removes its
                    // Panel. Through the DevicePanel join, it also removes that panel's ShowMsg
                    // links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Panel")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Panel", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Device");
                });

            // Like Led, a PublicLed is required to have a Keyboard and is deleted with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                    b.Navigation("Keyboard");
                });

            // Deleting a panel device removes its Rays, and through RayId also the rays' logical
            // elements.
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
                    // A Section cannot outlive its Keyboard, because KeyboardId is required and
                    // cascades.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The Section navigation to Group is named Zone. Deleting the Group nulls
                    // ZoneId and keeps the Section, unlike the Keyboard side, which cascades.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            // Deleting a panel device deletes its Tactics, and through the cascade on
            // TacticElement, their tactic elements too.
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
                    // Both TacticElement foreign keys are optional and cascade, so a tactic
                    // element is removed if either its LogicalElement or its Tactic is deleted.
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

            // In the ShowMsg join, one side is a Device and the other a Panel, and a Panel itself
            // belongs to a Device. Deleting a Device can therefore reach the same link rows from
            // both sides.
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

            // Deleting a panel device reaches ExitsDevices rows both directly through
            // ExitsDevicesId and through its Rays via ExitsRaysId.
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

            // Leakage links are removed when either their device or their section is deleted.
            // Deleting a Keyboard removes its sections and so their links too.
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

            // The DoorDevice rows follow the same two cascades as the leakage links, one from
            // Device and one from Section.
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

            // The DoneOkDevice rows also cascade from both sides, so no row can be left pointing
            // at a deleted device or section.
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

            // Both columns of this join point to Groups, so deleting a Group removes every link
            // where it is on either side, whether as the additional group or as the parent.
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

            // The reserve-group join is also a self-join on Groups, kept in its own table apart
            // from AdditionalGroups, and it cascades the same way from both sides.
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

            // Both sides cascade, so the link between logical element 4 and key 9 is removed when
            // either row is deleted.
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

            // This is the zone-side Key join. It cascades from both Key and LogicalElement just
            // like the device-side join above.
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

            // Deleting a Led or a logical element removes the LedDevicesToLogicalElement rows that
            // name it.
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

            // The zone-side LED links cascade the same way, from Led through LedsZonesId and from
            // LogicalElement through ZoneLogicalElementsId.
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

            // This join table's name is set without a schema argument, and its left column is
            // called DevicesId even though it refers to LogicalElement.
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

            // In this join the column named FireZonesId refers to Ray, not Group, so a Ray delete
            // removes these rows but a Group delete does not.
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

            // These blocks declare the collection side of relationships configured above. A
            // navigation name here must match a property on the entity class, or building the
            // model fails.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Devices");
                });

            // Device owns many navigations: children through two self-references, one-to-one
            // Entry, Exit, Keyboard and Panel, and collections of Groups, LogicalElements, Rays
            // and Tactics.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Navigation("Children");
                    b.Navigation("ChildrenDevices");
                    // Entry, Exit, Keyboard and Panel here are single references, matching the
                    // WithOne calls above. The other names match WithMany calls and are
                    // collections.
                    b.Navigation("Entry");
                    b.Navigation("Exit");
                    b.Navigation("Groups");
                    b.Navigation("Keyboard");
                    b.Navigation("LogicalElements");
                    b.Navigation("Panel");
                    b.Navigation("Rays");
                    b.Navigation("Tactics");
                });

            // Devices is the inverse of Device.DeviceType and lists every device whose
            // DeviceTypeId points to this type.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", b =>
                {
                    b.Navigation("Devices");
                });

            // Devices is the inverse of Device.Setting. The navigation on Device is named Setting,
            // not GeneralSetting.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Navigation("Devices");
                });

            // Sections is the inverse of Section.Zone, so it lists the sections whose ZoneId
            // points to this Group.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Navigation("LogicalElements");
                    b.Navigation("Sections");
                });

            // Keys, Leds, PublicLeds and Sections are the inverses of each child's Keyboard
            // navigation configured above.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");
                    b.Navigation("Leds");
                    b.Navigation("PublicLeds");
                    b.Navigation("Sections");
                });

            // Children is the inverse of LogicalElement.Parent, and TacticElements is the inverse
            // of TacticElement.LogicalElement.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Navigation("Children");
                    b.Navigation("TacticElements");
                });

            // LogicalElements lists the elements whose RayId points to this ray.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.Navigation("LogicalElements");
                });

            // TacticElements is the inverse of TacticElement.Tactic and lists the elements whose
            // TacticId matches this tactic.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("TacticElements");
                });
#pragma warning restore 612, 618
        }
    }
}
