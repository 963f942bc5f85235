/*
 * Adds a required boolean IgnoreLackDevices column to the Groups table and describes the entity
 * model as it stands once that column exists. Up adds the column with a default of false, so every
 * group row already stored reads back as false; Down drops the column and the values in it.
 * BuildTargetModel rebuilds, by string type names, each entity's columns, keys and indexes, then
 * the inheritance hierarchies stored in shared tables, then the foreign keys with their delete
 * behaviours, and finally the inverse navigations. The migrations tooling uses that model as the
 * state this migration leads to, so it has to agree with what Up produces.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using TallaRen.Vesta.Vesta.DB.Context;


#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(VestaDb))]
    [Migration("20260526085735_AddIgnoreLackDevices")]
    public partial class AddIgnoreLackDevices : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so rows already in Groups need a value; defaultValue
            // false supplies it, and a group saved before this migration reads back with
            // IgnoreLackDevices = false. INTEGER matches how every other bool in this model is
            // stored, for example IgnoreReset on the same table, so the flag is kept as 0 or 1.
            migrationBuilder.AddColumn<bool>(
                name: "IgnoreLackDevices",
                table: "Groups",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Mirrors Up by the same table and column names; after a rollback and a new Up, every
            // group is back to false and any true values set in between are gone.
            migrationBuilder.DropColumn(
                name: "IgnoreLackDevices",
                table: "Groups");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            // Records the EF Core version as a model annotation only; it adds no column or table
            // and plays no part in the schema.
            modelBuilder.HasAnnotation("ProductVersion", "8.0.2");

            // Join entity with no CLR class behind it, linking AccessKey and Key many-to-many; its
            // two columns become foreign keys in the relationship section below, each cascading on
            // delete.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // The composite key lets each AccessKey–Key pair appear once; adding the same
                    // pair again fails on insert rather than creating a duplicate link.
                    b.HasKey("AccessKeysId", "KeysId");

                    // The key index starts with AccessKeysId, so it only serves lookups from the
                    // access-key side; this second index covers lookups and cascade deletes that
                    // start from a Key.
                    b.HasIndex("KeysId");

                    // The second argument is the schema, and null leaves the table in the default
                    // one; the table name AccessKeyUseKeys differs from the entity name, so raw
                    // SQL has to use the table name.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Many-to-many between AccessKey and Keyboard, shaped like AccessKeyKey: a composite
            // key of both ids plus an index on the second id.
            modelBuilder.Entity("AccessKeyKeyboard", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AccessKeysId", "KeyboardsId");

                    b.HasIndex("KeyboardsId");

                    // Table name AccessKeysKeyboards is what raw SQL and the database see; the
                    // entity name is only used inside the model.
                    b.ToTable("AccessKeysKeyboards", (string)null);
                });

            // First of two join entities between AccessKey and LogicalElement; this one holds the
            // device-side links, and AccessKeyLogicalElement1 holds the zone-side links in its own
            // table, so one pair can be linked in both roles at once.
            modelBuilder.Entity("AccessKeyLogicalElement", b =>
                {
                    b.Property<int>("AccessKeysDevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // Key order puts AccessKeysDevicesId first, so that column gets index coverage
                    // from the key and DeviceLogicalElementsId gets the separate index below.
                    b.HasKey("AccessKeysDevicesId", "DeviceLogicalElementsId");

                    b.HasIndex("DeviceLogicalElementsId");

                    b.ToTable("AccessKeysDevicesToLogicalElement", (string)null);
                });

            // The trailing 1 only keeps this second AccessKey–LogicalElement join apart from the
            // first; its columns and table name carry the zone role.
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

            // PanelsId refers to Panel, which is a subtype stored in the Devices table, so this
            // join's foreign key points at Devices rows whose discriminator is Panel.
            modelBuilder.Entity("AccessKeyPanel", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PanelsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("AccessKeysId", "PanelsId");

                    b.HasIndex("PanelsId");

                    // The table is named PanelsAccessKeys, reversed from the entity name
                    // AccessKeyPanel.
                    b.ToTable("PanelsAccessKeys", (string)null);
                });

            // Access key record; it has no foreign keys of its own and reaches keys, keyboards,
            // logical elements and panels only through the join tables above.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // ValueGeneratedOnAdd lets the database assign Id on insert; a new entity left
                    // at Id 0 gets its value from the database when saved.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    // A max length of 2147483647 (int.MaxValue) sets no practical bound; the
                    // column stays plain TEXT, and strings in this model marked this way behave
                    // like those without a length.
                    b.Property<string>("Code")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Every entity here with its own Id also has an ElementGuid stored as TEXT;
                    // the model gives it no index and no unique constraint, so two rows may hold
                    // the same value.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Root of a hierarchy kept in the single ScriptElements table; ActionScriptElement,
            // ConditionScriptElement and LogicOperatorScriptElement rows all live here, told apart
            // by the Type column.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // ParentId refers to a LogicOperatorScriptElement, as the relationship section
                    // sets up, so script elements form a tree; a null ParentId means the element
                    // has no parent operator.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    // Nullable link to a Tactic; deleting the tactic cascades to every element
                    // that points at it.
                    b.Property<int?>("TacticId")
                        .HasColumnType("INTEGER");

                    // Discriminator column, required and capped at 34 characters; it holds the
                    // values set by the HasValue calls below, e.g. ConditionScriptElement, which
                    // is 22 characters, and any new subtype's value has to fit this bound.
                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(34)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.HasIndex("TacticId");

                    b.ToTable("ScriptElements");

                    // Rows whose Type is ScriptElement map to the base type itself.
                    b.HasDiscriminator<string>("Type").HasValue("ScriptElement");

                    // Table-per-hierarchy mapping: columns of every subtype sit in ScriptElements,
                    // and a row only carries meaningful values in the columns of its own type.
                    b.UseTphMappingStrategy();
                });

            // Descriptions form a tree through ParentId and are referenced by devices through
            // DescriptionId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // Nothing in the model limits how many Description rows carry
                    // IsDefaultDescription = true.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Self-reference to another Description; deleting a parent cascades down the
                    // whole subtree, as the relationship section sets.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.ToTable("Descriptions");
                });

            // Root of the device hierarchy; Panel, Modbus, PooDevice, EntryDevice, ExitDevice and
            // all their subtypes share this one Devices table.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is a nullable int while AddressString is separate text; both columns
                    // exist side by side and the model ties no rule between them.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    // Optional link to a Description; when that description is deleted the device
                    // stays and this column becomes null.
                    b.Property<int?>("DescriptionId")
                        .HasColumnType("INTEGER");

                    // Discriminator for the Devices hierarchy, required and capped at 21
                    // characters; the longest values set below, DetectorIprDevice and
                    // PowerSupplyDevice, have 17.
                    b.Property<string>("DeviceTypeSettings")
                        .IsRequired()
                        .HasMaxLength(21)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Floor")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsUniqTextForLoading")
                        .HasColumnType("INTEGER");

                    b.Property<string>("NameRoom")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<string>("Notation")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<string>("NumberRoom")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Two separate parent links exist: ParentId points to any Device, while
                    // ParentPanelId points only to a Panel, and both cascade on delete.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialNumber")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Optional link to GeneralSetting; the relationship sets no delete behaviour,
                    // so the convention default for an optional key applies.
                    b.Property<int?>("SettingId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("State")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TextForLoading")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Type is an ordinary int column, independent of the DeviceTypeSettings
                    // discriminator; changing it does not change which class a row loads as.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DescriptionId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");

                    // A row whose discriminator is Device materialises as the base Device type.
                    b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

                    // Table-per-hierarchy for devices: subtype properties become columns of
                    // Devices, and where two unrelated subtypes declare the same property name,
                    // the later ToTable blocks rename one of the columns.
                    b.UseTphMappingStrategy();
                });

            // Standalone settings record; devices refer to it through SettingId, and it has no
            // foreign keys of its own.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AdditionalFloor1")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<string>("AdditionalFloor2")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<string>("ConstructionDescription")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<string>("ConstructionName")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsBasement")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsZeroFloor")
                        .HasColumnType("INTEGER");

                    // MinFloor and MaxFloor are independent int columns; the model sets no
                    // constraint between them.
                    b.Property<int>("MaxFloor")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MinFloor")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PasswordConfig")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Unlike the other strings in this entity, the TextSetting columns carry no
                    // max-length annotation; in the table they are still plain TEXT.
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

                    b.Property<string>("TextSettingPoo")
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

            // Group entity; it hangs under a Panel, owns at most one LogicalElement, is referenced
            // by Sections as a zone, and joins to other groups through two self-referencing
            // tables.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Nullable address plus a separate text form, the same pair Ray uses.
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

                    // The property Up adds as a column; declaring it here keeps this model equal
                    // to the table after Up. Its position follows name order and carries no
                    // meaning.
                    b.Property<bool>("IgnoreLackDevices")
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

                    // Optional parent panel; deleting that panel deletes the group and, through
                    // the cascades further down, its logical element and its links in the
                    // additional and reserve group tables.
                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("RestoreAutoOnDoor")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ResumeStartRestart")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("SkipStartMsg")
                        .HasColumnType("INTEGER");

                    // StartDelay, StartDelay2 and StartDelay3 are three independent non-null int
                    // columns with no constraint tying them together.
                    b.Property<int>("StartDelay")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StartDelay2")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StartDelay3")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("StartReserveIfSuccessOff")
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

                    // Single int key; Sections, LogicalElements and both group-to-group join
                    // tables refer to it.
                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Groups");
                });

            // Key entity, a child of exactly one Keyboard through a required KeyboardId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Action is nullable here, while AccessKey.Action is not; a key row may be
                    // stored without any action value.
                    b.Property<int?>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // double maps to REAL, as FontSize does on Keyboard, Led and Section.
                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // Required foreign key: a key cannot be stored without a keyboard, and
                    // deleting the keyboard deletes its keys.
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

            // Keyboard entity, tied one-to-one to a Device and owning collections of keys, leds,
            // public leds and sections.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs1")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .HasColumnType("INTEGER");

                    // DateTime is stored as TEXT here, as Panel.DataVersion is in the Devices
                    // table.
                    b.Property<DateTime>("DataVersion")
                        .HasColumnType("TEXT");

                    // Required and unique through the index below, so each device has at most one
                    // keyboard.
                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // uint values are stored in an INTEGER column; the same holds for Version.
                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    b.Property<uint>("Version")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index is what makes Keyboard–Device one-to-one at the database
                    // level; a second keyboard row with the same DeviceId fails on insert.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Led belongs to one keyboard and links to logical elements through two join tables,
            // one for devices and one for zones.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LedColor")
                        .HasColumnType("INTEGER");

                    // Mode is nullable, so a led row may be stored with no mode value, while
                    // LedColor is required.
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

            // Central link entity: a logical element may belong to a device, a group or a ray, may
            // sit under another logical element, and is referenced by many join tables, modbus
            // registers and tactic elements.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // GroupDevice is a plain non-null int, not a foreign key; only GroupId links
                    // to Groups.
                    b.Property<int>("GroupDevice")
                        .HasColumnType("INTEGER");

                    // Nullable and unique through the index below, so each group has at most one
                    // logical element while any number of logical elements have no group.
                    b.Property<int?>("GroupId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    // Same pattern as GroupId: nullable, unique, and one-to-one with Ray.
                    b.Property<int?>("RayId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("DeviceId");

                    // Unique but nullable: the index rejects two logical elements pointing at the
                    // same group, and rows with a null GroupId do not clash with each other.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    b.HasIndex("ParentId");

                    // Gives each Ray at most one logical element, matching the WithOne mapping in
                    // the relationship section.
                    b.HasIndex("RayId")
                        .IsUnique();

                    b.ToTable("LogicalElements");
                });

            // Modbus register row; it may hang under a Modbus device, a logical element, both or
            // neither, since both links are nullable.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ModbusRegister", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<int?>("LogicalElementId")
                        .HasColumnType("INTEGER");

                    // ModbusId refers to a Modbus row in the Devices table; deleting that device
                    // deletes its registers.
                    b.Property<int?>("ModbusId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("LogicalElementId");

                    b.HasIndex("ModbusId");

                    // The table name is singular, ModbusRegister, unlike most tables here, so raw
                    // SQL must use it as written.
                    b.ToTable("ModbusRegister");
                });

            // Client entry under a PooDevice; both its timeouts and its port are plain ints with
            // no range constraint in the model.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PooClient", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("IpClient")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Optional link to a PooDevice row in the Devices table; deleting that device
                    // deletes its clients.
                    b.Property<int?>("PooId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PortClient")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TimeoutAnswer")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TimeoutMessage")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("PooId");

                    b.ToTable("PooClient");
                });

            // Public led entry, bound to one keyboard and linked to logical elements through
            // LogicalElementPublicLed.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<int>("FailType")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Sound")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    // Use is a non-null bool, so each public led row carries an explicit on or off
                    // value.
                    b.Property<bool>("Use")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.ToTable("PublicLeds");
                });

            // Ray entity under an optional parent panel, owning at most one logical element and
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

                    // Algorithm, Reask and ReaskTime are non-null ints with no range constraint in
                    // the model.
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

            // Script entity, owned one-to-one by a LogicOperatorScriptElement and holding a
            // collection of ActionScriptElements.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Nullable and unique through the index below, so each operator element owns
                    // at most one script.
                    b.Property<int?>("OperatorScriptElementId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index turns OperatorScriptElementId into a one-to-one link; a
                    // second script for the same operator element fails on insert.
                    b.HasIndex("OperatorScriptElementId")
                        .IsUnique();

                    b.ToTable("Scripts");
                });

            // Section belongs to one keyboard and may point at a Group as its zone.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasMaxLength(2147483647)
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

                    // ZoneId refers to Groups; deleting the group keeps the section and sets
                    // ZoneId to null.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // Tactic entity under an optional panel, holding script elements and tactic elements
            // that cascade with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<int>("GlobalTactic")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Name")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // Deleting the parent panel deletes the tactic, and from there every script
                    // element and tactic element under it.
                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Tactics");
                });

            // Tactic element linking a Tactic to a LogicalElement; both links are optional and
            // each cascades on delete.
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

            // Join between Device and Panel; since Panel is itself a Device, both foreign keys
            // point into the Devices table.
            modelBuilder.Entity("DevicePanel", b =>
                {
                    b.Property<int>("ShowMsgDevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ShowMsgRootPanelsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("ShowMsgDevicesId", "ShowMsgRootPanelsId");

                    b.HasIndex("ShowMsgRootPanelsId");

                    // The table name ShowMsgRoot shares nothing with the entity name, so lookups
                    // in the database must use ShowMsgRoot.
                    b.ToTable("ShowMsgRoot", (string)null);
                });

            // Join between Device and Ray, stored in the ExitsDevices table.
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

            // First of three join entities between Device and Section; the column prefixes
            // Leakage, Door and DoneOk keep the three roles in separate tables, so one
            // device–section pair can appear in all three.
            modelBuilder.Entity("DeviceSection", b =>
                {
                    b.Property<int>("LeakageDevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LeakageSectionsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("LeakageDevicesId", "LeakageSectionsId");

                    b.HasIndex("LeakageSectionsId");

                    // Stored in LeakageDevice.
                    b.ToTable("LeakageDevice", (string)null);
                });

            // Second Device–Section join; the suffix 1 only tells it apart from DeviceSection, and
            // its rows live in DoorDevice.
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

            // Third Device–Section join, stored in DoneOkDevice.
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

            // Self-referencing many-to-many on Group; both columns point at Groups, and direction
            // matters, so (3, 7) and (7, 3) are different rows.
            modelBuilder.Entity("GroupGroup", b =>
                {
                    b.Property<int>("AdditionalGroupsId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ParentAdditionalGroupsId")
                        .HasColumnType("INTEGER");

                    // The key order is AdditionalGroupsId first, so lookups by
                    // ParentAdditionalGroupsId use the separate index below.
                    b.HasKey("AdditionalGroupsId", "ParentAdditionalGroupsId");

                    b.HasIndex("ParentAdditionalGroupsId");

                    b.ToTable("AdditionalGroups", (string)null);
                });

            // Second self-join on Group for reserve groups, stored in ReservGroups; here the
            // parent column leads the key, the reverse of GroupGroup.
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

            // Join between Key and LogicalElement for the device role; the key starts with
            // DeviceLogicalElementsId, so the index covers KeysDevicesId.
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

            // Zone-role join between Key and LogicalElement; its table, ZonesToLogicalElement,
            // does not mention keys, so raw SQL must use that name.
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

            // Device-role join between Led and LogicalElement, stored in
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

            // Zone-role join between Led and LogicalElement, stored in LedZonesToLogicalElement.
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

            // Join between LogicalElement and PublicLed; DevicesId refers to LogicalElements, not
            // to Devices, as its foreign key below shows.
            modelBuilder.Entity("LogicalElementPublicLed", b =>
                {
                    b.Property<int>("DevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PublicLedsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("DevicesId", "PublicLedsId");

                    b.HasIndex("PublicLedsId");

                    // The one-argument overload names the table after the entity itself, with no
                    // explicit schema argument.
                    b.ToTable("LogicalElementPublicLed");
                });

            // Join between LogicalElement and ScriptElement, stored in ElementsToScriptElements;
            // ScriptElementsId may point at any script element subtype.
            modelBuilder.Entity("LogicalElementScriptElement", b =>
                {
                    b.Property<int>("ElementsId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("ScriptElementsId")
                        .HasColumnType("INTEGER");

                    b.HasKey("ElementsId", "ScriptElementsId");

                    b.HasIndex("ScriptElementsId");

                    b.ToTable("ElementsToScriptElements", (string)null);
                });

            // Join between Ray and Section; FireZonesId refers to Rays and FireSectionsId to
            // Sections, as the foreign keys further down set.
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

            // Action subtype stored in ScriptElements; it belongs to a Script through
            // ActionScriptId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                    b.Property<int?>("ActionScriptId")
                        .HasColumnType("INTEGER");

                    // ConditionScriptElement declares a property with this name too; the explicit
                    // column name with ValueGeneratedOnUpdateSometimes maps both subtypes onto one
                    // shared ConditionElement column.
                    b.Property<int>("ConditionElement")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ConditionElement");

                    // EActionScript and Interval belong only to this subtype; condition and
                    // operator rows leave them empty.
                    b.Property<int>("EActionScript")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Interval")
                        .HasColumnType("INTEGER");

                    // Number is shared with ConditionScriptElement in the same way as
                    // ConditionElement.
                    b.Property<int>("Number")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("Number");

                    b.HasIndex("ActionScriptId");

                    // The argument-less HasDiscriminator reuses the base type's Type column; rows
                    // with Type ActionScriptElement load as this class.
                    b.HasDiscriminator().HasValue("ActionScriptElement");
                });

            // Condition subtype; it shares the ConditionElement and Number columns with
            // ActionScriptElement and adds ConditionType and Inverse.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ConditionScriptElement", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                    b.Property<int>("ConditionElement")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ConditionElement");

                    b.Property<int>("ConditionType")
                        .HasColumnType("INTEGER");

                    // Inverse is a non-null bool for condition rows; in other rows of the table
                    // the column holds no condition value.
                    b.Property<bool>("Inverse")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Number")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("Number");

                    b.HasDiscriminator().HasValue("ConditionScriptElement");
                });

            // Operator subtype, and the only type other elements can name as their parent; it also
            // owns at most one Script.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                    // OperatorScript is the single column this subtype adds.
                    b.Property<int>("OperatorScript")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("LogicOperatorScriptElement");
                });

            // Entry subtype of Device; its properties, and those of every subtype below it, become
            // columns of Devices.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<int>("AlarmDelay")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmOffDelay")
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

                    // ExitDevice declares a property with the same name; EntryDevice keeps the
                    // plain FailureDelay column, while ExitDevice's value goes to
                    // ExitDevice_FailureDelay. FailureOffDelay, NoAnswerDelay and NoBadToZone
                    // follow the same split.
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

                    // TypeEntry and TypeSignal are non-null ints unique to the entry branch.
                    b.Property<int>("TypeEntry")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TypeSignal")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("EntryDevice");
                });

            // Exit subtype of Device; AMKDevice and SirenDevice derive from it and inherit its
            // renamed columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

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

                    // These three flags are nullable bools, so an exit device can hold true, false
                    // or no value for each.
                    b.Property<bool?>("NoFailureIfOff")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("NoFailureIfOn")
                        .HasColumnType("INTEGER");

                    b.Property<bool?>("NoFailureIfZoneAlarm")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PassiveMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PowerOff")
                        .HasColumnType("INTEGER");

                    b.Property<int>("PowerOn")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Signal")
                        .HasColumnType("INTEGER");

                    b.Property<int>("StartStage")
                        .HasColumnType("INTEGER");

                    // Four properties share names with EntryDevice properties; these
                    // table-specific names keep them in separate columns. An ExitDevice with
                    // FailureDelay 30 stores 30 in ExitDevice_FailureDelay and leaves the
                    // FailureDelay column to entry rows.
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

                    // Rows whose discriminator is ExitDevice load as this class.
                    b.HasDiscriminator().HasValue("ExitDevice");
                });

            // Modbus subtype of Device; its registers hang under it through
            // ModbusRegister.ModbusId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<int>("BaudRate")
                        .HasColumnType("INTEGER");

                    // CheckConnectRs1 and CheckConnectRs2 also appear on Panel and PooDevice; the
                    // ValueGeneratedOnUpdateSometimes marker on each of them goes with one shared
                    // column per name in Devices.
                    b.Property<bool>("CheckConnectRs1")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // OldConfig and Version are shared with Panel and PooDevice in the same way;
                    // Keyboard's OldConfig and Version live in the separate Keyboards table.
                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    // BaudRate and Parity are the only columns here that are not shared with a
                    // sibling type.
                    b.Property<int>("Parity")
                        .HasColumnType("INTEGER");

                    b.Property<uint>("Version")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("Modbus");
                });

            // Panel subtype of Device and parent of child devices, groups, rays and tactics, all
            // of which cascade with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<bool>("CheckConnectRs1")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckLeakage")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckLoopDev")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckLoopRs")
                        .HasColumnType("INTEGER");

                    // Panel keeps the plain CheckPower column; PooDevice's property of the same
                    // name is renamed to PooDevice_CheckPower further down.
                    b.Property<bool>("CheckPower")
                        .HasColumnType("INTEGER");

                    // DataVersion and Format occur only on Panel within Devices, so they need no
                    // sharing marker; Keyboard's same-named properties live in its own table.
                    b.Property<DateTime>("DataVersion")
                        .HasColumnType("TEXT");

                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    // KeepAttentionMsg through LedNormaMode are non-null ints with no range
                    // constraint in the model.
                    b.Property<int>("KeepAttentionMsg")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeepBadMsg")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LedAttentionMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LedBadMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LedFireMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LedNormaMode")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("NoSound")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    b.Property<string>("Password2")
                        .HasColumnType("TEXT");

                    b.Property<string>("Password3")
                        .HasColumnType("TEXT");

                    b.Property<uint>("Version")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // Rows whose discriminator is Panel load as this class; AccessKeyPanel and
                    // DevicePanel point at these rows.
                    b.HasDiscriminator().HasValue("Panel");
                });

            // PooDevice subtype of Device; it owns PooClients and shares the RS, OldConfig and
            // Version columns with Modbus and Panel.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PooDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<bool>("CheckConnectRs1")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckPower")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Gate")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<string>("IpPoo")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    // IsDhcp is a non-null bool stored next to text columns for the address, gate
                    // and mask; the model ties no rule between them.
                    b.Property<bool>("IsDhcp")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Mask")
                        .HasMaxLength(2147483647)
                        .HasColumnType("TEXT");

                    b.Property<int>("NetMode")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    // The two timeouts are non-null ints with no range constraint in the model.
                    b.Property<int>("TimeoutMainLine")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TimeoutReserveLine")
                        .HasColumnType("INTEGER");

                    b.Property<uint>("Version")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // CheckPower is renamed here so it does not collide with Panel's CheckPower
                    // column.
                    b.ToTable("Devices", t =>
                        {
                            t.Property("CheckPower")
                                .HasColumnName("PooDevice_CheckPower");
                        });

                    // Rows whose discriminator is PooDevice load as this class.
                    b.HasDiscriminator().HasValue("PooDevice");
                });

            // Adds no columns; a row differs from a plain EntryDevice only in its discriminator
            // value.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCEntryDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("AMPCEntryDevice");
                });

            // Its base is EntryDevice, so its rows use the entry columns such as AlarmDelay and
            // the plain FailureDelay, not the ExitDevice_ ones.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCExitDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("AMPCExitDevice");
                });

            // Adds no columns of its own but is the base of IPDDevice, IPDLDevice, IPFDevice and
            // IPTDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("DetectorDevice");
                });

            // InternalLedOff is shared by this type, IPDDevice, IPDLDevice, IPTDevice and
            // UDPSHADevice, all mapped to the single InternalLedOff column.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorIprDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("InternalLedOff");

                    b.HasDiscriminator().HasValue("DetectorIprDevice");
                });

            // Adds no columns; rows carry only entry columns plus this discriminator value.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PowerSupplyDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("PowerSupplyDevice");
                });

            // Adds no columns and is the base of UDPSHADevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("UDPDevice");
                });

            // AMKDevice derives from ExitDevice and adds eight non-null bool flags.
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

                    // Repeats the four column renames of its base so inherited properties land in
                    // the same ExitDevice_ columns as ExitDevice rows.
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

                    // Rows whose discriminator is AMKDevice load as this class.
                    b.HasDiscriminator().HasValue("AMKDevice");
                });

            // SirenDevice derives from ExitDevice and adds LightMode and Tonality.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.SirenDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

                    b.Property<int>("LightMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tonality")
                        .HasColumnType("INTEGER");

                    // Same renames as in ExitDevice and AMKDevice, keeping the inherited columns
                    // identical across the exit branch.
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

                    // Rows whose discriminator is SirenDevice load as this class.
                    b.HasDiscriminator().HasValue("SirenDevice");
                });

            // IPDDevice sits four levels down: Device, EntryDevice, DetectorDevice, IPDDevice, so
            // a row carries Device, entry and its own columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("InternalLedOff");

                    // NoBadNet is shared with IPTDevice; it has no explicit column name, yet the
                    // same property name still maps both types to one column.
                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // PreDust is shared with IPDLDevice through the explicit PreDust column name.
                    b.Property<int>("PreDust")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("PreDust");

                    b.Property<int>("SmokeDay")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPDDevice");
                });

            // IPDLDevice shares InternalLedOff and PreDust with siblings and adds Sensitivity and
            // SlowComp.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDLDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("InternalLedOff");

                    b.Property<int>("PreDust")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("PreDust");

                    b.Property<int>("Sensitivity")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SlowComp")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPDLDevice");
                });

            // IPFDevice has no InternalLedOff, unlike the other detector subtypes; its four
            // properties are its own.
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

            // IPTDevice shares InternalLedOff and NoBadNet and adds RiseFire and TermFire.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPTDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("InternalLedOff");

                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<int>("RiseFire")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TermFire")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPTDevice");
                });

            // Third level below EntryDevice; it only adds the shared InternalLedOff column.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPSHADevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPDevice");

                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("InternalLedOff");

                    b.HasDiscriminator().HasValue("UDPSHADevice");
                });

            // Foreign keys of the join entities: both sides are required and cascade, so deleting
            // an AccessKey or a Key removes their link rows but never the row on the other side.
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

            // Deleting a keyboard removes only its links to access keys; the access keys remain.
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

            // Both device-role link columns cascade, so removing either the access key or the
            // logical element drops the pair.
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

            // Same rule for the zone-role links in AccessKeysZonesToLogicalElement.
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

            // Deleting a panel, or anything that cascades into it, removes its access-key links.
            modelBuilder.Entity("AccessKeyPanel", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", null)
                        .WithMany()
                        .HasForeignKey("AccessKeysId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
                        .WithMany()
                        .HasForeignKey("PanelsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // Relationships of the script element tree; both links are optional, so an element may
            // have no parent and no tactic.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
                {
                    // Cascade makes deleting an operator element delete its children, and their
                    // children in turn when they are operators themselves, so a whole subtree goes
                    // at once.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "ParentElement")
                        .WithMany("ScriptElements")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a tactic removes every script element whose TacticId refers to it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
                        .WithMany("ScriptElements")
                        .HasForeignKey("TacticId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentElement");

                    b.Navigation("Tactic");
                });

            // Self-referencing Description tree; deleting a parent cascades to all its
            // descendants.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Parent");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    // SetNull keeps devices alive when their description is deleted; DescriptionId
                    // becomes null.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Deleting a device cascades to its child devices, and from each of them to
                    // their own children.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a panel deletes each device with that ParentPanelId; those devices
                    // then cascade to their keyboards, logical elements and child devices.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given, so the convention default for an optional relationship
                    // applies when a GeneralSetting is deleted.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    b.Navigation("Description");

                    b.Navigation("Parent");

                    b.Navigation("ParentPanel");

                    b.Navigation("Setting");
                });

            // Groups die with their parent panel; each group's logical element and both
            // group-to-group link tables follow through their own cascades.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Required and cascading: a keyboard delete removes all its keys, and from there their
            // rows in the key join tables.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // One-to-one between Device and Keyboard; naming the Keyboard type in HasForeignKey
            // marks it as the dependent side that holds DeviceId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                        .WithOne("Keyboard")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Leds are required children of a keyboard and go with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Leds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // A logical element has four optional parents, and deleting any of them deletes the
            // element, along with its modbus registers, tactic elements, children and join rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // One-to-one with Group, the dependent side being LogicalElement through
                    // GroupId, backed by the unique index above.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Self-reference: deleting a logical element cascades to its child logical
                    // elements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // One-to-one with Ray on the same pattern as Group.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Device");

                    b.Navigation("Group");

                    b.Navigation("Parent");

                    b.Navigation("Ray");
                });

            // A register is deleted when either its logical element or its Modbus device is
            // deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ModbusRegister", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "LogicalElement")
                        .WithMany("ModbusRegisters")
                        .HasForeignKey("LogicalElementId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", "Modbus")
                        .WithMany("ModbusRegisters")
                        .HasForeignKey("ModbusId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("LogicalElement");

                    b.Navigation("Modbus");
                });

            // Clients are deleted with their PooDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PooClient", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.PooDevice", "Poo")
                        .WithMany("PooClients")
                        .HasForeignKey("PooId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Poo");
                });

            // Public leds are required children of a keyboard and go with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // Rays are deleted with their parent panel, which in turn deletes their logical
            // element through RayId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Deleting an operator element deletes its Script, whose ActionScriptElements then
            // cascade through ActionScriptId, so one delete clears the operator, its script and
            // all of that script's actions.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "OperatorScriptElement")
                        .WithOne("Script")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Script", "OperatorScriptElementId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("OperatorScriptElement");
                });

            // Sections are required children of a keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // SetNull: deleting a group keeps its sections and clears their ZoneId.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            // Tactics die with their parent panel.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // Either deleting the logical element or the tactic removes the tactic element.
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

            // Both sides point into Devices; deleting a panel removes the rows where it appears on
            // the panel side, and rows where it appears as a device too.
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

            // Deleting a device or a ray removes their ExitsDevices links.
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

            // Leakage links vanish when either the device or the section is deleted.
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

            // Door links follow the same cascade rule.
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

            // DoneOk links follow the same cascade rule.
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

            // Both columns point at Groups and both cascade, so deleting group 7 removes every
            // pair where 7 is on either side, e.g. (7, 3) and (3, 7).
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

            // Reserve-group pairs are removed the same way when either group is deleted.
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

            // Deleting a logical element or a key removes their device-role links.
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

            // Zone-role key links follow the same cascade rule.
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

            // Device-role led links cascade from either side.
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

            // Zone-role led links cascade from either side.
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

            // DevicesId points at LogicalElements; deleting either the logical element or the
            // public led removes the link.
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

            // Deleting a logical element or any script element subtype removes their
            // ElementsToScriptElements rows.
            modelBuilder.Entity("LogicalElementScriptElement", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("ElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", null)
                        .WithMany()
                        .HasForeignKey("ScriptElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // FireSectionsId belongs to Sections and FireZonesId to Rays; deleting either removes
            // the FireZone link.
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

            // Optional link from an action element to its Script; deleting the script deletes its
            // actions.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Script", "ActionScript")
                        .WithMany("Actions")
                        .HasForeignKey("ActionScriptId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ActionScript");
                });

            // Inverse navigations on the principal side, matching the names given in WithMany and
            // WithOne above; renaming a navigation means changing it in both places.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Devices");
                });

            // Children, Keyboard and LogicalElements are the device-side ends of the Parent,
            // Device and Device links declared above.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Keyboard");

                    b.Navigation("LogicalElements");
                });

            // Devices is the inverse of Device.Setting.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Navigation("Devices");
                });

            // LogicalElement is the reference end of the one-to-one; Sections collects the
            // sections that name this group as their zone.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Navigation("LogicalElement");

                    b.Navigation("Sections");
                });

            // The four keyboard collections, each filled by a required KeyboardId on the child.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");

                    b.Navigation("Leds");

                    b.Navigation("PublicLeds");

                    b.Navigation("Sections");
                });

            // Children, ModbusRegisters and TacticElements are the collection ends of the logical
            // element's own relationships.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("ModbusRegisters");

                    b.Navigation("TacticElements");
                });

            // Reference end of the Ray–LogicalElement one-to-one.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.Navigation("LogicalElement");
                });

            // Actions holds the ActionScriptElements that point at this script.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    b.Navigation("Actions");
                });

            // Collections of the script elements and tactic elements that cascade with a tactic.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("ScriptElements");

                    b.Navigation("TacticElements");
                });

            // Script is the owned one-to-one script; ScriptElements are the children whose
            // ParentId points here.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
                {
                    b.Navigation("Script");

                    b.Navigation("ScriptElements");
                });

            // Registers whose ModbusId refers to this device.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
                {
                    b.Navigation("ModbusRegisters");
                });

            // The four panel collections, each of which cascades when the panel is deleted.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    b.Navigation("ChildrenDevices");

                    b.Navigation("Groups");

                    b.Navigation("Rays");

                    b.Navigation("Tactics");
                });

            // Clients whose PooId refers to this device.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PooDevice", b =>
                {
                    b.Navigation("PooClients");
                });
#pragma warning restore 612, 618
        }
    }
}
