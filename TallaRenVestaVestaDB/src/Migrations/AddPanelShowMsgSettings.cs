/*
 * Adds two non-nullable boolean columns, KeepAttentionMsg and KeepBadMsg, to the Panels table and
 * turns both on for every panel row that already exists; Down removes them again. Up and Down are
 * the two steps the EF Core migrator runs when it moves a database forward past this migration or
 * back before it. The attributes bind the class to the VestaDb context and give it the identifier
 * kept in the migrations history. BuildTargetModel describes the whole entity model as it stands
 * once Up has run: first each entity's columns, keys and indexes, then the relationships with
 * their delete rules, and last the inverse navigations. The two new Panel properties appear in
 * that model, so it has to stay in step with what Up creates.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using System;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <summary>
    /// DbContext ties this migration to the VestaDb context, so the tools only apply it to
    /// databases managed by that context. The Migration attribute's identifier is the value written
    /// to the migrations history table once Up succeeds. If that string changes, a database that
    /// already applied it will see the migration as new and try to add the same columns a second
    /// time, which fails.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20220705092709_AddPanelShowMsgSettings")]
    public class AddPanelShowMsgSettings : Migration
    {
        /// <summary>
        /// Runs the forward step. The two columns are added first and filled afterwards, because
        /// the UPDATE statement can only name columns that already exist. Every operation targets
        /// the Panels table, and no other table is touched.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows already in Panels need some value at the moment the
            // column appears. The default of false supplies 0 for each of them. The type string
            // "INTEGER" matches how the rest of this model stores bool properties, where 0 is
            // false and 1 is true.
            migrationBuilder.AddColumn<bool>(
                name: "KeepAttentionMsg",
                table: "Panels",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // Uses the same pattern as KeepAttentionMsg: non-nullable with a default of false, so
            // existing rows first receive 0. The value is only a database default. A row inserted
            // later that names this column keeps the value it was given, and only an insert that
            // omits the column falls back to 0.
            migrationBuilder.AddColumn<bool>(
                name: "KeepBadMsg",
                table: "Panels",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // The statement has no WHERE clause, so every panel row present when Up runs ends with
            // both flags at 1. Example: panels with Id 1 and Id 2 go 0/0 after the two AddColumn
            // calls and 1/1 after this line. A panel inserted later by SQL that leaves the columns
            // out gets 0/0 from the defaults, so on new rows the starting state depends on how
            // they are inserted. This raw SQL names the table and columns literally and does not
            // follow a rename of either.
            migrationBuilder.Sql("UPDATE Panels SET KeepAttentionMsg = 1, KeepBadMsg = 1");
        }

        /// <summary>
        /// Reverses Up by dropping both columns. Whatever the flags held is lost. If Up runs again
        /// later, the UPDATE sets every panel back to 1/1 rather than restoring earlier per-panel
        /// choices.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Drops KeepAttentionMsg. The Panel entity still declares this property in the model
            // below, so application code that reads it will not work against a database rolled
            // back past this migration.
            migrationBuilder.DropColumn(
                name: "KeepAttentionMsg",
                table: "Panels");

            // Drops KeepBadMsg. The two drops are independent of each other, and their order only
            // decides which column disappears first.
            migrationBuilder.DropColumn(
                name: "KeepBadMsg",
                table: "Panels");
        }
        /// <summary>
        /// Builds the full model the database is meant to match after Up. Entities are declared by
        /// their full type name as a string, and join entities by a bare name with no class behind
        /// them. The method runs in three passes over the same builder. The first declares
        /// properties, keys, indexes and table names. The second adds foreign keys and delete
        /// behaviour. The third registers collection and inverse navigations. An entity configured
        /// in several passes builds up its configuration rather than replacing it.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the tooling version string as a model annotation. It plays no part in the
            // table layout.
            modelBuilder
                .HasAnnotation("ProductVersion", "6.0.5");

            // A join entity with no CLR class. Its two integer columns are foreign keys that the
            // relationship pass later points at AccessKey and Key. It stores the many-to-many link
            // between those two entities in the AccessKeyUseKeys table.
            modelBuilder.Entity("AccessKeyKey", b =>
            {
                b.Property<int>("AccessKeysId")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeysId")
                    .HasColumnType("INTEGER");

                // The composite primary key over both ids means each pairing of an AccessKey and a
                // Key can be stored only once. Inserting the same pair again violates the key
                // instead of creating a duplicate link.
                b.HasKey("AccessKeysId", "KeysId");

                // The composite key already serves lookups that start from AccessKeysId, its
                // leading column. This separate index on KeysId covers lookups that start from the
                // Key side.
                b.HasIndex("KeysId");

                // The second argument is the schema. Passing null leaves the table without a
                // schema, so only the table name AccessKeyUseKeys identifies it.
                b.ToTable("AccessKeyUseKeys", (string)null);
            });

            // Links AccessKey and Keyboard many-to-many in AccessKeysKeyboards. It has the same
            // shape as AccessKeyKey: a composite key that blocks duplicate pairs, plus an index on
            // the second column for reverse lookups.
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

            // The first of two join entities between AccessKey and LogicalElement. This one is
            // stored in AccessKeysDevicesToLogicalElement.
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

            // The second link between the same two entity types. The "1" suffix and the separate
            // table AccessKeysZonesToLogicalElement keep its rows apart from the first link. A
            // logical element can therefore be tied to one access key through either table or
            // both, and each table is queried on its own.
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

            // AccessKey holds an integer Action and a nullable text Code. Its links to keys,
            // keyboards and logical elements all live in the join tables above, not in columns on
            // this table.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
            {
                // ValueGeneratedOnAdd means the database assigns Id when a row is inserted. Code
                // creating an AccessKey should leave Id at 0 and read the assigned value after
                // saving. The same setup applies to the Id of each named entity below.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Action")
                    .HasColumnType("INTEGER");

                b.Property<string>("Code")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("AccessKeys");
            });

            // Description rows hold text fields and a default flag. Devices point at them through
            // the optional Device.DescriptionId, and the delete rule configured later sets that
            // pointer to null instead of deleting devices.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<string>("Abbreviation")
                    .HasColumnType("TEXT");

                // Stored as an INTEGER 0 or 1, like every bool property in this model. The model
                // places no uniqueness constraint on this flag, so the database itself does not
                // stop more than one description from having it set.
                b.Property<bool>("IsDefaultDescription")
                    .HasColumnType("INTEGER");

                b.Property<string>("Notation")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("Descriptions");
            });

            // Device is the hub of the model. Entry, Exit, Keyboard and Panel each attach to one
            // device, and groups, rays, tactics and logical elements hang off it as well. Its own
            // table carries three self or outward references: ParentId, ParentPanelId and
            // SettingId, plus DescriptionId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<bool>("Active")
                    .HasColumnType("INTEGER");

                // Address is a nullable integer and AddressString is separate text. The model does
                // not tie the two together, so code that updates one has to keep the other
                // consistent itself.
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

                // ParentId and ParentPanelId are both nullable references back into Devices. The
                // relationship pass maps them to the Children and ChildrenDevices collections
                // respectively. A device can sit under one parent device and one parent panel
                // device at the same time, or under neither.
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

                // The table's primary key is Id. Each of the four foreign-key columns that follow
                // also gets its own non-unique index, so lookups by any parent, description or
                // setting do not scan the whole table.
                b.HasKey("Id");

                b.HasIndex("DescriptionId");

                b.HasIndex("ParentId");

                b.HasIndex("ParentPanelId");

                b.HasIndex("SettingId");

                b.ToTable("Devices");
            });

            // Entry stores integer delays, enum-like integer codes and boolean options for a
            // device, and it requires a DeviceId. The model gives it no navigation other than
            // Device.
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

                b.HasKey("Id");

                // A unique index on DeviceId turns the Device-to-Entry link into one-to-one. A
                // second Entry for the same device is rejected by the database.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Entries");
            });

            // Exit mirrors Entry. It has per-device integer timings and modes, several NetCheck
            // flags, and a required DeviceId that is unique below.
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

                // NoFailureIfOff, NoFailureIfOn and NoFailureIfZoneAlarm are nullable bools. Each
                // has three states: null, 0 and 1. Code reading them has to handle null separately
                // from false.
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

                // The unique DeviceId index limits each device to at most one Exit row. This
                // matches the one-to-one mapping to Device.Exit in the relationship pass.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Exits");
            });

            // GeneralSetting holds building-wide values such as the floor range, extra floor names
            // and per-kind text templates. Devices reference it through the optional SettingId.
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

                // MaxFloor and MinFloor are plain integers. The model enforces no order between
                // them, so any check that MinFloor is not above MaxFloor has to happen in code.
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

            // Group is configured with start and stop timings, reserve options and a type. It
            // optionally belongs to a panel device through ParentPanelId. Groups also link to
            // other groups through the AdditionalGroups and ReservGroups join tables, and act as
            // the Zone of sections.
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

                // Nullable, so a group can exist with no parent panel. When that parent device is
                // deleted, the cascade rule set later removes the group as well.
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

            // Key belongs to exactly one keyboard through the required KeyboardId. It carries an
            // Address, an Access code, a Type and an optional Action.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Access")
                    .HasColumnType("INTEGER");

                // Action is nullable here but non-nullable on AccessKey. Reading Key.Action needs
                // a null check that AccessKey.Action does not.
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

            // Keyboard adds three RS connection check flags to a device. It owns keys, LEDs,
            // public LEDs and sections, all through required KeyboardId columns that cascade on
            // delete.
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

                // The unique index makes Device-to-Keyboard one-to-one: at most one keyboard row
                // per device.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Keyboards");
            });

            // Led has an integer Address, an optional Mode and a Sound flag. It belongs to one
            // keyboard, and its links to logical elements are held in the two LedLogicalElement
            // join tables.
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

            // LogicalElement has four optional parents: a device, a group, another logical element
            // and a ray. Each has its own index. Any combination of them may be null, because
            // nothing in the model requires at least one to be set.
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

                // ParentId points back into LogicalElements, which builds a tree through the
                // Children collection. Deleting a node cascades down to its descendants.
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

            // Panel extends a device with connection, loop, leakage and power check flags, a data
            // version timestamp, and the two message-keeping flags that Up adds.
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

                // A DateTime stored in a TEXT column. Sorting or comparing it in SQL works on the
                // stored text, not on a native date type.
                b.Property<DateTime>("DataVersion")
                    .HasColumnType("TEXT");

                b.Property<int>("DeviceId")
                    .HasColumnType("INTEGER");

                // KeepAttentionMsg and KeepBadMsg here have to match the columns created in Up:
                // non-nullable bool stored as INTEGER. If the two disagree, the model and the real
                // table drift apart.
                b.Property<bool>("KeepAttentionMsg")
                    .HasColumnType("INTEGER");

                b.Property<bool>("KeepBadMsg")
                    .HasColumnType("INTEGER");

                b.Property<string>("Password2")
                    .HasColumnType("TEXT");

                b.Property<string>("Password3")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // The unique DeviceId index gives each device at most one Panel row. Panel.Id, not
                // the device id, is the value the ShowMsg join table refers to.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Panels");
            });

            // PublicLed belongs to one keyboard and has Type, Use and Sound fields. Its link to
            // logical elements is the LogicalElementPublicLed join table.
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

            // Ray optionally belongs to a panel device and has an address, an algorithm, a type
            // and re-ask settings. Logical elements hang off it, it links to devices through
            // ExitsDevices, and it links to sections through FireZone.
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

            // Section belongs to a keyboard, which is required, and optionally to a Group acting
            // as its Zone. Devices attach to it through three separate join tables: leakage, door
            // and done-ok.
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

                // ZoneId is nullable and points at Groups, not at a Zone table. When that group is
                // deleted, the SetNull rule clears the column and the section row stays.
                b.Property<int?>("ZoneId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.HasIndex("ZoneId");

                b.ToTable("Sections");
            });

            // Tactic optionally belongs to a panel device and collects TacticElement rows. When
            // the parent device is deleted, the tactic is deleted too.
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

            // TacticElement links a tactic and a logical element. Both foreign keys are nullable,
            // yet each cascades. Deleting either side removes the element row, while clearing a
            // foreign key only leaves a detached row.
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

            // The ShowMsg table links devices to panels many-to-many. One column holds Device ids
            // and the other holds Panel ids, so the two sides are different tables even though
            // every panel is also tied to a device.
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

            // The ExitsDevices table pairs devices with rays. ExitsDevicesId refers to Devices and
            // ExitsRaysId refers to Rays.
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

            // DeviceSection, DeviceSection1 and DeviceSection2 all join Device and Section. They
            // are kept apart only by their tables: LeakageDevice, DoorDevice and DoneOkDevice. The
            // same device and section pair can appear in each table independently.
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

            // The door link between devices and sections. It has the same key and index layout as
            // the leakage link above.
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

            // The done-ok link between devices and sections, stored in DoneOkDevice.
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

            // GroupGroup joins Group to itself. AdditionalGroupsId and ParentAdditionalGroupsId
            // both refer to Groups. The composite key allows a given ordered pair only once, but
            // does not stop a group from being paired with itself.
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

            // The reserve-group link, also Group to Group. It is kept separate from the
            // additional-group link by its table, ReservGroups.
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

            // The first Key to LogicalElement link. DeviceLogicalElementsId is the leading key
            // column, so the extra index goes on KeysDevicesId.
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

            // The second Key to LogicalElement link, stored in ZonesToLogicalElement. Here the key
            // column comes first, so the extra index sits on the logical element side instead.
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

            // Links LEDs to logical elements through the device-side table
            // LedDevicesToLogicalElement.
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

            // Links LEDs to logical elements through the zone-side table, with the LED column
            // leading the key.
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

            // Unlike the other join entities, this one passes no schema argument to ToTable. The
            // result is still a table named exactly LogicalElementPublicLed with no schema.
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

            // The FireZone table pairs sections with rays. FireSectionsId refers to Sections and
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

            // The relationship pass starts here. Each join entity gets two required foreign keys,
            // and each key cascades on delete. Deleting either side of a pair removes the link
            // row, while the entity on the other side is kept.
            modelBuilder.Entity("AccessKeyKey", b =>
            {
                // IsRequired makes AccessKeysId non-nullable, so every link row must name an
                // existing AccessKey. The null navigation name means AccessKey has no property
                // that exposes this join entity directly.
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

            // The same cascade rules apply to the access key and keyboard links. Deleting a
            // keyboard clears its AccessKeysKeyboards rows but keeps the AccessKey rows.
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

            // Deleting a logical element removes its rows from both access key link tables,
            // because each of them cascades from the LogicalElement side.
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

            // Device's outgoing references. Description uses SetNull, Parent and ParentPanel
            // cascade, and Setting states no delete behaviour at all.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
            {
                // When a Description is deleted, DescriptionId on its devices becomes null and the
                // devices stay. The inverse collection is Description.Devices.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                    .WithMany("Devices")
                    .HasForeignKey("DescriptionId")
                    .OnDelete(DeleteBehavior.SetNull);

                // Deleting a device cascades to every device whose ParentId points at it, and from
                // there to their own children. Example: devices 1, then 2 with ParentId 1, then 3
                // with ParentId 2. Deleting device 1 removes all three.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                // A second self-reference. Deleting a panel device also cascades to every device
                // whose ParentPanelId names it, which are reached through ChildrenDevices.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("ChildrenDevices")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                // No OnDelete is given for Setting, so deleting a GeneralSetting that devices
                // still reference falls under the context's default for optional relationships,
                // not an explicit rule here.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                    .WithMany("Devices")
                    .HasForeignKey("SettingId");

                // The Navigation calls register the reference properties on Device that the HasOne
                // calls above named, so EF can load and fix them up.
                b.Navigation("Description");

                b.Navigation("Parent");

                b.Navigation("ParentPanel");

                b.Navigation("Setting");
            });

            // One-to-one from Entry to Device. Naming Entry in HasForeignKey marks Entry as the
            // dependent that holds DeviceId. Deleting the device deletes its Entry.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Entry")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

            // Exit has the same one-to-one, cascading link to Device as Entry. Together with the
            // unique index, each device has zero or one Exit.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Exit")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

            // Deleting the parent panel device deletes its groups. The cascade then reaches each
            // group's logical elements and its links in the group-to-group tables. Sections that
            // name the group as their Zone are kept, with ZoneId set to null.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("Groups")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

            // Each key requires a keyboard. Deleting the keyboard deletes its keys along with
            // their rows in the access key and logical element link tables.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Keys")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Keyboard");
            });

            // Keyboard is the dependent in a one-to-one with Device. Deleting the device removes
            // its Keyboard, and from there every key, LED, public LED and section under it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Keyboard")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

            // Each LED requires a keyboard and is deleted along with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Leds")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Keyboard");
            });

            // All four parent links on LogicalElement cascade. Deleting a device, group, parent
            // element or ray removes the logical elements that point at it, and also the
            // TacticElement rows that point at those elements.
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

                // The self-reference forms a tree. A cascade started at any node removes its whole
                // subtree, one level after another.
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

            // Panel is the dependent in a one-to-one with Device. Example: deleting device 5,
            // which owns the Panel row with DeviceId 5, removes that panel. That in turn removes
            // ShowMsg rows whose ShowMsgPanelsId equals that panel's own Id.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Panel", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                    .WithOne("Panel")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Panel", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

            // Public LEDs require a keyboard and are deleted with it. Their links to logical
            // elements go too, because that join table cascades.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("PublicLeds")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Keyboard");
            });

            // A ray optionally has a parent panel device and is deleted when that device is
            // deleted. This also removes its logical elements and its FireZone and ExitsDevices
            // rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("Rays")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

            // Section has two parents with different rules. The keyboard is required and cascades,
            // while the Zone group is optional and set to null.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Sections")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // SetNull keeps the section when its zone group is deleted. Code reading
                // Section.Zone must expect null after such a delete.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                    .WithMany("Sections")
                    .HasForeignKey("ZoneId")
                    .OnDelete(DeleteBehavior.SetNull);

                b.Navigation("Keyboard");

                b.Navigation("Zone");
            });

            // A tactic is deleted along with its parent panel device. Its TacticElement rows
            // follow through their own cascade.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                    .WithMany("Tactics")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

            // A TacticElement can be removed from either direction: by deleting its logical
            // element or by deleting its tactic.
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

            // ShowMsg rows cascade from both a Device and a Panel. Deleting a device can remove
            // rows twice over: directly as ShowMsgDevicesId, and through its own Panel as
            // ShowMsgPanelsId.
            modelBuilder.Entity("DevicePanel", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", null)
                    .WithMany()
                    .HasForeignKey("ShowMsgDevicesId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // This foreign key targets the Panel entity, so the stored value is a Panel Id. A
                // Device Id with the same number would point at a different row.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Panel", null)
                    .WithMany()
                    .HasForeignKey("ShowMsgPanelsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

            // Removing a device or a ray clears their ExitsDevices pairs. Both required keys
            // cascade.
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

            // Leakage link rows disappear when either their device or their section is deleted.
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

            // Door link rows follow the same rule: both required foreign keys cascade.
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

            // Done-ok link rows are removed with either their device or their section.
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

            // Both sides of GroupGroup point at Groups and cascade. Deleting a group removes every
            // additional-group pair it appears in, whichever column holds it, while the other
            // groups in those pairs are kept.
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

            // The reserve-group pairs cascade the same way from either column.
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

            // Deleting a logical element or a key removes their rows in
            // KeyDevicesToLogicalElement.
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

            // The zone-side key link cascades from both Key and LogicalElement.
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

            // The device-side LED link is removed with either its logical element or its LED.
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

            // The zone-side LED link follows the same cascade on both foreign keys.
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

            // DevicesId here refers to LogicalElement, not Device, despite the column name.
            // Deleting a logical element or a public LED removes the link row.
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

            // Section and Ray pairs in FireZone are removed when either the section or the ray is
            // deleted.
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

            // The final pass registers the collection navigations that are the inverses of the
            // references above. Description.Devices is the inverse of Device.Description.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                b.Navigation("Devices");
            });

            // Device exposes a collection or one-to-one navigation for each relationship that
            // points at it. Entry, Exit, Keyboard and Panel are single references, because their
            // DeviceId indexes are unique.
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

            // GeneralSetting.Devices lists the devices whose SettingId names this setting.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
            {
                b.Navigation("Devices");
            });

            // A group exposes its logical elements and the sections that use it as their Zone.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.Navigation("LogicalElements");

                b.Navigation("Sections");
            });

            // A keyboard exposes the four collections that cascade from it: keys, LEDs, public
            // LEDs and sections.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                b.Navigation("Keys");

                b.Navigation("Leds");

                b.Navigation("PublicLeds");

                b.Navigation("Sections");
            });

            // Children is the inverse of LogicalElement.Parent, and TacticElements lists the
            // tactic entries that reference this element.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
            {
                b.Navigation("Children");

                b.Navigation("TacticElements");
            });

            // Ray.LogicalElements lists the elements whose RayId names the ray.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
            {
                b.Navigation("LogicalElements");
            });

            // Tactic.TacticElements lists the entries whose TacticId names the tactic.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.Navigation("TacticElements");
            });
        }
    }
}
