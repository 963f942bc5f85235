/*
 * Adds one PublicLeds lamp to each keyboard whose device has Type 51, and records the complete EF
 * Core model as it stands after that change. Up runs a single raw SQLite statement and declares no
 * schema changes, and Down has an empty body. BuildTargetModel describes the model in three
 * passes: first every entity with its columns, keys and indexes, then the relationships and their
 * delete behaviour, then the collection navigations that close each relationship. Entities are
 * named by strings, so this model does not depend on the current entity classes, and join tables
 * exist only under such names.
 */
using System;
using TallaRen.Vesta.Vesta.DB.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Metadata;
using Microsoft.EntityFrameworkCore.Metadata.Builders;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(VestaDb))]
    [Migration("20241219113749_AddLedStartStop")]
    public class AddLedStartStop : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every keyboard whose device has Type 51 gets exactly one new PublicLeds row, with
            // Type 9 and with Sound and Use false. Keyboards.DeviceId is unique, so a device has
            // at most one keyboard and so at most one new row. If no device matches, the CTE is
            // empty and nothing is inserted. Running this SQL a second time would add another row
            // for each keyboard, because it does not check for an existing Type 9 lamp. Id is left
            // out so SQLite assigns it as the integer primary key. The CRLF pairs only separate
            // the SQL lines and have no effect on the result.
            migrationBuilder.Sql("with c (id) as (SELECT Keyboards.Id FROM Keyboards JOIN Devices ON Keyboards.DeviceId = Devices.ID WHERE Devices.Type=51)\r\n"+
"insert into PublicLeds (Type, Sound, Use, KeyboardId, ElementGuid)\r\n"+
"select 9, 0, 0, id,\r\n" +
"upper(hex(randomblob(4))) || '-' || upper(hex(randomblob(2))) || '-4' || substr(upper(hex(randomblob(2))),2) || '-' || substr('89AB',abs(random()) % 4 + 1, 1) || substr(upper(hex(randomblob(2))),2) || '-' || upper(hex(randomblob(6)))  from c");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // BuildTargetModel is never run against the database. EF Core compares it with the
            // current model when it creates the next migration, so it has to describe the schema
            // exactly as it is after Up has run. This migration only adds rows, so its model
            // matches the previous snapshot.
            modelBuilder.HasAnnotation("ProductVersion", "8.0.2");

            // Join tables like this one have no entity class of their own. The pair of foreign
            // keys is the primary key, so the same link cannot be stored twice. The second key
            // column gets its own index because the primary key index can only be searched by its
            // first column.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // Both key columns are plain INTEGER with no value generation. Their values
                    // come from existing AccessKeys and Keys rows, through the foreign keys
                    // declared in the relationship pass further down.
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    // KeysId holds a Keys Id. Its foreign key and Cascade delete are declared
                    // later in this method, once every entity type has been declared.
                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // The composite key AccessKeysId + KeysId allows at most one row for each
                    // access key and key pair.
                    b.HasKey("AccessKeysId", "KeysId");

                    b.HasIndex("KeysId");

                    // The second argument is the schema, and null means the default schema.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Links access keys to keyboards. The entity name AccessKeyKeyboard and the table name
            // AccessKeysKeyboards differ, and only the ToTable call below decides which table the
            // rows are stored in.
            modelBuilder.Entity("AccessKeyKeyboard", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardsId")
                        .HasColumnType("INTEGER");

                    // The pair AccessKeysId + KeyboardsId is the primary key, so linking the same
                    // access key to the same keyboard a second time fails instead of adding a
                    // duplicate row.
                    b.HasKey("AccessKeysId", "KeyboardsId");

                    b.HasIndex("KeyboardsId");

                    b.ToTable("AccessKeysKeyboards", (string)null);
                });

            // There are two join tables between AccessKey and LogicalElement, one for device
            // elements and one for zone elements. The suffix 1 only distinguishes the second
            // shared-type entity.
            modelBuilder.Entity("AccessKeyLogicalElement", b =>
                {
                    // The Devices part of the column names records the role of the link. It is
                    // what keeps this table apart from the zone table below, which joins the same
                    // two entity types.
                    b.Property<int>("AccessKeysDevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceLogicalElementsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AccessKeysDevicesId", "DeviceLogicalElementsId");

                    b.HasIndex("DeviceLogicalElementsId");

                    b.ToTable("AccessKeysDevicesToLogicalElement", (string)null);
                });

            modelBuilder.Entity("AccessKeyLogicalElement1", b =>
                {
                    // This table has the same shape as the device table above, but its rows record
                    // zone elements. Each table has its own key, so one access key and element
                    // pair can be stored in both.
                    b.Property<int>("AccessKeysZonesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ZoneLogicalElementsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AccessKeysZonesId", "ZoneLogicalElementsId");

                    b.HasIndex("ZoneLogicalElementsId");

                    b.ToTable("AccessKeysZonesToLogicalElement", (string)null);
                });

            // Links access keys to panels. In the model PanelsId is tied to Panel, while in the
            // database it refers to the Devices table, because Panel rows are stored there under
            // table per hierarchy.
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

            // AccessKey is an ordinary entity with its own table. Its links to keys, keyboards,
            // panels and logical elements are all kept in join tables, not in columns of this
            // table.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // EF Core expects the database to create Id on insert and reads the value back
                    // afterwards. Every entity below that has its own Id column uses the same
                    // setting.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    // The Guid is stored as TEXT. SQLite has no Guid type, so this column and
                    // every other ElementGuid column in the model hold the Guid as a string.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Descriptions point to each other through ParentId. The Parent and Children
            // navigations and the delete rule are added in the relationship pass below.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // bool properties are stored as INTEGER columns holding 0 or 1. The same
                    // mapping is used for every bool in this model.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    // A null ParentId marks a Description that has no parent and is a root of the
                    // tree.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // This index lets EF Core find a node's children, and lets the database
                    // cascade a delete to them, without scanning the whole Descriptions table.
                    b.HasIndex("ParentId");

                    b.ToTable("Descriptions");
                });

            // Device is the root type of the Devices table. Only the columns shared by every
            // device are declared here. Each subtype further down adds its own columns to the same
            // table.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is nullable, so a device row can exist without a numeric address.
                    // AddressString is a separate TEXT column, and the model does not tie the two
                    // together.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DescriptionId")
                        .HasColumnType("INTEGER");

                    // This one column is both the discriminator for the whole Device hierarchy and
                    // the column stored in the table. The max length of 21 has to fit the longest
                    // discriminator value that HasValue sets below: "DetectorIprDevice" and
                    // "PowerSupplyDevice" have 17 characters, so every type name fits. A new
                    // subtype with a name longer than 21 characters would need a wider column.
                    b.Property<string>("DeviceTypeSettings")
                        .IsRequired()
                        .HasMaxLength(21)
                        .HasColumnType("TEXT");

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

                    // ParentId points to any Device, and ParentPanelId points to a Panel. They are
                    // two separate optional links, so a row may fill either one, both, or neither.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT");

                    // SettingId is the optional link to GeneralSettings. A null value means the
                    // device has no settings row.
                    b.Property<int?>("SettingId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("State")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TextForLoading")
                        .HasColumnType("TEXT");

                    // Type is an ordinary int column, separate from the string discriminator. The
                    // insert in Up selects devices with this column, not with the discriminator.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Each foreign key column of Device gets its own index. The four indexes match
                    // the four relationships declared for Device in the relationship pass.
                    b.HasIndex("DescriptionId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    // The base type names the Devices table. Every subtype declared below inherits
                    // it and does not get a table of its own.
                    b.ToTable("Devices");

                    // Every Device subtype is stored in the Devices table (table per hierarchy),
                    // and the value in DeviceTypeSettings decides which CLR type EF Core builds
                    // for a row. Columns that belong only to one subtype are null for rows of the
                    // other types.
                    b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

                    // UseTphMappingStrategy makes the single-table layout explicit. If it were
                    // changed, the next migration would move the subtype columns out of Devices
                    // into other tables.
                    b.UseTphMappingStrategy();
                });

            // GeneralSetting is a flat settings entity with no foreign keys of its own. Devices
            // refer to it through SettingId, and the Devices navigation at the end of this method
            // is the reverse side of that link.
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

                    // MinFloor and MaxFloor are independent non-null int columns. The model sets
                    // no rule between them, so it does not enforce that MinFloor is less than or
                    // equal to MaxFloor.
                    b.Property<int>("MaxFloor")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MinFloor")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PasswordConfig")
                        .HasColumnType("TEXT");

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

                    b.Property<string>("TextSettingPowerSupply")
                        .HasColumnType("TEXT");

                    b.Property<string>("TextSettingSiren")
                        .HasColumnType("TEXT");

                    b.Property<string>("TextSettingStartModule")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("GeneralSettings");
                });

            // A Group belongs to a Panel through ParentPanelId. It also takes part in two
            // self-join tables, AdditionalGroups and ReservGroups, which are declared further
            // down.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Address is nullable here, as it is on Device and Ray, so a group can exist
                    // without a numeric address.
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

                    // StartDelay, StartDelay2 and StartDelay3 are three separate non-null int
                    // columns. This model does not give their units.
                    b.Property<int>("StartDelay")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StartDelay2")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StartDelay3")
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

                    // This index serves the ParentPanel relationship. It lets the database find
                    // all groups of one panel, for example when a panel is deleted and its groups
                    // cascade.
                    b.HasIndex("ParentPanelId");

                    b.ToTable("Groups");
                });

            // A Key always belongs to exactly one Keyboard. KeyboardId is a non-null int, and the
            // relationship below marks it as required.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Unlike AccessKey.Action, Key.Action is nullable, so a key can be stored with
                    // no action at all.
                    b.Property<int?>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // FontSize is a double stored as REAL. Key, Keyboard, Led and Section all use
                    // this same mapping for their font size.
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

            // Keyboard belongs to exactly one Device. It is the parent of the Keys, Leds,
            // PublicLeds and Sections rows, which all point back to it through a KeyboardId
            // column.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // CheckConnectRs1, CheckConnectRs2 and CheckLoopRs here are Keyboard's own
                    // columns in the Keyboards table. They are stored separately from the Panel
                    // columns of the same names in Devices.
                    b.Property<bool>("CheckConnectRs1")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckLoopRs")
                        .HasColumnType("INTEGER");

                    // DeviceId is the column that Up joins on. For example, if two devices of Type
                    // 51 each have one keyboard, Up adds two PublicLeds rows. A Type 51 device
                    // with no keyboard adds nothing, because the inner join drops it.
                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // Format is a uint kept in an INTEGER column.
                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .HasColumnType("TEXT");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index on DeviceId is what makes Keyboard to Device a one-to-one
                    // relationship. A second keyboard for the same device would break the
                    // constraint, and the insert in Up relies on this to add only one lamp per
                    // device.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Led is a separate lamp table from PublicLeds. It has Mode, Address and Orientation
            // but no Type or Use column, and Up does not write to it.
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

                    // Mode is nullable, so a Led can be stored without a mode value.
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

            // A LogicalElement can belong to a Device, a Group or a Ray, and can sit under another
            // LogicalElement. All four keys are nullable, so any of them may be absent on a given
            // row.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // GroupDevice is a plain int column and not a foreign key. No relationship in
                    // this model uses it.
                    b.Property<int>("GroupDevice")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("GroupId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("RayId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // DeviceId is not unique, so one device can own many LogicalElements. Group
                    // and Ray, by contrast, each own at most one.
                    b.HasIndex("DeviceId");

                    // GroupId is unique, so a group owns at most one LogicalElement. It is
                    // nullable, and SQLite allows any number of NULL values in a unique index.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    b.HasIndex("ParentId");

                    // RayId is unique in the same way, so a ray owns at most one LogicalElement,
                    // while any number of elements may have no ray.
                    b.HasIndex("RayId")
                        .IsUnique();

                    b.ToTable("LogicalElements");
                });

            // PublicLed is the table that Up inserts into. Type, Sound, Use, KeyboardId and
            // ElementGuid are set there. FailType is not given in that insert, so it takes
            // whatever the database column provides.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // ElementGuid is a Guid stored as TEXT. The rows created in Up put a generated
                    // 36-character string into this column.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<int>("FailType")
                        .HasColumnType("INTEGER");

                    // KeyboardId is a non-null int. Every PublicLed, including the rows Up adds,
                    // must name an existing keyboard.
                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Sound")
                        .HasColumnType("INTEGER");

                    // Type is a plain int column. Up writes 9 into it for the rows it adds, and
                    // the meaning of each value is set outside this model.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // Use and Sound are bools stored as INTEGER, so the 0 written by Up reads back
                    // as false.
                    b.Property<bool>("Use")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // This index serves the required Keyboard relationship. It is used when a
                    // keyboard's lamps are loaded or removed by a cascade delete.
                    b.HasIndex("KeyboardId");

                    b.ToTable("PublicLeds");
                });

            // A Ray belongs to a Panel through ParentPanelId. It can own one LogicalElement
            // through the unique RayId index on LogicalElements, and it is linked to devices and
            // sections through join tables.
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

                    // ERayType and Algorithm are plain int columns. This model places no limit on
                    // their values.
                    b.Property<int>("ERayType")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    // Reask and ReaskTime are independent non-null int columns. This model does
                    // not give their units.
                    b.Property<int>("Reask")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ReaskTime")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Rays");
                });

            // A Script holds Code text and belongs to at most one device, through the PanelId
            // column that the unique index below covers.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    // PanelId is nullable, so a script can exist without a device. SQLite lets any
                    // number of rows have NULL in a unique index.
                    b.Property<int?>("PanelId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // PanelId is unique, so each device has at most one Script. The relationship
                    // is set up with WithOne("Script") below.
                    b.HasIndex("PanelId")
                        .IsUnique();

                    b.ToTable("Scripts");
                });

            // A Section always belongs to one Keyboard and may also belong to one Group, which the
            // relationship below calls Zone. Sections are also linked to devices and rays through
            // four join tables.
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

                    // ZoneId is the foreign key to the Groups table. There is no separate zone
                    // table.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // A Tactic belongs to a Panel through ParentPanelId and owns a collection of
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

                    // GlobalTactic and Type are plain int columns, and no relationship uses either
                    // of them.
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

            // A TacticElement links a Tactic to a LogicalElement. Both keys are nullable and both
            // cascade, so deleting either end removes the element.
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

            // Links devices to the root panels recorded in the ShowMsgRoot table. The composite
            // key allows each device and panel pair only once.
            modelBuilder.Entity("DevicePanel", b =>
                {
                    b.Property<int>("ShowMsgDevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ShowMsgRootPanelsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("ShowMsgDevicesId", "ShowMsgRootPanelsId");

                    b.HasIndex("ShowMsgRootPanelsId");

                    b.ToTable("ShowMsgRoot", (string)null);
                });

            // Links devices to rays through the ExitsDevices table. This link is separate from the
            // one-to-one link between a Ray and its LogicalElement.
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

            // Device and Section are linked through three independent join tables: leakage, door
            // and done-ok. A single device-section pair may appear in any of them.
            modelBuilder.Entity("DeviceSection", b =>
                {
                    // Each of the three device-section tables has its own column names, Leakage,
                    // Door and DoneOk. These names are what keep the three links apart in the
                    // model.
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

            // Groups link to other groups in two separate self-joins, AdditionalGroups and
            // ReservGroups. Deleting a Group removes its rows from both tables on either side.
            modelBuilder.Entity("GroupGroup", b =>
                {
                    // Both columns hold Groups Ids. Each row records that one group is an
                    // additional group of another, so swapping the two values stores a different
                    // link.
                    b.Property<int>("AdditionalGroupsId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ParentAdditionalGroupsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AdditionalGroupsId", "ParentAdditionalGroupsId");

                    b.HasIndex("ParentAdditionalGroupsId");

                    b.ToTable("AdditionalGroups", (string)null);
                });

            // Here the parent column comes first in the key, which is the reverse of
            // AdditionalGroups. The extra index is therefore on the child column, ReservGroupsId.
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

            // Links keys to device elements. The LogicalElement column comes first in the key, so
            // the extra index is on KeysDevicesId.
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

            // The table name ZonesToLogicalElement has no Key prefix, unlike the Led and AccessKey
            // zone tables. A new zone join table must choose a name that does not collide with it.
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

            // Links lamps to device elements in LedDevicesToLogicalElement. This works the same
            // way as the key tables above, but for the Leds table rather than PublicLeds.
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

            // The zone link for lamps puts LedsZonesId first in the key, so the extra index is on
            // ZoneLogicalElementsId.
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

            // Links LogicalElements to Modbus devices in the ModbusLinks table. Each pair can
            // appear only once.
            modelBuilder.Entity("LogicalElementModbus", b =>
                {
                    b.Property<int>("ModbusLogicalElementsId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ModbusesId")
                        .HasColumnType("INTEGER");

                    b.HasKey("ModbusLogicalElementsId", "ModbusesId");

                    b.HasIndex("ModbusesId");

                    b.ToTable("ModbusLinks", (string)null);
                });

            // This is the only join table whose ToTable call has no schema argument, and the table
            // name is the same as the entity name.
            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    // Despite its name, DevicesId holds a LogicalElements Id and not a Devices Id,
                    // as the relationship further down shows.
                    b.Property<int>("DevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PublicLedsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("DevicesId", "PublicLedsId");

                    // The index on PublicLedsId lets the database find all element links of one
                    // lamp, and cascade them when that lamp is deleted.
                    b.HasIndex("PublicLedsId");

                    b.ToTable("LogicalElementPublicLed");
                });

            // The foreign key FireZonesId points to Ray and FireSectionsId points to Section, so
            // the names of this join table refer to sections and rays.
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

            // EntryDevice adds its columns to Devices. Under table per hierarchy, rows of other
            // types leave them empty, so even the non-null ints declared here become nullable
            // columns in the database.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice", b =>
                {
                    // HasBaseType attaches EntryDevice to the Device hierarchy. It inherits the
                    // Devices table and the DeviceTypeSettings discriminator, and it declares
                    // neither of them again.
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<int>("AlarmDelay")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmOffDelay")
                        .HasColumnType("INTEGER");

                    // EAlarm, EBreak and EShort are plain int columns. This model does not give
                    // what their values mean.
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

                    // TypeEntry and TypeSignal are int columns of their own. They are not
                    // connected to the Type column on Device.
                    b.Property<int>("TypeEntry")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TypeSignal")
                        .HasColumnType("INTEGER");

                    // The plain EntryDevice rows and the five subtypes derived from it all use the
                    // EntryDevice columns. The subtypes add no columns of their own, except IPD,
                    // IPDL, IPF and IPT through DetectorDevice.
                    b.HasDiscriminator().HasValue("EntryDevice");
                });

            // ExitDevice is a second branch directly under Device. SirenDevice and AMKDevice
            // derive from it, and all three share its renamed columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    // ActiveMode and ActiveTime, like PassiveMode, are non-null ints. Other Device
                    // rows leave them empty.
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

                    // These three flags are nullable bools, so an exit device row can hold null in
                    // them, unlike the other bool columns.
                    b.Property<bool?>("NoFailureIfOff")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("NoFailureIfOn")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("NoFailureIfZoneAlarm")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PassiveMode")
                        .HasColumnType("INTEGER");

                    // PowerOff and PowerOn are plain int columns belonging to exit devices.
                    b.Property<int>("PowerOff")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PowerOn")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Signal")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StartStage")
                        .HasColumnType("INTEGER");

                    // EntryDevice and ExitDevice share this table, and both declare FailureDelay,
                    // FailureOffDelay, NoAnswerDelay and NoBadToZone. The ExitDevice versions are
                    // moved to columns with the ExitDevice_ prefix so that the two meanings are
                    // kept apart. Each subtype of ExitDevice repeats the same mapping, and
                    // removing it from any one of them would change where that type's values are
                    // stored.
                    b.ToTable("Devices", t =>
                        {
                            // For example, an ExitDevice row with FailureDelay 5 stores 5 in
                            // ExitDevice_FailureDelay and leaves the EntryDevice column
                            // FailureDelay empty. An EntryDevice row does the opposite.
                            t.Property("FailureDelay")
                                .HasColumnName("ExitDevice_FailureDelay");

                            t.Property("FailureOffDelay")
                                .HasColumnName("ExitDevice_FailureOffDelay");

                            t.Property("NoAnswerDelay")
                                .HasColumnName("ExitDevice_NoAnswerDelay");

                            t.Property("NoBadToZone")
                                .HasColumnName("ExitDevice_NoBadToZone");
                        });

                    // "ExitDevice" is the discriminator value stored for plain exit devices. Its
                    // 10 characters fit within the 21-character limit.
                    b.HasDiscriminator().HasValue("ExitDevice");
                });

            // Modbus is a Device subtype with the serial line settings BaudRate and Parity.
            // LogicalElements link to it through ModbusLinks.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<int>("BaudRate")
                        .HasColumnType("INTEGER");

                    // Modbus and Panel both declare CheckConnectRs1, CheckConnectRs2 and
                    // OldConfig, and within Devices they share a single column for each.
                    // ValueGeneratedOnUpdateSometimes is how EF Core marks a column that sibling
                    // types share in table per hierarchy. Keyboard has properties with the same
                    // names, but they belong to its own table and are not connected to these.
                    b.Property<bool>("CheckConnectRs1")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    // Parity is an int column that belongs to Modbus alone. It carries no
                    // shared-column marker.
                    b.Property<int>("Parity")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("Modbus");
                });

            // A Panel is a Device row with the "Panel" discriminator. Groups, Rays, Tactics, the
            // child devices and the access-key links all point to Panel, not to Device in general.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    // Panel derives directly from Device. The many panel-specific columns below
                    // are added to the Devices table and left empty for other device types.
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<bool>("CheckConnectRs1")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // CheckLeakage, CheckLoopDev, CheckLoopRs and CheckPower are Panel's own
                    // flags. None of them is shared with a sibling type.
                    b.Property<bool>("CheckLeakage")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckLoopDev")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckLoopRs")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckPower")
                        .HasColumnType("INTEGER");

                    // DataVersion is a DateTime stored as TEXT, since SQLite has no separate date
                    // type.
                    b.Property<DateTime>("DataVersion")
                        .HasColumnType("TEXT");

                    // Panel's Format is also a uint, but it lives in Devices and carries no
                    // shared-column marker, so it is stored separately from Keyboard.Format.
                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    // KeepAttentionMsg and KeepBadMsg are non-null int columns that belong only to
                    // panels.
                    b.Property<int>("KeepAttentionMsg")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeepBadMsg")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("NoSound")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    // Password2 and Password3 are nullable TEXT columns in Devices.
                    b.Property<string>("Password2")
                        .HasColumnType("TEXT");

                    b.Property<string>("Password3")
                        .HasColumnType("TEXT");

                    b.HasDiscriminator().HasValue("Panel");
                });

            // AMPCEntryDevice adds no columns. Only its discriminator value sets it apart from a
            // plain EntryDevice row.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCEntryDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("AMPCEntryDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCExitDevice", b =>
                {
                    // AMPCExitDevice derives from EntryDevice, not from ExitDevice, so it uses the
                    // EntryDevice columns and not the ExitDevice_ prefixed ones.
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("AMPCExitDevice");
                });

            // DetectorDevice adds no columns, but it is the base of IPDDevice, IPDLDevice,
            // IPFDevice and IPTDevice. Those four therefore share every EntryDevice column.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("DetectorDevice");
                });

            // DetectorIprDevice derives directly from EntryDevice, not from DetectorDevice, so it
            // is not one of the detector subtypes above.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorIprDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("DetectorIprDevice");
                });

            // PowerSupplyDevice adds no columns. Its rows are told apart from other EntryDevice
            // rows only by the discriminator.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PowerSupplyDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("PowerSupplyDevice");
                });

            // AMKDevice derives from ExitDevice and adds eight NetCheckMode flags. Each flag is a
            // non-null bool column in Devices.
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

                    // This repeats the ExitDevice_ column renames for this subtype so that its
                    // inherited properties keep using the same columns as ExitDevice.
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

            // SirenDevice derives from ExitDevice, so the ExitDevice_ column renames must be
            // repeated for it below.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.SirenDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

                    // LightMode and Tonality are int columns used only by siren rows.
                    b.Property<int>("LightMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tonality")
                        .HasColumnType("INTEGER");

                    // This repeats the ExitDevice_ column renames so that a SirenDevice reads and
                    // writes the same columns as the other exit devices.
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

            // IPDDevice is one of the four detector subtypes. Two of its three columns are shared
            // with sibling types.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    // IPDDevice and IPTDevice share the NoBadNet column, which is why it carries
                    // the shared-column marker.
                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // IPDDevice and IPDLDevice both map PreDust, and the explicit HasColumnName
                    // makes both use the same "PreDust" column instead of two columns with
                    // type-prefixed names.
                    b.Property<int>("PreDust")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("PreDust");

                    // SmokeDay belongs to IPDDevice alone and carries no shared-column marker.
                    b.Property<int>("SmokeDay")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPDDevice");
                });

            // IPDLDevice shares the PreDust column with IPDDevice and adds two columns of its own.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDLDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<int>("PreDust")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("PreDust");

                    // Sensitivity and SlowComp are used only by IPDL rows. Other rows leave them
                    // empty.
                    b.Property<int>("Sensitivity")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SlowComp")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPDLDevice");
                });

            // IPFDevice's four columns are its own. None of them carries the shared-column marker.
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

            // IPTDevice shares NoBadNet with IPDDevice and adds two temperature-related int
            // columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPTDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // RiseFire and TermFire are plain int columns. No other type maps columns with
                    // these names.
                    b.Property<int>("RiseFire")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TermFire")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPTDevice");
                });

            // From here on, each Entity call adds relationships to types that were already
            // declared above. EF Core merges the two calls for the same name into one entity.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // null as the navigation name means the join entity has no navigation of its
                    // own. Cascade removes its rows when the access key is deleted.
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

                    // Deleting a panel removes its access-key links, but the AccessKeys rows
                    // themselves stay.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
                        .WithMany()
                        .HasForeignKey("PanelsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    // Descriptions form a tree through ParentId. Deleting a node deletes its
                    // children as well.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Parent");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    // When a Description is deleted, the devices that use it are not removed.
                    // Their DescriptionId is set to null instead.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // A Device can have a parent Device and a parent Panel, and both delete with
                    // Cascade. Deleting a panel or a parent device therefore removes the whole
                    // subtree below it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The reverse side of this link is the Panel's ChildrenDevices collection. The
                    // rows are still in Devices, but only Panel rows may be the target.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given for this optional link to GeneralSetting, so EF Core
                    // uses its default for optional relationships and clears the key on tracked
                    // dependents.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    b.Navigation("Description");

                    b.Navigation("Parent");

                    b.Navigation("ParentPanel");

                    b.Navigation("Setting");
                });

            // Deleting a Group removes its LogicalElement and its rows in both group self-join
            // tables, and sets the ZoneId of its Sections to null.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // IsRequired matches the non-null int KeyboardId, so a Key cannot be saved without a
            // Keyboard.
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
                    // Deleting a Device also deletes its Keyboard. That deletion then removes the
                    // Keys, Leds, PublicLeds and Sections of the keyboard, which are all required
                    // and use Cascade.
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
                    // Deleting a device removes its LogicalElements, and through them their
                    // children, their TacticElements and every join row that links them.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WithOne together with the unique GroupId index makes this relationship
                    // one-to-one. The foreign key is on LogicalElement, so that side is the
                    // dependent.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // LogicalElements also form a tree, and it cascades in the same way: deleting
                    // a parent removes its descendants and their TacticElements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The same one-to-one pattern applies to Ray. Deleting a ray removes its
                    // LogicalElement and everything that cascades from that element.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Device");

                    b.Navigation("Group");

                    b.Navigation("Parent");

                    b.Navigation("Ray");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    // Every PublicLed needs a Keyboard, and it is removed together with that
                    // keyboard. The KeyboardId values inserted by Up come from existing Keyboards
                    // rows, so this foreign key holds for them.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    // Deleting a panel removes its rays, and through them their LogicalElement,
                    // their ExitsDevices rows and their FireZone rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    // The navigation is named Panel, but its type is Device, so a Script can
                    // belong to any Device row, not only to a Panel.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Panel")
                        .WithOne("Script")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Script", "PanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Panel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a Group leaves its Sections in place and only sets their ZoneId to
                    // null. Deleting a Keyboard, in contrast, removes its sections.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    // Deleting a panel also removes its tactics, and the Cascade on TacticElement
                    // then removes their elements.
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

                    // Tactic is nullable here, so a TacticElement can exist without a tactic until
                    // the tactic it does have is deleted.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
                        .WithMany("TacticElements")
                        .HasForeignKey("TacticId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("LogicalElement");

                    b.Navigation("Tactic");
                });

            // Both ends of this link are in the Devices table, one as any Device and one as a
            // Panel. Deleting a panel can therefore remove ShowMsgRoot rows through either column.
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

            // Both foreign keys point to Groups and both cascade. SQLite accepts two cascading
            // keys from one table to the same parent table.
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
                    // A reserve link is removed when either group is deleted, whether that group
                    // is the parent or the reserve.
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
                    // Deleting an element or a key removes this link row. The key and the element
                    // themselves are not affected.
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
                    // Deleting a LogicalElement removes its ModbusLinks rows, while the Modbus
                    // device stays.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("ModbusLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Only Modbus rows can be on this side of the link. A LogicalElement can be
                    // linked to several Modbus devices, and a Modbus device to several elements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", null)
                        .WithMany()
                        .HasForeignKey("ModbusesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Deleting either a LogicalElement or a PublicLed removes their link rows. This means
            // a keyboard's lamps lose their element links when the keyboard is deleted.
            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    // DevicesId is the LogicalElement side of this link, which is why it is bound
                    // to LogicalElement here.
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

            modelBuilder.Entity("RaySection", b =>
                {
                    // Deleting a section or a ray removes its FireZone rows. The other end of each
                    // row is left in place.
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

            // These navigation entries only record the collection side of relationships set up
            // above. They do not add any columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    // Children is the reverse side of the ParentId tree set up above. Devices is
                    // the reverse side of Device.DescriptionId.
                    b.Navigation("Children");

                    b.Navigation("Devices");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    b.Navigation("Children");

                    // Keyboard is a single reference, not a collection, because the Keyboard
                    // relationship above uses WithOne.
                    b.Navigation("Keyboard");

                    b.Navigation("LogicalElements");

                    b.Navigation("Script");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Navigation("Devices");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    // LogicalElement is a single reference because of WithOne on the unique
                    // GroupId. Sections is the collection side of Section.ZoneId.
                    b.Navigation("LogicalElement");

                    b.Navigation("Sections");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");

                    b.Navigation("Leds");

                    // PublicLeds is the collection side of PublicLed.KeyboardId. When the keyboard
                    // is loaded, the rows added by Up appear in it.
                    b.Navigation("PublicLeds");

                    b.Navigation("Sections");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("TacticElements");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    // Ray has a single LogicalElement because RayId is unique.
                    b.Navigation("LogicalElement");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("TacticElements");
                });

            // These collections are filled from the ParentPanelId keys on Device, Group, Ray and
            // Tactic.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    // ChildrenDevices is filled from Device.ParentPanelId. Device.ParentId fills
                    // the separate Children collection on Device.
                    b.Navigation("ChildrenDevices");

                    b.Navigation("Groups");

                    b.Navigation("Rays");

                    b.Navigation("Tactics");
                });
        }
    }
}
