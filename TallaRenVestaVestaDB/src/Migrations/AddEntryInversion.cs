/*
 * Adds a required boolean InvertAlarm column to the Entries table and removes it again on
 * rollback. Up and Down are exact opposites: Up creates the column with a default so existing rows
 * stay valid, and Down drops it, losing whatever values it held. BuildTargetModel describes the
 * whole relational model as it stands once Up has run. It first declares every entity's columns,
 * keys and indexes, then the relationships and their delete rules, and finally the navigations on
 * the principal side. The DbContext attribute ties the migration to VestaDb, and the Migration
 * attribute gives the identifier by which it is ordered and recorded as applied.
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
    /// Binds this migration to the VestaDb context, so the migrations tool only applies it to
    /// databases managed through that context. The identifier in the Migration attribute below is
    /// stored in the migrations history table once Up succeeds, and its sort order decides where
    /// this step runs relative to other migrations.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20220512072532_AddEntryInversion")]
    public class AddEntryInversion : Migration
    {
        /// <summary>
        /// Applies the schema change. It adds one column to Entries and touches no other table,
        /// index or relationship, so existing foreign keys and data in other tables are unaffected.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is declared not nullable, so rows already in Entries must receive a value
            // when the column appears. defaultValue false fills them with 0, because booleans are
            // stored as INTEGER here, so every previously saved entry reads back as not inverted.
            // Without the default, adding a NOT NULL column to a table that already has rows would
            // fail. The column type must stay INTEGER to match the InvertAlarm property described
            // in BuildTargetModel.
            migrationBuilder.AddColumn<bool>(
                name: "InvertAlarm",
                table: "Entries",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <summary>
        /// Reverses Up when the database is rolled back past this migration. Only the InvertAlarm
        /// column is removed; the rest of Entries and its data remain.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards every stored InvertAlarm value, so re-applying Up
            // afterwards restores the column with all rows set back to false, not to their earlier
            // values.
            migrationBuilder.DropColumn(
                name: "InvertAlarm",
                table: "Entries");
        }

        /// <summary>
        /// Describes the complete model after this migration as a set of string-named entities, so
        /// it does not depend on the current entity classes. It runs in three passes over the same
        /// entity names: properties, keys and indexes first, then foreign keys with their delete
        /// rules, then the principal-side navigations. Calling Entity again with a name already
        /// seen adds to that entity's configuration rather than creating a second one. A property,
        /// key or table name changed here without a matching schema change would make the model
        /// disagree with the real database.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // Records the EF Core version annotation that the model carries; it does not change
            // any table or column.
            modelBuilder.HasAnnotation("ProductVersion", "6.0.5");

            // Join entity for the many-to-many link between AccessKey and Key. It has no class of
            // its own and is identified only by this name. Its two integer columns become foreign
            // keys in the relationship pass further down.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // The composite key over both foreign key columns allows each AccessKey and
                    // Key pair only once; inserting the same pair twice violates the key.
                    b.HasKey("AccessKeysId", "KeysId");

                    // Only KeysId gets a separate index, because the composite key already starts
                    // with AccessKeysId and so serves lookups by that column. This one covers
                    // lookups and cascading deletes that start from the Key side.
                    b.HasIndex("KeysId");

                    // The table name differs from the entity name, so queries and migrations must
                    // use AccessKeyUseKeys. Casting null to string selects the overload that takes
                    // a schema name, and a null schema keeps the database default.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Join entity linking AccessKey and Keyboard many-to-many. It follows the same pattern
            // as the previous one: a composite key over both ids and an extra index on the second
            // id.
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

            // First of two separate many-to-many links between AccessKey and LogicalElement. The
            // trailing 1 on the next entity's name only keeps the two join entities apart. This
            // one is stored in the devices table and uses the AccessKeysDevicesId column.
            modelBuilder.Entity("AccessKeyLogicalElement", b =>
                {
                    b.Property<int>("AccessKeysDevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // The composite key prevents the same access key and logical element pair from
                    // appearing twice in this particular link. The same pair may still appear once
                    // in the second link, which is stored in a separate table.
                    b.HasKey("AccessKeysDevicesId", "DeviceLogicalElementsId");

                    b.HasIndex("DeviceLogicalElementsId");

                    b.ToTable("AccessKeysDevicesToLogicalElement", (string)null);
                });

            // Second AccessKey to LogicalElement link, kept in its own table with zone-named
            // columns. A logical element can therefore be attached to an access key through either
            // link independently.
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

            // AccessKey entity. Its integer Id is generated by the database on insert, so new rows
            // should leave Id at its default and read the assigned value back after saving.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    // Code is a TEXT column with no required flag, so rows may store null here.
                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Description entity. Devices reference it through an optional foreign key that is set
            // to null, rather than cascaded, when a description is deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasColumnType("TEXT");

                    // Stored as INTEGER, like every boolean in this model: 0 for false and 1 for
                    // true.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("Descriptions");
                });

            // Device entity, the hub of the model. Entries, exits, keyboards, panels, groups,
            // rays, tactics and logical elements all hang off it through the relationships
            // configured below, and devices can nest inside other devices through two separate
            // self-references.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is nullable, so a device can exist without a numeric address;
                    // AddressString is a separate text column and is not derived from it by
                    // anything in this model.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    // DescriptionId, DeviceTypeId, ParentId, ParentPanelId and SettingId are all
                    // nullable integers, which makes every one of the Device's outgoing
                    // relationships optional.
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

                    // ParentId and ParentPanelId both point back to Device, but through two
                    // different relationships with their own navigation pairs: Parent with
                    // Children, and ParentPanel with ChildrenDevices.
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

                    // Each nullable foreign key column gets its own index here, one per outgoing
                    // relationship. These indexes support joins to the referenced rows and the
                    // cascade or set-null work done when a referenced row is deleted.
                    b.HasKey("Id");

                    b.HasIndex("DescriptionId");

                    b.HasIndex("DeviceTypeId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");
                });

            // DeviceType entity. Devices point to it optionally, and no delete behavior is
            // configured for that link further down.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("EDeviceType")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("HasChildrenDevice")
                        .HasColumnType("INTEGER");

                    // Plain integer columns with no range or check constraint in the model; any
                    // limit on these values has to be enforced outside the database schema.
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

            // Entry entity, the table this migration changes. Each Entry belongs to exactly one
            // Device through the required DeviceId.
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

                    // The property added by Up. It is mapped as a non-nullable bool on INTEGER,
                    // which matches the column created there with a default of false.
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

                    // The unique index on DeviceId turns the Device to Entry link into one-to-one:
                    // saving a second Entry for the same device violates the index.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Entries");
                });

            // Exit entity, tied one-to-one to a Device in the same way as Entry, through a
            // required, uniquely indexed DeviceId.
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

                    // Unlike the other flags on Exit, these three booleans are nullable. A row can
                    // therefore hold true, false or null, and code reading them must handle the
                    // null case.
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

                    // Unique index enforcing at most one Exit per Device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Exits");
                });

            // GeneralSetting entity. Devices refer to it through the optional SettingId, and it
            // has no outgoing foreign keys of its own.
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

                    // MinFloor and MaxFloor are independent integer columns; nothing in the schema
                    // requires MinFloor to be less than or equal to MaxFloor.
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

            // Group entity. A group can belong to a panel device, owns logical elements and
            // sections, and is linked to other groups through two self-referencing many-to-many
            // tables.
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

                    // Optional owner device. When that device is deleted, its groups are deleted
                    // with it through the cascade configured below.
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

            // Key entity. Every key must belong to a Keyboard through the required KeyboardId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Action is nullable here, while AccessKey's Action is a required integer, so
                    // the two columns cannot be treated the same way when read.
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

            // Keyboard entity, one-to-one with a Device. It owns keys, LEDs, public LEDs and
            // sections, all of which are deleted along with it.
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

                    // The unique index limits each device to a single Keyboard row.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Led entity, owned by a Keyboard and linked to logical elements through two separate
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

                    // Mode is nullable, so a LED row may have no mode stored at all.
                    b.Property<int?>("Mode")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Sound")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.ToTable("Leds");
                });

            // LogicalElement entity. It can hang off a Device, a Group, a parent LogicalElement or
            // a Ray, and every one of these links is optional. Deleting any one of those owners
            // deletes the element.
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

                    // ParentId refers back to LogicalElement itself, which forms a tree of
                    // elements; the Parent and Children relationship below cascades deletes down
                    // that tree.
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

            // Panel entity, the third kind of one-to-one extension of Device after Entry and Exit,
            // besides Keyboard.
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

                    // DataVersion is a DateTime stored as TEXT, so ordering and comparison in the
                    // database work on the stored text form rather than on a native date type.
                    b.Property<DateTime>("DataVersion")
                        .HasColumnType("TEXT");

                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Password2")
                        .HasColumnType("TEXT");

                    b.Property<string>("Password3")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    // Unique index limiting each device to one Panel row.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Panels");
                });

            // PublicLed entity, owned by a Keyboard and linked many-to-many with logical elements.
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

            // Ray entity. It optionally belongs to a panel device, owns logical elements, and is
            // linked to devices and sections through join tables.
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

                    // The Ray key is Id alone. The Address and AddressString columns carry no
                    // unique index, so nothing in the schema prevents duplicate addresses.
                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Rays");
                });

            // Section entity. It must belong to a Keyboard and may point to a Group through
            // ZoneId.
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

                    // ZoneId points at the Group entity, not at a separate zone table. When that
                    // group is deleted, the set-null rule below clears this column and keeps the
                    // section.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // Tactic entity, optionally owned by a panel device and made up of TacticElement rows.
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

            // TacticElement entity. It optionally links one Tactic to one LogicalElement, and both
            // foreign keys are nullable.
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

            // Join entity between Device and Panel stored in the ShowMsg table. Its second column
            // refers to the Panel entity, not to another Device.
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

            // Join entity between Device and Ray stored in ExitsDevices; its primary key holds
            // each device and ray pair only once.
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

            // First of three independent Device to Section many-to-many links. They differ only in
            // their table and column names: leakage here, then door, then done-ok.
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

            // Door link between devices and sections, kept apart from the leakage and done-ok
            // links so one device can take part in each link separately.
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

            // Done-ok link between devices and sections; it uses the same composite key and single
            // extra index pattern as the other two.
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

            // Many-to-many from Group to Group stored in AdditionalGroups. Both columns refer to
            // the Group table, so a row records that one group is an additional group of another.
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

            // Second Group to Group link, stored in ReservGroups and separate from
            // AdditionalGroups, so the same pair of groups can appear in each table independently.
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

            // Join entity between Key and LogicalElement stored in KeyDevicesToLogicalElement.
            // Here the LogicalElement id comes first in the composite key.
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

            // Second Key to LogicalElement link, stored in ZonesToLogicalElement; here the Key id
            // leads the composite key instead.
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

            // Join entity between Led and LogicalElement for the devices link, stored in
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

            // Led to LogicalElement link for zones, in its own table separate from the devices
            // link.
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

            // Join entity between LogicalElement and PublicLed. DevicesId holds a LogicalElement
            // id, as the relationship pass below shows.
            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    b.Property<int>("DevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PublicLedsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("DevicesId", "PublicLedsId");

                    b.HasIndex("PublicLedsId");

                    // Without an explicit schema argument, the table name here is the same as the
                    // entity name.
                    b.ToTable("LogicalElementPublicLed");
                });

            // Join entity between Section and Ray stored in FireZone. FireSectionsId refers to
            // Section and FireZonesId refers to Ray.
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

            // The relationship pass begins here. Calling Entity again with a name already declared
            // above adds foreign keys to that entity, so the property names used here must match
            // those declared in the first pass.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // A null navigation name means the join row has no property pointing to the
                    // AccessKey. Cascade delete removes the join rows when an AccessKey goes, and
                    // IsRequired matches the non-nullable key column.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a Key likewise removes its join rows, so the link disappears
                    // whichever side is deleted, while the other side's row stays in place.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Key", null)
                        .WithMany()
                        .HasForeignKey("KeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Both sides of the AccessKey and Keyboard link are required and cascade, so deleting
            // either an access key or a keyboard only removes the link rows between them.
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

            // Deleting an access key or a logical element removes its rows from the devices link
            // table and leaves the other side intact.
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

            // Same cascading pair for the zones link, so deleting either side cleans up both link
            // tables independently.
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

            // Device's outgoing relationships. The string after each target type names the
            // navigation on Device, and WithMany names the collection on the target that holds the
            // matching devices.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    // SetNull means deleting a Description keeps its devices and clears their
                    // DescriptionId, so they simply lose their description.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // No delete behavior is given, so EF's default for an optional relationship
                    // applies; this link, unlike Description, does not use an explicit SetNull or
                    // Cascade.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", "DeviceType")
                        .WithMany("Devices")
                        .HasForeignKey("DeviceTypeId");

                    // Cascade on the Parent self-reference: deleting a device deletes every device
                    // whose ParentId points at it, and that repeats down each level of nesting.
                    // For example, deleting A removes its child B, and then B's own children.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A second cascading self-reference. A device is also removed when the device
                    // named in its ParentPanelId is deleted, even if its ParentId points somewhere
                    // else.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Optional link to GeneralSetting with no explicit delete rule, handled the
                    // same way as the DeviceType link above.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    // These calls register the reference navigations on Device that the
                    // relationships above use, so EF can populate them when loading related data.
                    b.Navigation("Description");

                    b.Navigation("DeviceType");

                    b.Navigation("Parent");

                    b.Navigation("ParentPanel");

                    b.Navigation("Setting");
                });

            // One-to-one between Device and Entry. Entry is the dependent side, so the foreign key
            // call has to name the Entry entity explicitly, because WithOne alone does not say
            // which side holds the key.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    // Required and cascading: deleting a device always deletes its Entry. Together
                    // with the unique index on DeviceId, each device has zero or one entries.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Entry")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Exit follows the same one-to-one, required, cascading pattern as Entry, with Exit
            // holding the foreign key.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Exit")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Optional owner for groups. Deleting the panel device cascades to its groups, and
            // from there to their logical elements and the Group-to-Group link rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Every Key needs a Keyboard; deleting the keyboard deletes its keys, which in turn
            // removes their access key and logical element link rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // One-to-one Device to Keyboard with Keyboard as the dependent side. Deleting the
            // device deletes the keyboard and everything it owns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Keyboard")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // LEDs are required children of a Keyboard and are deleted with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Leds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // Each of the four optional owners of a LogicalElement cascades. Deleting any one
            // Device, Group, Ray or parent element removes the element, its child elements, its
            // TacticElements and its rows in the key, LED, access key and public LED link tables.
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

                    // The self-reference builds the element tree: Parent is the single owner and
                    // Children is the matching collection declared at the end of the model.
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

            // One-to-one Device to Panel with Panel holding the foreign key. Deleting the device
            // removes the panel, and with it the panel's ShowMsg link rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Panel", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Panel")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Panel", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Public LEDs are required children of a Keyboard and are deleted with it, along with
            // their links to logical elements.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // Optional owner device for rays; deleting it removes the rays, then their logical
            // elements and their ExitsDevices and FireZone link rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // A Section is removed with its Keyboard but only loses its zone when the Group is
            // deleted. That gives two different delete outcomes on the same entity.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The navigation is called Zone but targets Group, and the collection on Group
                    // is Sections; any code following this link must treat zones as Group rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            // Optional owner device for tactics; deleting it deletes the tactics and, through the
            // next relationship, their elements.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // A TacticElement is deleted when either its LogicalElement or its Tactic is deleted,
            // even though both foreign keys are optional.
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

            // ShowMsg link: the first foreign key targets Device and the second targets Panel, so
            // deleting either a device or a panel removes the matching link rows.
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

            // ExitsDevices link between devices and rays; both sides are required and cascade.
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

            // Leakage link: deleting a device or a section removes only the link rows in
            // LeakageDevice.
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

            // Door link with the same cascading pair, affecting only the DoorDevice table.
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

            // Done-ok link with the same cascading pair, affecting only the DoneOkDevice table.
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

            // Both foreign keys point at Group, so deleting a group removes every AdditionalGroups
            // row in which it appears on either side, with no navigation on either end.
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

            // The same two-sided cascade for ReservGroups. A group deleted from Groups disappears
            // from both roles in this table as well.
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

            // Key and LogicalElement devices link; deleting either a logical element or a key
            // removes the matching rows.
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

            // Zones link between keys and logical elements, configured with the key side first;
            // the rules are the same two cascades.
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

            // Devices link between LEDs and logical elements; removing either side clears its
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

            // Zones link between LEDs and logical elements, with the same two cascades.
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

            // DevicesId is tied to LogicalElement here, not to Device, so deleting a Device
            // affects this table only indirectly through the logical elements it cascades to.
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

            // FireSectionsId targets Section and FireZonesId targets Ray; deleting a section or a
            // ray removes its FireZone rows.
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

            // The final pass declares the navigations on the principal side. Each name here must
            // match a WithMany or WithOne argument used above, or the relationship would be split.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Devices");
                });

            // Entry, Exit, Keyboard and Panel are single references, because they come from
            // one-to-one WithOne calls. The other names are collections filled by the many-side
            // relationships configured above.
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

            // Collection of devices that point to this type through the optional DeviceTypeId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.DeviceType", b =>
                {
                    b.Navigation("Devices");
                });

            // Collection of devices that use this setting through the optional SettingId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Navigation("Devices");
                });

            // LogicalElements and Sections are the groups' collections. Sections holds the
            // sections whose ZoneId points at this group.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Navigation("LogicalElements");

                    b.Navigation("Sections");
                });

            // The keyboard's four owned collections; each of them is required and cascades when
            // the keyboard is deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");

                    b.Navigation("Leds");

                    b.Navigation("PublicLeds");

                    b.Navigation("Sections");
                });

            // Children is the inverse of the Parent self-reference, and TacticElements lists the
            // tactic elements that refer to this element.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("TacticElements");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.Navigation("LogicalElements");
                });

            // Collection of the tactic's elements, matching the TacticElements relationship
            // configured earlier.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("TacticElements");
                });
#pragma warning restore 612, 618
        }
    }
}
