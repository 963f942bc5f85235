/*
 * Defines an EF Core migration for the VestaDb SQLite database that changes data, not schema. Up
 * runs one UPDATE that turns every Devices row whose Type is 54 into a UDPSHADevice row: it writes
 * that name into the DeviceTypeSettings discriminator and sets InternalLedOff to 1. Down does
 * nothing. BuildTargetModel records the whole model after that update in a fixed order: each
 * entity's columns, keys and indexes, then the Device subtypes that share the Devices table, then
 * foreign keys with their delete rules, then navigations. EF Core links the class to VestaDb and
 * orders it among the migrations through its two attributes.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(TallaRen.Vesta.Vesta.DB.Context.VestaDb))]
    [Migration("20241225133320_UDPSHAInternalLedOff")]
    public class UDPSHAInternalLedOff : Migration
    {
        /// <summary>
        /// Reclassifies existing rows instead of changing the schema. The model below adds no table
        /// or column, so this data update is the whole effect of Up.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // nameof yields the plain class name, so the SQL writes the same text as the
            // discriminator value "UDPSHADevice" registered for that entity in the model below.
            // Renaming the class changes this string, and it would stop matching the value the
            // model expects when rows are read back.
            string updateSql = $"UPDATE Devices SET DeviceTypeSettings = \"{nameof(UDPSHADevice)}\", " +
                $"{nameof(UDPSHADevice.InternalLedOff)} = 1 WHERE Type=54";

            // The SQL goes to the database as written. EF Core does not check it against the
            // model, so the column and value names above must match the model by hand.
            migrationBuilder.Sql(updateSql);
        }

        /// <summary>
        /// Down makes no change to data. Rolling back past this migration leaves the reclassified
        /// rows and their InternalLedOff value as they are.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder) { }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // This snapshot is the model as it stands after this migration. EF Core compares it
            // with the next model to work out the following migration, so it has to describe the
            // classes exactly and is not edited by hand.
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.2");

            // Shared-type join entity for a many-to-many relation between AccessKey and Key. The
            // composite key (AccessKeysId, KeysId) allows each pair only once.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // Holds an AccessKeys id. The int is not nullable, so each link row names
                    // exactly one access key, and the relation further down deletes the row
                    // together with that key.
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    // Holds a Keys id. Together with AccessKeysId it makes up the whole row,
                    // because the join table has no other columns and no surrogate id.
                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // The composite primary key already serves lookups that start with
                    // AccessKeysId. The separate index below covers lookups from the Key side.
                    b.HasKey("AccessKeysId", "KeysId");

                    // When a Key is deleted, the cascade looks up its link rows by KeysId, and
                    // this index serves that lookup.
                    b.HasIndex("KeysId");

                    // The (string)null schema argument puts the join table in the default schema.
                    // The table name is set here, not taken from the entity name.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Join between AccessKey and Keyboard. A pair can appear only once because both ids
            // form the key.
            modelBuilder.Entity("AccessKeyKeyboard", b =>
                {
                    // Holds an AccessKeys id. It is required, like every column in these join
                    // tables.
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    // Holds a Keyboards id. Deleting that keyboard removes the link row through
                    // the cascade set further down.
                    b.Property<int>("KeyboardsId")
                        .HasColumnType("INTEGER");

                    // Composite key in the order (access key, keyboard), so the index it builds
                    // begins with AccessKeysId.
                    b.HasKey("AccessKeysId", "KeyboardsId");

                    // The primary key already begins with AccessKeysId, so only KeyboardsId needs
                    // an index of its own.
                    b.HasIndex("KeyboardsId");

                    // The table name AccessKeysKeyboards is not the entity name AccessKeyKeyboard.
                    // Raw SQL against this relation has to use the table name.
                    b.ToTable("AccessKeysKeyboards", (string)null);
                });

            // Join between AccessKey and LogicalElement for the devices side. A second join to the
            // same two types follows for the zones side, which is why a suffix 1 is needed to tell
            // the entity names apart.
            modelBuilder.Entity("AccessKeyLogicalElement", b =>
                {
                    // Despite the Devices in its name, the relation further down points this
                    // column at AccessKeys, not at the Devices table.
                    b.Property<int>("AccessKeysDevicesId")
                        .HasColumnType("INTEGER");

                    // Holds a LogicalElements id. The relation further down removes the row when
                    // that logical element is deleted.
                    b.Property<int>("DeviceLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // Key in the order (access key, logical element). The reverse lookup is served
                    // by the index that follows.
                    b.HasKey("AccessKeysDevicesId", "DeviceLogicalElementsId");

                    // Index on the second key column, for cascades and lookups that start from the
                    // LogicalElement side.
                    b.HasIndex("DeviceLogicalElementsId");

                    // Device-side links live in AccessKeysDevicesToLogicalElement, while the
                    // zone-side twin below uses AccessKeysZonesToLogicalElement. One pair can
                    // therefore sit in both tables at once.
                    b.ToTable("AccessKeysDevicesToLogicalElement", (string)null);
                });

            // Second AccessKey–LogicalElement join, stored in its own table so that zone links
            // stay apart from device links.
            modelBuilder.Entity("AccessKeyLogicalElement1", b =>
                {
                    // Holds an AccessKeys id, again despite the Zones in its name.
                    b.Property<int>("AccessKeysZonesId")
                        .HasColumnType("INTEGER");

                    // Holds a LogicalElements id, the same kind of id as DeviceLogicalElementsId
                    // in the table above.
                    b.Property<int>("ZoneLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // Within this table each access key and logical element pair appears at most
                    // once.
                    b.HasKey("AccessKeysZonesId", "ZoneLogicalElementsId");

                    // Index for lookups and cascades that start from the LogicalElement side, as
                    // in the device-side table.
                    b.HasIndex("ZoneLogicalElementsId");

                    // This is the table name that raw SQL on zone links must use.
                    b.ToTable("AccessKeysZonesToLogicalElement", (string)null);
                });

            // Join between AccessKey and Panel. Panel rows live in the Devices table, so PanelsId
            // holds a Devices id.
            modelBuilder.Entity("AccessKeyPanel", b =>
                {
                    // Holds an AccessKeys id and is deleted with that access key.
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    // The foreign key constraint in SQLite only checks that the id exists in
                    // Devices. It cannot read DeviceTypeSettings, so the rule that the row is a
                    // panel lives in the EF model alone.
                    b.Property<int>("PanelsId")
                        .HasColumnType("INTEGER");

                    // Composite key, so a given access key is linked to a given panel at most
                    // once.
                    b.HasKey("AccessKeysId", "PanelsId");

                    // Lets the cascade from a deleted panel find its access key links by PanelsId.
                    b.HasIndex("PanelsId");

                    // The table is named PanelsAccessKeys, with the two names in the opposite
                    // order from the entity AccessKeyPanel.
                    b.ToTable("PanelsAccessKeys", (string)null);
                });

            // Access key entity. It has no foreign key column of its own, and all its links to
            // keys, keyboards, logical elements and panels run through the join tables above.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // Generated on add: SQLite assigns the INTEGER primary key when a row is
                    // inserted without one.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Non-nullable int, so every row carries a number here. The model gives the
                    // values no meaning.
                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    // There is no IsRequired, so the column accepts NULL. DeviceTypeSettings is
                    // the only string in this model marked required.
                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    // Guids are stored as TEXT, because SQLite has no native Guid type.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Nullable TEXT with no length limit and no unique index, so two access keys
                    // may share a name.
                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // Single-column key on Id, which is the value every access key column in the
                    // join tables holds.
                    b.HasKey("Id");

                    // Table AccessKeys. Deleting a row here cascades to its rows in all five
                    // AccessKey join tables.
                    b.ToTable("AccessKeys");
                });

            // Description entity. Descriptions form a tree through ParentId, and devices refer to
            // them through DescriptionId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    // Key assigned by SQLite on insert, as for the other entities with
                    // ValueGeneratedOnAdd.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable TEXT with no length limit, unlike the discriminator column of
                    // Devices.
                    b.Property<string>("Abbreviation")
                        .HasColumnType("TEXT");

                    // Required Guid stored as TEXT. No unique index is defined on it.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Plain bool stored as 0 or 1. Nothing here stops several rows from holding
                    // true at once.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    // Nullable TEXT. It is a separate column from Devices.Notation despite the
                    // same name.
                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    // A nullable ParentId lets descriptions form a tree. A null value marks a
                    // root.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    // Primary key on Id. ParentId of child descriptions and DescriptionId of
                    // devices point to it.
                    b.HasKey("Id");

                    // Serves the cascade on ParentId: when a description is deleted, SQLite finds
                    // its children through this index.
                    b.HasIndex("ParentId");

                    // The Descriptions table holds roots and children alike, and no separate table
                    // splits the levels.
                    b.ToTable("Descriptions");
                });

            // Base of a table-per-hierarchy mapping. Every device subtype below is stored in this
            // one Devices table, and the discriminator column selects the subtype.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    // Assigned by SQLite on insert. All device kinds take their Id from this one
                    // column, so ids are unique across every kind.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Stored as 0 or 1. It is separate from State below, and the model sets no
                    // rule between the two.
                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Nullable, so a device may have no numeric address. By contrast, Key.Address
                    // and Led.Address are required.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    // Kept next to the numeric Address. The model does not tie the two together,
                    // so they may disagree.
                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    // Plain count column that is not nullable. It therefore always holds a number,
                    // 0 included.
                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    // Nullable link to Descriptions. Null means no description, and deleting the
                    // description puts the value back to null.
                    b.Property<int?>("DescriptionId")
                        .HasColumnType("INTEGER");

                    // Discriminator column. It is required and holds at most 21 characters. The
                    // longest value in this model is "PowerSupplyDevice" or "DetectorIprDevice",
                    // each 17 characters, so a new subtype name over 21 characters would not fit.
                    b.Property<string>("DeviceTypeSettings")
                        .IsRequired()
                        .HasMaxLength(21)
                        .HasColumnType("TEXT");

                    // Required Guid with no unique index, so the database does not reject two
                    // devices with the same value.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Free TEXT, so floor values compare and sort as strings, not as numbers.
                    b.Property<string>("Floor")
                        .HasColumnType("TEXT");

                    // Flag stored as 0 or 1, kept beside TextForLoading.
                    b.Property<bool>("IsUniqTextForLoading")
                        .HasColumnType("INTEGER");

                    // Nullable TEXT with no length limit.
                    b.Property<string>("NameRoom")
                        .HasColumnType("TEXT");

                    // Nullable TEXT, separate from the Notation column of Descriptions.
                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    // Because room numbers are TEXT, they sort as strings: "10" comes before "9".
                    b.Property<string>("NumberRoom")
                        .HasColumnType("TEXT");

                    // Self-reference: a device can sit under another device. See the relation
                    // further down for what happens on delete.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    // Separate link to the owning panel, kept apart from ParentId. A device can
                    // therefore have a direct parent and a panel that differ.
                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    // No unique index is defined, so the database accepts duplicate serial
                    // numbers.
                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT");

                    // Nullable link to GeneralSettings. Null means the device has no settings row.
                    b.Property<int?>("SettingId")
                        .HasColumnType("INTEGER");

                    // Stored as 0 or 1.
                    b.Property<bool>("State")
                        .HasColumnType("INTEGER");

                    // Nullable TEXT kept beside the IsUniqTextForLoading flag. No constraint links
                    // the two.
                    b.Property<string>("TextForLoading")
                        .HasColumnType("TEXT");

                    // Type is a stored INTEGER code, separate from the discriminator. The
                    // migration above selects rows by this column.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // Primary key on Id. Every subtype shares it because every subtype shares the
                    // table.
                    b.HasKey("Id");

                    // Serves the SetNull update: when a description is deleted, its devices are
                    // found through this index.
                    b.HasIndex("DescriptionId");

                    // Serves the cascade down the device tree by ParentId.
                    b.HasIndex("ParentId");

                    // Serves the cascade from a deleted panel to the devices whose ParentPanelId
                    // points at it.
                    b.HasIndex("ParentPanelId");

                    // Index on SettingId, for finding the devices of a given general settings row.
                    b.HasIndex("SettingId");

                    // Every subtype below maps to this same table, either implicitly or by
                    // repeating ToTable("Devices") to rename columns.
                    b.ToTable("Devices");

                    // The base type's own discriminator value is "Device". Rows holding any value
                    // with no matching subtype cannot be read as a known type.
                    b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

                    // Table-per-hierarchy strategy. Subtype properties become columns of Devices
                    // that are null, or left unused, for rows of other kinds.
                    b.UseTphMappingStrategy();
                });

            // General settings entity. Devices point to it through SettingId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // First of two optional extra floor names, each a nullable TEXT column.
                    b.Property<string>("AdditionalFloor1")
                        .HasColumnType("TEXT");

                    // Second extra floor name. It is not tied to AdditionalFloor1.
                    b.Property<string>("AdditionalFloor2")
                        .HasColumnType("TEXT");

                    // Nullable TEXT with no length limit.
                    b.Property<string>("ConstructionDescription")
                        .HasColumnType("TEXT");

                    // Nullable TEXT beside ConstructionDescription.
                    b.Property<string>("ConstructionName")
                        .HasColumnType("TEXT");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Non-nullable int. No rule ties it to ExitCategory below.
                    b.Property<int>("EntryCategory")
                        .HasColumnType("INTEGER");

                    // Non-nullable int, the counterpart of EntryCategory.
                    b.Property<int>("ExitCategory")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("IsBasement")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1, independent of IsBasement.
                    b.Property<bool>("IsZeroFloor")
                        .HasColumnType("INTEGER");

                    // Non-nullable int upper floor.
                    b.Property<int>("MaxFloor")
                        .HasColumnType("INTEGER");

                    // No check constraint ties MinFloor to MaxFloor, so the database accepts a
                    // MinFloor greater than MaxFloor.
                    b.Property<int>("MinFloor")
                        .HasColumnType("INTEGER");

                    // Stored as TEXT with no length limit in the model.
                    b.Property<string>("PasswordConfig")
                        .HasColumnType("TEXT");

                    // First of eight TextSetting columns. Each is its own nullable TEXT with no
                    // length limit.
                    b.Property<string>("TextSettingDetector")
                        .HasColumnType("TEXT");

                    // Nullable TEXT.
                    b.Property<string>("TextSettingEntry")
                        .HasColumnType("TEXT");

                    // Nullable TEXT, independent of TextSettingEntry.
                    b.Property<string>("TextSettingExit")
                        .HasColumnType("TEXT");

                    // Nullable TEXT.
                    b.Property<string>("TextSettingIC")
                        .HasColumnType("TEXT");

                    // Nullable TEXT, a column of GeneralSettings, not of the Panel rows in
                    // Devices.
                    b.Property<string>("TextSettingPanel")
                        .HasColumnType("TEXT");

                    // Nullable TEXT.
                    b.Property<string>("TextSettingPowerSupply")
                        .HasColumnType("TEXT");

                    // Nullable TEXT.
                    b.Property<string>("TextSettingSiren")
                        .HasColumnType("TEXT");

                    // Last of the eight TextSetting columns.
                    b.Property<string>("TextSettingStartModule")
                        .HasColumnType("TEXT");

                    // Primary key, the target of Devices.SettingId.
                    b.HasKey("Id");

                    // The GeneralSettings table. The model does not limit it to one row.
                    b.ToTable("GeneralSettings");
                });

            // Group entity. Its links to other groups run through the AdditionalGroups and
            // ReservGroups tables further down.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable address, like Device.Address.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    // Text address kept next to Address and not tied to it.
                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    // Stored as int, not bool, so it can hold more than two values.
                    b.Property<int>("AutoOnInit")
                        .HasColumnType("INTEGER");

                    // Also an int rather than a bool, like Ray.Blocked.
                    b.Property<int>("Blocked")
                        .HasColumnType("INTEGER");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("FailureIfAuxFailure")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1, independent of FailureIfAuxFailure.
                    b.Property<bool>("FailureIfReserveFailure")
                        .HasColumnType("INTEGER");

                    // Non-nullable int beside the IsGeneralGroup flag. The model sets no rule
                    // between them.
                    b.Property<int>("GeneralGroupType")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("IgnoreReset")
                        .HasColumnType("INTEGER");

                    // Int like AutoOnInit, not a bool.
                    b.Property<int>("InitOn")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("IsGeneralGroup")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("IsSoundZone")
                        .HasColumnType("INTEGER");

                    // Nullable name with no unique index.
                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // Nullable link to a panel. A group with null here is not reached by any panel
                    // delete.
                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("RestoreAutoOnDoor")
                        .HasColumnType("INTEGER");

                    // Int, not bool.
                    b.Property<int>("ResumeStartRestart")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("SkipStartMsg")
                        .HasColumnType("INTEGER");

                    // Three separate start delay columns are kept as independent ints. No relation
                    // between them is enforced at the database level.
                    b.Property<int>("StartDelay")
                        .HasColumnType("INTEGER");

                    // Second of the three start delays.
                    b.Property<int>("StartDelay2")
                        .HasColumnType("INTEGER");

                    // Third of the three start delays.
                    b.Property<int>("StartDelay3")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("StartReserveIfSuccessOff")
                        .HasColumnType("INTEGER");

                    // Plain int. No range is set for it in the model.
                    b.Property<int>("StartStepCount")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("StartStepTime")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("StartSuccessTime")
                        .HasColumnType("INTEGER");

                    // Plain int, independent of the start delays.
                    b.Property<int>("StopDelay")
                        .HasColumnType("INTEGER");

                    // An int, unlike the bool StopIfStartReserve below.
                    b.Property<int>("StopIfNoStart")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("StopIfStartReserve")
                        .HasColumnType("INTEGER");

                    // Type int, independent of GeneralGroupType.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // Primary key. It is the target of both group self-joins, of Section.ZoneId
                    // and of LogicalElement.GroupId.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted panel to its groups.
                    b.HasIndex("ParentPanelId");

                    // The Groups table.
                    b.ToTable("Groups");
                });

            // Key entity. Each key sits on one keyboard, and KeyboardId is required.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Non-nullable int.
                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Nullable int, unlike AccessKey.Action, so a key may have no action value.
                    b.Property<int?>("Action")
                        .HasColumnType("INTEGER");

                    // Required int, unlike the nullable Device.Address.
                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    // Plain TEXT column, not a link to the Descriptions table.
                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // FontSize maps to REAL, SQLite's floating point type for double.
                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // Required foreign key to Keyboards: a key always belongs to one keyboard and
                    // is removed with it.
                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    // Orientation stored as int. Keyboard, Led and Section have a column of the
                    // same name.
                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // Primary key, referenced by the KeysId, KeysDevicesId and KeysZonesId join
                    // columns.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted keyboard to its keys.
                    b.HasIndex("KeyboardId");

                    // The Keys table.
                    b.ToTable("Keys");
                });

            // Keyboard entity in its own table, unlike Modbus and Panel, whose settings of the
            // same names live in Devices.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // A column of Keyboards. The same name in Modbus and Panel refers to a Devices
                    // column instead.
                    b.Property<bool>("CheckConnectRs1")
                        .HasColumnType("INTEGER");

                    // Keyboards column, separate from the Devices column of the same name.
                    b.Property<bool>("CheckConnectRs2")
                        .HasColumnType("INTEGER");

                    // A column of Keyboards, separate from Panel's CheckLoopRs in Devices.
                    b.Property<bool>("CheckLoopRs")
                        .HasColumnType("INTEGER");

                    // Required int, so each keyboard belongs to exactly one device.
                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // REAL, like Key.FontSize.
                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // The uint property is stored in INTEGER, which SQLite keeps as a signed
                    // 64-bit value, so the full uint range fits.
                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    // Nullable TEXT with no length limit, separate from the OldConfig column in
                    // Devices.
                    b.Property<string>("OldConfig")
                        .HasColumnType("TEXT");

                    // Plain int.
                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    // Primary key. Keys, Leds, PublicLeds, Sections and the AccessKeysKeyboards
                    // join rows point to it.
                    b.HasKey("Id");

                    // The unique index on DeviceId makes the Keyboard–Device link one-to-one. A
                    // second keyboard for the same device is rejected by the database.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    // The Keyboards table.
                    b.ToTable("Keyboards");
                });

            // LED entity. Each LED sits on one keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Required int address.
                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    // Plain TEXT, not a link to Descriptions.
                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // REAL, like the other FontSize columns.
                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // Required foreign key to Keyboards, deleted together with the keyboard.
                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    // Nullable int, so an LED may have no mode.
                    b.Property<int?>("Mode")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("Sound")
                        .HasColumnType("INTEGER");

                    // Primary key, referenced by the LedsDevicesId and LedsZonesId join columns.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted keyboard to its LEDs.
                    b.HasIndex("KeyboardId");

                    // The Leds table.
                    b.ToTable("Leds");
                });

            // Logical element entity. It can hang off a device, a group or a ray, and logical
            // elements form a tree through ParentId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable, so an element need not belong to a device.
                    b.Property<int?>("DeviceId")
                        .HasColumnType("INTEGER");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Plain int, not a foreign key: no relation below uses this column.
                    b.Property<int>("GroupDevice")
                        .HasColumnType("INTEGER");

                    // Nullable link to Groups. The unique index below makes it one-to-one.
                    b.Property<int?>("GroupId")
                        .HasColumnType("INTEGER");

                    // Nullable self-reference, where null marks a root.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    // Nullable link to Rays, made one-to-one by its unique index like GroupId.
                    b.Property<int?>("RayId")
                        .HasColumnType("INTEGER");

                    // Primary key, the target of many join columns and of
                    // TacticElement.LogicalElementId.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted device to its logical elements.
                    b.HasIndex("DeviceId");

                    // Unique, yet the column is nullable: in SQLite, rows with null GroupId do not
                    // clash. Each group has at most one logical element.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    // Serves the cascade down the logical element tree.
                    b.HasIndex("ParentId");

                    // Same rule for rays. A ray can own at most one logical element, and null
                    // RayId values may repeat.
                    b.HasIndex("RayId")
                        .IsUnique();

                    // The LogicalElements table.
                    b.ToTable("LogicalElements");
                });

            // Public LED entity, attached to one keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Plain int.
                    b.Property<int>("FailType")
                        .HasColumnType("INTEGER");

                    // Required foreign key to Keyboards.
                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("Sound")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("Use")
                        .HasColumnType("INTEGER");

                    // Primary key, referenced by PublicLedsId in LogicalElementPublicLed.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted keyboard.
                    b.HasIndex("KeyboardId");

                    // The PublicLeds table.
                    b.ToTable("PublicLeds");
                });

            // Ray entity. It may belong to a panel and own one logical element.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable address, like Group.Address.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    // Text address kept beside Address and not tied to it.
                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    // Plain int.
                    b.Property<int>("Algorithm")
                        .HasColumnType("INTEGER");

                    // Int, like Group.Blocked.
                    b.Property<int>("Blocked")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("ERayType")
                        .HasColumnType("INTEGER");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Nullable name with no unique index.
                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // Nullable link to a panel. Rays with null here survive every panel delete.
                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("Reask")
                        .HasColumnType("INTEGER");

                    // Plain int, independent of Reask.
                    b.Property<int>("ReaskTime")
                        .HasColumnType("INTEGER");

                    // Primary key, referenced by RayId, ExitsRaysId and FireZonesId.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted panel to its rays.
                    b.HasIndex("ParentPanelId");

                    // The Rays table.
                    b.ToTable("Rays");
                });

            // Script entity. The unique PanelId index gives each device at most one script.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable TEXT with no length limit, so a script body of any length fits.
                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Nullable name with no unique index.
                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // Nullable, so a script may belong to no device.
                    b.Property<int?>("PanelId")
                        .HasColumnType("INTEGER");

                    // Primary key on Id.
                    b.HasKey("Id");

                    // At most one script per device id. Rows with null PanelId may repeat.
                    b.HasIndex("PanelId")
                        .IsUnique();

                    // The Scripts table.
                    b.ToTable("Scripts");
                });

            // Section entity. Each section sits on one keyboard and may belong to one group as its
            // zone.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Required int address.
                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    // Plain TEXT, not a link to Descriptions.
                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // REAL, like the other FontSize columns.
                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // Required foreign key to Keyboards.
                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("LeakageSound")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    // Nullable link to Groups, despite the Zone name. Deleting the group sets it
                    // back to null.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    // Primary key, referenced by the three Device–Section join tables and by
                    // FireZone.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted keyboard to its sections.
                    b.HasIndex("KeyboardId");

                    // Serves the SetNull update when a group is deleted.
                    b.HasIndex("ZoneId");

                    // The Sections table.
                    b.ToTable("Sections");
                });

            // Tactic entity. It may belong to a panel and holds tactic elements.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Required int address.
                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Plain int, not a flag and not a foreign key.
                    b.Property<int>("GlobalTactic")
                        .HasColumnType("INTEGER");

                    // Nullable name with no unique index.
                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // Nullable link to a panel, deleted with that panel.
                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // Primary key, the target of TacticElement.TacticId.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted panel to its tactics.
                    b.HasIndex("ParentPanelId");

                    // The Tactics table.
                    b.ToTable("Tactics");
                });

            // Tactic element entity. It links a tactic to a logical element.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
                {
                    // Key assigned by SQLite on insert.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Required Guid, not unique.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Nullable, so an element may have no logical element.
                    b.Property<int?>("LogicalElementId")
                        .HasColumnType("INTEGER");

                    // Nullable as well, so a row can point at neither a tactic nor a logical
                    // element.
                    b.Property<int?>("TacticId")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // Primary key on Id.
                    b.HasKey("Id");

                    // Serves the cascade from a deleted logical element.
                    b.HasIndex("LogicalElementId");

                    // Serves the cascade from a deleted tactic.
                    b.HasIndex("TacticId");

                    // The TacticElements table.
                    b.ToTable("TacticElements");
                });

            // Join between any Device and a Panel. Both sides point into the Devices table.
            modelBuilder.Entity("DevicePanel", b =>
                {
                    // Holds the Devices id of a device of any kind.
                    b.Property<int>("ShowMsgDevicesId")
                        .HasColumnType("INTEGER");

                    // Also holds a Devices id. The relation further down types it as a Panel.
                    b.Property<int>("ShowMsgRootPanelsId")
                        .HasColumnType("INTEGER");

                    // Key in the order (device, panel), so each pair appears once.
                    b.HasKey("ShowMsgDevicesId", "ShowMsgRootPanelsId");

                    // Index for cascades and lookups from the panel side.
                    b.HasIndex("ShowMsgRootPanelsId");

                    // The table name ShowMsgRoot is unrelated to the entity name DevicePanel.
                    b.ToTable("ShowMsgRoot", (string)null);
                });

            // Join between Device and Ray.
            modelBuilder.Entity("DeviceRay", b =>
                {
                    // Holds a Devices id.
                    b.Property<int>("ExitsDevicesId")
                        .HasColumnType("INTEGER");

                    // Holds a Rays id.
                    b.Property<int>("ExitsRaysId")
                        .HasColumnType("INTEGER");

                    // Each device and ray pair appears once.
                    b.HasKey("ExitsDevicesId", "ExitsRaysId");

                    // Serves the cascade from a deleted ray.
                    b.HasIndex("ExitsRaysId");

                    // The table is named ExitsDevices, not DeviceRay.
                    b.ToTable("ExitsDevices", (string)null);
                });

            // Three joins between Device and Section. Each has its own table, so leakage, door and
            // done-ok links are kept apart, and the same pair may appear in more than one of them.
            modelBuilder.Entity("DeviceSection", b =>
                {
                    // Holds a Devices id for the leakage links.
                    b.Property<int>("LeakageDevicesId")
                        .HasColumnType("INTEGER");

                    // Holds a Sections id.
                    b.Property<int>("LeakageSectionsId")
                        .HasColumnType("INTEGER");

                    // Each device and section pair appears once in this table.
                    b.HasKey("LeakageDevicesId", "LeakageSectionsId");

                    // Serves the cascade from a deleted section.
                    b.HasIndex("LeakageSectionsId");

                    // Table LeakageDevice.
                    b.ToTable("LeakageDevice", (string)null);
                });

            // Door links between Device and Section.
            modelBuilder.Entity("DeviceSection1", b =>
                {
                    // Holds a Devices id.
                    b.Property<int>("DoorDevicesId")
                        .HasColumnType("INTEGER");

                    // Holds a Sections id.
                    b.Property<int>("DoorSectionsId")
                        .HasColumnType("INTEGER");

                    // Each pair appears once in the door table.
                    b.HasKey("DoorDevicesId", "DoorSectionsId");

                    // Serves the cascade from a deleted section.
                    b.HasIndex("DoorSectionsId");

                    // Table DoorDevice.
                    b.ToTable("DoorDevice", (string)null);
                });

            // Done-ok links between Device and Section.
            modelBuilder.Entity("DeviceSection2", b =>
                {
                    // Holds a Devices id.
                    b.Property<int>("DoneOkDevicesId")
                        .HasColumnType("INTEGER");

                    // Holds a Sections id.
                    b.Property<int>("DoneOkSectionsId")
                        .HasColumnType("INTEGER");

                    // Each pair appears once in the done-ok table.
                    b.HasKey("DoneOkDevicesId", "DoneOkSectionsId");

                    // Serves the cascade from a deleted section.
                    b.HasIndex("DoneOkSectionsId");

                    // Table DoneOkDevice.
                    b.ToTable("DoneOkDevice", (string)null);
                });

            // Self many-to-many on Group. The key order (child, parent) permits one row per pair,
            // and a group pointing to itself is not excluded here.
            modelBuilder.Entity("GroupGroup", b =>
                {
                    // Holds a Groups id.
                    b.Property<int>("AdditionalGroupsId")
                        .HasColumnType("INTEGER");

                    // Holds a Groups id as well. Both columns point into the same table.
                    b.Property<int>("ParentAdditionalGroupsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AdditionalGroupsId", "ParentAdditionalGroupsId");

                    // Index on the second key column, for cascades from the parent side.
                    b.HasIndex("ParentAdditionalGroupsId");

                    // Table AdditionalGroups.
                    b.ToTable("AdditionalGroups", (string)null);
                });

            // Second self-join on Group, in its own table, for reserve groups.
            modelBuilder.Entity("GroupGroup1", b =>
                {
                    // Here the parent column leads the key, the reverse of AdditionalGroups, where
                    // the child column leads.
                    b.Property<int>("ParentReservGroupsId")
                        .HasColumnType("INTEGER");

                    // Holds a Groups id.
                    b.Property<int>("ReservGroupsId")
                        .HasColumnType("INTEGER");

                    // Each parent and reserve group pair appears once, and a group linking to
                    // itself is not excluded.
                    b.HasKey("ParentReservGroupsId", "ReservGroupsId");

                    // Index on the second key column.
                    b.HasIndex("ReservGroupsId");

                    // Table ReservGroups.
                    b.ToTable("ReservGroups", (string)null);
                });

            // Device-side join between Key and LogicalElement.
            modelBuilder.Entity("KeyLogicalElement", b =>
                {
                    // Holds a LogicalElements id. Here the logical element leads the key, the
                    // reverse of the AccessKey joins.
                    b.Property<int>("DeviceLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // Holds a Keys id, despite the Devices in its name.
                    b.Property<int>("KeysDevicesId")
                        .HasColumnType("INTEGER");

                    // Each pair appears once in this table.
                    b.HasKey("DeviceLogicalElementsId", "KeysDevicesId");

                    // Serves the cascade from a deleted key.
                    b.HasIndex("KeysDevicesId");

                    // Table KeyDevicesToLogicalElement.
                    b.ToTable("KeyDevicesToLogicalElement", (string)null);
                });

            // Zone-side join between Key and LogicalElement, kept in its own table.
            modelBuilder.Entity("KeyLogicalElement1", b =>
                {
                    // Holds a Keys id.
                    b.Property<int>("KeysZonesId")
                        .HasColumnType("INTEGER");

                    // Holds a LogicalElements id.
                    b.Property<int>("ZoneLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // Key in the order (key, logical element), the reverse of the device-side
                    // table.
                    b.HasKey("KeysZonesId", "ZoneLogicalElementsId");

                    // Serves the cascade from a deleted logical element.
                    b.HasIndex("ZoneLogicalElementsId");

                    // The table name ZonesToLogicalElement carries no Key prefix.
                    b.ToTable("ZonesToLogicalElement", (string)null);
                });

            // Device-side join between Led and LogicalElement.
            modelBuilder.Entity("LedLogicalElement", b =>
                {
                    // Holds a LogicalElements id.
                    b.Property<int>("DeviceLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // Holds a Leds id.
                    b.Property<int>("LedsDevicesId")
                        .HasColumnType("INTEGER");

                    // Each pair appears once.
                    b.HasKey("DeviceLogicalElementsId", "LedsDevicesId");

                    // Serves the cascade from a deleted LED.
                    b.HasIndex("LedsDevicesId");

                    // Table LedDevicesToLogicalElement.
                    b.ToTable("LedDevicesToLogicalElement", (string)null);
                });

            // Zone-side join between Led and LogicalElement.
            modelBuilder.Entity("LedLogicalElement1", b =>
                {
                    // Holds a Leds id.
                    b.Property<int>("LedsZonesId")
                        .HasColumnType("INTEGER");

                    // Holds a LogicalElements id.
                    b.Property<int>("ZoneLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // Each pair appears once.
                    b.HasKey("LedsZonesId", "ZoneLogicalElementsId");

                    // Serves the cascade from a deleted logical element.
                    b.HasIndex("ZoneLogicalElementsId");

                    // Table LedZonesToLogicalElement.
                    b.ToTable("LedZonesToLogicalElement", (string)null);
                });

            // Join between LogicalElement and Modbus devices.
            modelBuilder.Entity("LogicalElementModbus", b =>
                {
                    // Holds a LogicalElements id.
                    b.Property<int>("ModbusLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // Holds the Devices id of a Modbus row.
                    b.Property<int>("ModbusesId")
                        .HasColumnType("INTEGER");

                    // Each pair appears once.
                    b.HasKey("ModbusLogicalElementsId", "ModbusesId");

                    // Serves the cascade from a deleted Modbus device.
                    b.HasIndex("ModbusesId");

                    // Table ModbusLinks.
                    b.ToTable("ModbusLinks", (string)null);
                });

            // This join table has no (string)null argument, so its name comes from the entity
            // name.
            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    // Despite its name, this column holds a LogicalElements id, as the relation
                    // further down shows.
                    b.Property<int>("DevicesId")
                        .HasColumnType("INTEGER");

                    // Holds a PublicLeds id.
                    b.Property<int>("PublicLedsId")
                        .HasColumnType("INTEGER");

                    // Each pair appears once.
                    b.HasKey("DevicesId", "PublicLedsId");

                    // Serves the cascade from a deleted public LED.
                    b.HasIndex("PublicLedsId");

                    b.ToTable("LogicalElementPublicLed");
                });

            modelBuilder.Entity("RaySection", b =>
                {
                    // Holds a Sections id.
                    b.Property<int>("FireSectionsId")
                        .HasColumnType("INTEGER");

                    // Second key column. Its target is set by the relation further down.
                    b.Property<int>("FireZonesId")
                        .HasColumnType("INTEGER");

                    // Each section and ray pair appears once.
                    b.HasKey("FireSectionsId", "FireZonesId");

                    // Index for cascades from the ray side.
                    b.HasIndex("FireZonesId");

                    // Table FireZone.
                    b.ToTable("FireZone", (string)null);
                });

            // EntryDevice adds its columns to Devices. They are read only for rows whose
            // discriminator is EntryDevice or one of its subtypes.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice", b =>
                {
                    // EntryDevice derives directly from Device, so its rows carry every Device
                    // column as well.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    // In a TPH table a subtype's non-nullable int becomes a nullable column,
                    // because rows of other kinds have no value for it.
                    b.Property<int>("AlarmDelay")
                        .HasColumnType("INTEGER");

                    // Plain int, paired with AlarmDelay.
                    b.Property<int>("AlarmOffDelay")
                        .HasColumnType("INTEGER");

                    // First of the EAlarm, EBreak and EShort int columns. The model gives their
                    // numbers no meaning.
                    b.Property<int>("EAlarm")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("EBreak")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("EShort")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("EnableAlarmAfterBad")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("EnableAutoRearm")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("EnableResetShl")
                        .HasColumnType("INTEGER");

                    // EntryDevice keeps the plain column names FailureDelay, FailureOffDelay,
                    // NoAnswerDelay and NoBadToZone. ExitDevice has properties with the same
                    // names, and those are moved to prefixed columns below.
                    b.Property<int>("FailureDelay")
                        .HasColumnType("INTEGER");

                    // Kept under its plain name for EntryDevice rows.
                    b.Property<int>("FailureOffDelay")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("InvertAlarm")
                        .HasColumnType("INTEGER");

                    // Plain column name, used by EntryDevice rows only.
                    b.Property<int>("NoAnswerDelay")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("NoBadIfZoneAlarm")
                        .HasColumnType("INTEGER");

                    // Plain column name. ExitDevice's property of the same name goes to the
                    // prefixed column.
                    b.Property<bool>("NoBadToZone")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("TypeEntry")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("TypeSignal")
                        .HasColumnType("INTEGER");

                    // Rows with exactly this text load as EntryDevice. Its six direct subtypes
                    // below each have their own text.
                    b.HasDiscriminator().HasValue("EntryDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice", b =>
                {
                    // ExitDevice is a sibling of EntryDevice under Device, not its subtype.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    // Plain int.
                    b.Property<int>("ActiveMode")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("ActiveTime")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("AutoOffIfBad")
                        .HasColumnType("INTEGER");

                    // Same C# name as EntryDevice's property. The mapping below stores it in
                    // ExitDevice_FailureDelay.
                    b.Property<int>("FailureDelay")
                        .HasColumnType("INTEGER");

                    // Renamed below to ExitDevice_FailureOffDelay.
                    b.Property<int>("FailureOffDelay")
                        .HasColumnType("INTEGER");

                    // Renamed below to ExitDevice_NoAnswerDelay.
                    b.Property<int>("NoAnswerDelay")
                        .HasColumnType("INTEGER");

                    // Renamed below to ExitDevice_NoBadToZone.
                    b.Property<bool>("NoBadToZone")
                        .HasColumnType("INTEGER");

                    // Nullable bools: null is a third state distinct from false, and it is stored
                    // as SQL NULL.
                    b.Property<bool?>("NoFailureIfOff")
                        .HasColumnType("INTEGER");

                    // Nullable bool with three states.
                    b.Property<bool?>("NoFailureIfOn")
                        .HasColumnType("INTEGER");

                    // Nullable bool with three states.
                    b.Property<bool?>("NoFailureIfZoneAlarm")
                        .HasColumnType("INTEGER");

                    // Plain int, the counterpart of ActiveMode.
                    b.Property<int>("PassiveMode")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("PowerOff")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("PowerOn")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("Signal")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("StartStage")
                        .HasColumnType("INTEGER");

                    // In one TPH table, two unrelated subtypes cannot share a column unless they
                    // are configured to. These four ExitDevice properties are therefore renamed
                    // with an ExitDevice_ prefix so they do not collide with EntryDevice's
                    // columns.
                    b.ToTable("Devices", t =>
                        {
                            // For ExitDevice rows this property is stored in the prefixed column,
                            // while EntryDevice rows keep the plain FailureDelay column.
                            t.Property("FailureDelay")
                                .HasColumnName("ExitDevice_FailureDelay");

                            // Same kind of rename for FailureOffDelay.
                            t.Property("FailureOffDelay")
                                .HasColumnName("ExitDevice_FailureOffDelay");

                            // Same kind of rename for NoAnswerDelay.
                            t.Property("NoAnswerDelay")
                                .HasColumnName("ExitDevice_NoAnswerDelay");

                            // Same kind of rename for NoBadToZone.
                            t.Property("NoBadToZone")
                                .HasColumnName("ExitDevice_NoBadToZone");
                        });

                    // Discriminator text ExitDevice. AMKDevice and SirenDevice extend it.
                    b.HasDiscriminator().HasValue("ExitDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
                {
                    // Modbus derives directly from Device.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    // Only Modbus maps BaudRate, so the column carries no shared-column flag.
                    b.Property<int>("BaudRate")
                        .HasColumnType("INTEGER");

                    // Modbus, Panel and Keyboard-like settings reuse the same column names. Modbus
                    // and Panel share the CheckConnectRs and OldConfig columns in Devices. EF Core
                    // marks such shared columns as sometimes generated on update, so a write from
                    // one type's mapping does not assume it owns the column.
                    b.Property<bool>("CheckConnectRs1")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // Shared with Panel, like CheckConnectRs1.
                    b.Property<bool>("CheckConnectRs2")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // Devices column shared with Panel, separate from Keyboards.OldConfig.
                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    // Only Modbus maps Parity.
                    b.Property<int>("Parity")
                        .HasColumnType("INTEGER");

                    // Discriminator text Modbus, which the ModbusLinks relation relies on.
                    b.HasDiscriminator().HasValue("Modbus");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    // Panel derives directly from Device. The ParentPanel relations of several
                    // entities point to it.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    // The column is shared with Modbus in the same table, and is flagged the same
                    // way.
                    b.Property<bool>("CheckConnectRs1")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // Shared with Modbus.
                    b.Property<bool>("CheckConnectRs2")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // Only Panel maps CheckLeakage, so the column is unflagged.
                    b.Property<bool>("CheckLeakage")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("CheckLoopDev")
                        .HasColumnType("INTEGER");

                    // A Devices column. Keyboard's CheckLoopRs lives in Keyboards, so no sharing
                    // flag is needed here.
                    b.Property<bool>("CheckLoopRs")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("CheckPower")
                        .HasColumnType("INTEGER");

                    // A DateTime stored as TEXT. SQLite has no date type, so ordering and
                    // comparison depend on the text form EF Core writes.
                    b.Property<DateTime>("DataVersion")
                        .HasColumnType("TEXT");

                    // Only Panel maps Format in Devices, so unlike CheckConnectRs1 it has no
                    // ValueGeneratedOnUpdateSometimes.
                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("KeepAttentionMsg")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("KeepBadMsg")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("NoSound")
                        .HasColumnType("INTEGER");

                    // Shared with Modbus in Devices.
                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    // Stored as TEXT exactly as the application sets it. Nothing in this model
                    // transforms the value.
                    b.Property<string>("Password2")
                        .HasColumnType("TEXT");

                    // Stored like Password2, as TEXT with no transformation in the model.
                    b.Property<string>("Password3")
                        .HasColumnType("TEXT");

                    // Discriminator text Panel. Only rows with this text load as Panel.
                    b.HasDiscriminator().HasValue("Panel");
                });

            // AMPCEntryDevice and AMPCExitDevice both derive from EntryDevice and add no columns.
            // Only the discriminator value tells them apart.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCEntryDevice", b =>
                {
                    // Derives from EntryDevice and inherits all of its columns.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    // Discriminator text AMPCEntryDevice, 15 characters.
                    b.HasDiscriminator().HasValue("AMPCEntryDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCExitDevice", b =>
                {
                    // Derives from EntryDevice, not from ExitDevice, despite its name.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    // Discriminator text AMPCExitDevice.
                    b.HasDiscriminator().HasValue("AMPCExitDevice");
                });

            // DetectorDevice adds no columns. The detector models below hang their own settings
            // off it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice", b =>
                {
                    // Derives from EntryDevice. IPDDevice, IPDLDevice, IPFDevice and IPTDevice
                    // extend it.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    // Discriminator text DetectorDevice.
                    b.HasDiscriminator().HasValue("DetectorDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorIprDevice", b =>
                {
                    // Derives from EntryDevice directly, not from DetectorDevice, so a query for
                    // DetectorDevice does not return these rows.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    // InternalLedOff is mapped by DetectorIprDevice, UDPSHADevice, IPDDevice,
                    // IPDLDevice and IPTDevice to the single InternalLedOff column. A row of any
                    // one of these kinds reads the same stored value.
                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnName("InternalLedOff")
                        .HasColumnType("INTEGER");

                    // Distinct discriminator: a row stays DetectorIprDevice until its
                    // DeviceTypeSettings text changes.
                    b.HasDiscriminator().HasValue("DetectorIprDevice");
                });

            // Power supply device under EntryDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PowerSupplyDevice", b =>
                {
                    // Base type EntryDevice. It adds no columns.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    // Discriminator text PowerSupplyDevice, one of the two longest values.
                    b.HasDiscriminator().HasValue("PowerSupplyDevice");
                });

            // Target type of the data update in Up. Its discriminator text "UDPSHADevice" is 12
            // characters long, within the 21-character limit of the column.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPSHADevice", b =>
                {
                    // Base type EntryDevice. The UPDATE in Up changes only the discriminator and
                    // InternalLedOff, so a reclassified row keeps the values already in its other
                    // columns.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    // Shared InternalLedOff column, set to 1 by the migration for every row it
                    // reclassifies.
                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnName("InternalLedOff")
                        .HasColumnType("INTEGER");

                    // This value has to stay identical to nameof(UDPSHADevice) used in Up, or the
                    // updated rows will not load as this type.
                    b.HasDiscriminator().HasValue("UDPSHADevice");
                });

            // AMK device under ExitDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMKDevice", b =>
                {
                    // Base type ExitDevice.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

                    // AMKDevice derives from ExitDevice. Its eight NetCheckMode flags are its own
                    // columns and are unused by other kinds.
                    b.Property<bool>("NetCheckMode1Off")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("NetCheckMode1On")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("NetCheckMode2Off")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("NetCheckMode2On")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("NetCheckModeButtonOff")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("NetCheckModeButtonOn")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("NetCheckModeOff")
                        .HasColumnType("INTEGER");

                    // The last of the eight NetCheckMode flags.
                    b.Property<bool>("NetCheckModeOn")
                        .HasColumnType("INTEGER");

                    // Derived ExitDevice types repeat the column renames of their base, so the
                    // inherited properties keep pointing at the ExitDevice_ columns.
                    b.ToTable("Devices", t =>
                        {
                            // Same target column as in ExitDevice.
                            t.Property("FailureDelay")
                                .HasColumnName("ExitDevice_FailureDelay");

                            // Same target column as in ExitDevice.
                            t.Property("FailureOffDelay")
                                .HasColumnName("ExitDevice_FailureOffDelay");

                            // Same target column as in ExitDevice.
                            t.Property("NoAnswerDelay")
                                .HasColumnName("ExitDevice_NoAnswerDelay");

                            // Same target column as in ExitDevice.
                            t.Property("NoBadToZone")
                                .HasColumnName("ExitDevice_NoBadToZone");
                        });

                    // Discriminator text AMKDevice.
                    b.HasDiscriminator().HasValue("AMKDevice");
                });

            // Siren device under ExitDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.SirenDevice", b =>
                {
                    // Base type ExitDevice.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

                    // Only SirenDevice maps LightMode.
                    b.Property<int>("LightMode")
                        .HasColumnType("INTEGER");

                    // Only SirenDevice maps Tonality.
                    b.Property<int>("Tonality")
                        .HasColumnType("INTEGER");

                    // Same renames as for ExitDevice and AMKDevice. All three must agree, because
                    // they address the same columns.
                    b.ToTable("Devices", t =>
                        {
                            // Same target column as in ExitDevice.
                            t.Property("FailureDelay")
                                .HasColumnName("ExitDevice_FailureDelay");

                            // Same target column as in ExitDevice.
                            t.Property("FailureOffDelay")
                                .HasColumnName("ExitDevice_FailureOffDelay");

                            // Same target column as in ExitDevice.
                            t.Property("NoAnswerDelay")
                                .HasColumnName("ExitDevice_NoAnswerDelay");

                            // Same target column as in ExitDevice.
                            t.Property("NoBadToZone")
                                .HasColumnName("ExitDevice_NoBadToZone");
                        });

                    // Discriminator text SirenDevice.
                    b.HasDiscriminator().HasValue("SirenDevice");
                });

            // IPD detector under DetectorDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDDevice", b =>
                {
                    // DetectorDevice adds no columns, so IPD rows have the EntryDevice columns
                    // plus these.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    // Maps to the shared InternalLedOff column.
                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnName("InternalLedOff")
                        .HasColumnType("INTEGER");

                    // NoBadNet is shared between IPDDevice and IPTDevice through the same column,
                    // which is why both mark it as sometimes generated on update.
                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // PreDust is one column shared by IPDDevice and IPDLDevice.
                    b.Property<int>("PreDust")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnName("PreDust")
                        .HasColumnType("INTEGER");

                    // Only IPDDevice maps SmokeDay.
                    b.Property<int>("SmokeDay")
                        .HasColumnType("INTEGER");

                    // Discriminator text IPDDevice.
                    b.HasDiscriminator().HasValue("IPDDevice");
                });

            // IPDL detector under DetectorDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDLDevice", b =>
                {
                    // Base type DetectorDevice.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    // Maps to the shared InternalLedOff column.
                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnName("InternalLedOff")
                        .HasColumnType("INTEGER");

                    // Maps to the PreDust column it shares with IPDDevice.
                    b.Property<int>("PreDust")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnName("PreDust")
                        .HasColumnType("INTEGER");

                    // Only IPDLDevice maps Sensitivity.
                    b.Property<int>("Sensitivity")
                        .HasColumnType("INTEGER");

                    // Only IPDLDevice maps SlowComp.
                    b.Property<int>("SlowComp")
                        .HasColumnType("INTEGER");

                    // Discriminator text IPDLDevice.
                    b.HasDiscriminator().HasValue("IPDLDevice");
                });

            // IPFDevice maps no InternalLedOff. For IPF rows the shared column goes unused.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPFDevice", b =>
                {
                    // Base type DetectorDevice.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    // Plain int.
                    b.Property<int>("FireDetectorType")
                        .HasColumnType("INTEGER");

                    // Bool stored as 0 or 1.
                    b.Property<bool>("IsHeating")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("PerformanceMode")
                        .HasColumnType("INTEGER");

                    // Plain int.
                    b.Property<int>("ThresholdLevel")
                        .HasColumnType("INTEGER");

                    // Discriminator text IPFDevice.
                    b.HasDiscriminator().HasValue("IPFDevice");
                });

            // IPT detector under DetectorDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPTDevice", b =>
                {
                    // Base type DetectorDevice.
                    b
                        .HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    // Maps to the shared InternalLedOff column.
                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnName("InternalLedOff")
                        .HasColumnType("INTEGER");

                    // Maps to the NoBadNet column it shares with IPDDevice.
                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // Only IPTDevice maps RiseFire.
                    b.Property<int>("RiseFire")
                        .HasColumnType("INTEGER");

                    // Only IPTDevice maps TermFire.
                    b.Property<int>("TermFire")
                        .HasColumnType("INTEGER");

                    // Discriminator text IPTDevice.
                    b.HasDiscriminator().HasValue("IPTDevice");
                });

            // Both sides of each join use Cascade and are required. Deleting either end removes
            // the link rows, and a link cannot point to nothing.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // Deleting an access key removes its rows here, while the keys themselves
                    // stay.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a key removes its access key links, not the access keys.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Key", null)
                        .WithMany()
                        .HasForeignKey("KeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("AccessKeyKeyboard", b =>
                {
                    // Deleting an access key removes its keyboard links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a keyboard removes its access key links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", null)
                        .WithMany()
                        .HasForeignKey("KeyboardsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("AccessKeyLogicalElement", b =>
                {
                    // The AccessKeysDevicesId column is tied to AccessKeys here.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a logical element removes its device-side access key links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("DeviceLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("AccessKeyLogicalElement1", b =>
                {
                    // The AccessKeysZonesId column is tied to AccessKeys here.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysZonesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a logical element removes its zone-side access key links as well.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("ZoneLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("AccessKeyPanel", b =>
                {
                    // Deleting an access key removes its panel links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The target is Panel, so the database key points at Devices.Id.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
                        .WithMany()
                        .HasForeignKey("PanelsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Self-relation of Description.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    // Deleting a description cascades to its children, so a whole subtree is
                    // removed together.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Exposes the parent. Children is declared further down.
                    b.Navigation("Parent");
                });

            // Relations from Device to its description, parent, panel and settings.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    // SetNull: deleting a description keeps its devices and only clears their
                    // DescriptionId.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Cascade on the device tree: deleting a device removes every device below it
                    // through ParentId.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a panel removes all devices whose ParentPanelId points to it, even
                    // when they sit under a different direct parent.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No delete behavior is set here, unlike the other relations of Device.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    // Exposes the linked description.
                    b.Navigation("Description");

                    // Exposes the parent device.
                    b.Navigation("Parent");

                    // Deleting a panel cascades through ParentPanelId to its devices, groups, rays
                    // and tactics. Each deleted device then takes its keyboard, logical elements,
                    // script and child devices. The keyboard in turn takes its keys, LEDs, public
                    // LEDs and sections.
                    b.Navigation("ParentPanel");

                    // Exposes the general settings row.
                    b.Navigation("Setting");
                });

            // Relation from Group to its panel.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    // Deleting a panel removes its groups. Each removed group then takes its
                    // logical element and clears the ZoneId of its sections.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Exposes the owning panel.
                    b.Navigation("ParentPanel");
                });

            // Relation from Key to its keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    // Required and cascading: a key cannot outlive its keyboard.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Exposes the owning keyboard.
                    b.Navigation("Keyboard");
                });

            // One-to-one relation from Keyboard to Device.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    // Required one-to-one: a keyboard cannot exist without its device, and it goes
                    // when the device is deleted.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                        .WithOne("Keyboard")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Exposes the owning device.
                    b.Navigation("Device");
                });

            // Relation from Led to its keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    // Required and cascading, as for Key.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Leds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Exposes the owning keyboard.
                    b.Navigation("Keyboard");
                });

            // Relations of LogicalElement to device, group, parent and ray.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    // Deleting a device deletes its logical elements, and through them their
                    // tactic elements and join rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // One-to-one with Group. Deleting the group removes its logical element.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting an element removes its whole subtree, and each removed element
                    // takes its tactic elements with it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // One-to-one with Ray, on the same terms as Group.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Exposes the device.
                    b.Navigation("Device");

                    // Exposes the group.
                    b.Navigation("Group");

                    // Exposes the parent element.
                    b.Navigation("Parent");

                    // Exposes the ray.
                    b.Navigation("Ray");
                });

            // Relation from PublicLed to its keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    // Required and cascading, as for Key and Led.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Exposes the owning keyboard.
                    b.Navigation("Keyboard");
                });

            // Relation from Ray to its panel.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    // Deleting a panel removes its rays. Each removed ray takes its logical
                    // element and its join rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Exposes the owning panel.
                    b.Navigation("ParentPanel");
                });

            // One-to-one relation from Script to a device.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    // The relation targets Device, not Panel, so any Devices row can own a script.
                    // The unique index keeps it to one script per device.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Panel")
                        .WithOne("Script")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Script", "PanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The navigation is named Panel but is typed as Device.
                    b.Navigation("Panel");
                });

            // Relations of Section to its keyboard and its zone group.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    // Required and cascading: a section cannot outlive its keyboard.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // SetNull: deleting a group leaves its sections in place with no zone.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Exposes the owning keyboard.
                    b.Navigation("Keyboard");

                    // Exposes the zone group.
                    b.Navigation("Zone");
                });

            // Relation from Tactic to its panel.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    // Deleting a panel removes its tactics and, through them, their tactic
                    // elements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Exposes the owning panel.
                    b.Navigation("ParentPanel");
                });

            // Relations of TacticElement to its two owners.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
                {
                    // Deleting a logical element removes the tactic elements pointing at it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "LogicalElement")
                        .WithMany("TacticElements")
                        .HasForeignKey("LogicalElementId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A tactic element follows both its logical element and its tactic: deleting
                    // either one removes it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
                        .WithMany("TacticElements")
                        .HasForeignKey("TacticId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Exposes the logical element.
                    b.Navigation("LogicalElement");

                    // Exposes the tactic.
                    b.Navigation("Tactic");
                });

            // Foreign keys of the ShowMsgRoot join.
            modelBuilder.Entity("DevicePanel", b =>
                {
                    // Deleting any device removes its links here.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
                        .WithMany()
                        .HasForeignKey("ShowMsgDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a panel removes its links here.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
                        .WithMany()
                        .HasForeignKey("ShowMsgRootPanelsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the ExitsDevices join.
            modelBuilder.Entity("DeviceRay", b =>
                {
                    // Deleting a device removes its ray links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
                        .WithMany()
                        .HasForeignKey("ExitsDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a ray removes its device links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", null)
                        .WithMany()
                        .HasForeignKey("ExitsRaysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the LeakageDevice join.
            modelBuilder.Entity("DeviceSection", b =>
                {
                    // Deleting a device removes its leakage links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
                        .WithMany()
                        .HasForeignKey("LeakageDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a section removes its leakage links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                        .WithMany()
                        .HasForeignKey("LeakageSectionsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the DoorDevice join.
            modelBuilder.Entity("DeviceSection1", b =>
                {
                    // Deleting a device removes its door links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
                        .WithMany()
                        .HasForeignKey("DoorDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a section removes its door links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                        .WithMany()
                        .HasForeignKey("DoorSectionsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the DoneOkDevice join.
            modelBuilder.Entity("DeviceSection2", b =>
                {
                    // Deleting a device removes its done-ok links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", null)
                        .WithMany()
                        .HasForeignKey("DoneOkDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a section removes its done-ok links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                        .WithMany()
                        .HasForeignKey("DoneOkSectionsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Both foreign keys point at Groups with Cascade. SQLite accepts this, and deleting a
            // group removes every link in which it is either end.
            modelBuilder.Entity("GroupGroup", b =>
                {
                    // Deleting a group removes the links in which it is the additional group.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", null)
                        .WithMany()
                        .HasForeignKey("AdditionalGroupsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a group removes the links in which it is the parent.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", null)
                        .WithMany()
                        .HasForeignKey("ParentAdditionalGroupsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the ReservGroups join.
            modelBuilder.Entity("GroupGroup1", b =>
                {
                    // Deleting a group removes the links in which it is the parent.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", null)
                        .WithMany()
                        .HasForeignKey("ParentReservGroupsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a group removes the links in which it is the reserve group.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", null)
                        .WithMany()
                        .HasForeignKey("ReservGroupsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the KeyDevicesToLogicalElement join.
            modelBuilder.Entity("KeyLogicalElement", b =>
                {
                    // Deleting a logical element removes its key links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("DeviceLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Despite its name, KeysDevicesId is tied to Keys here.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Key", null)
                        .WithMany()
                        .HasForeignKey("KeysDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the ZonesToLogicalElement join.
            modelBuilder.Entity("KeyLogicalElement1", b =>
                {
                    // Deleting a key removes its zone links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Key", null)
                        .WithMany()
                        .HasForeignKey("KeysZonesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a logical element removes its zone links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("ZoneLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the LedDevicesToLogicalElement join.
            modelBuilder.Entity("LedLogicalElement", b =>
                {
                    // Deleting a logical element removes its LED links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("DeviceLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // LedsDevicesId is tied to Leds here.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Led", null)
                        .WithMany()
                        .HasForeignKey("LedsDevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the LedZonesToLogicalElement join.
            modelBuilder.Entity("LedLogicalElement1", b =>
                {
                    // Deleting an LED removes its zone links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Led", null)
                        .WithMany()
                        .HasForeignKey("LedsZonesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a logical element removes its LED zone links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("ZoneLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the ModbusLinks join.
            modelBuilder.Entity("LogicalElementModbus", b =>
                {
                    // Deleting a logical element removes its Modbus links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("ModbusLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The target is Modbus, a Devices subtype. The link is removed when that
                    // device row is deleted.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", null)
                        .WithMany()
                        .HasForeignKey("ModbusesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the LogicalElementPublicLed join.
            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    // DevicesId is tied to LogicalElements here.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("DevicesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a public LED removes its links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", null)
                        .WithMany()
                        .HasForeignKey("PublicLedsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Foreign keys of the FireZone join.
            modelBuilder.Entity("RaySection", b =>
                {
                    // Deleting a section removes its fire links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Section", null)
                        .WithMany()
                        .HasForeignKey("FireSectionsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // The FireZonesId column refers to Rays, not to groups. Deleting a ray removes
                    // its section links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", null)
                        .WithMany()
                        .HasForeignKey("FireZonesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Inverse navigations of Description.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    // The children collection paired with Parent.
                    b.Navigation("Children");

                    // Devices that use this description. Deleting the description clears their
                    // DescriptionId.
                    b.Navigation("Devices");
                });

            // These navigations complete the relations defined above. Their order has no effect on
            // the schema.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    // Children paired with Parent on Device.
                    b.Navigation("Children");

                    // The one keyboard a device may have.
                    b.Navigation("Keyboard");

                    // The device's logical elements.
                    b.Navigation("LogicalElements");

                    // The one script a device may have.
                    b.Navigation("Script");
                });

            // Inverse navigation of GeneralSetting.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    // This relation sets no OnDelete. For an optional relation EF Core then uses
                    // ClientSetNull, so SQLite refuses to delete a settings row that devices still
                    // reference unless EF has cleared their SettingId first.
                    b.Navigation("Devices");
                });

            // Inverse navigations of Group.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    // The single logical element of a group.
                    b.Navigation("LogicalElement");

                    // Sections whose ZoneId points to this group.
                    b.Navigation("Sections");
                });

            // Inverse navigations of Keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    // Keys of this keyboard.
                    b.Navigation("Keys");

                    // LEDs of this keyboard.
                    b.Navigation("Leds");

                    // Public LEDs of this keyboard.
                    b.Navigation("PublicLeds");

                    // Sections of this keyboard.
                    b.Navigation("Sections");
                });

            // Inverse navigations of LogicalElement.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    // Child elements paired with Parent.
                    b.Navigation("Children");

                    // Tactic elements that point to this element.
                    b.Navigation("TacticElements");
                });

            // Inverse navigation of Ray.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    // The single logical element of a ray.
                    b.Navigation("LogicalElement");
                });

            // Inverse navigation of Tactic.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    // The elements of this tactic.
                    b.Navigation("TacticElements");
                });

            // Panel owns the collections that the ParentPanel relations point back to. Each of
            // them is removed by cascade when the panel is deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    // Devices whose ParentPanelId names this panel.
                    b.Navigation("ChildrenDevices");

                    // Groups of this panel.
                    b.Navigation("Groups");

                    // Rays of this panel.
                    b.Navigation("Rays");

                    // Tactics of this panel.
                    b.Navigation("Tactics");
                });
#pragma warning restore 612, 618
        }
    }
}
