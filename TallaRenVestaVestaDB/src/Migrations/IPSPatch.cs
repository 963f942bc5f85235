/*
 * Sets the EnableAlarmAfterBad flag to 1 on every Devices row whose integer Type column holds one
 * of five listed codes, as a data-only migration bound to the VestaDb context. Up sends one raw
 * SQL UPDATE and creates or alters no table, column or index. BuildTargetModel then describes the
 * whole model this migration expects, using string entity names and explicit SQLite column types.
 * That model covers the two table-per-hierarchy tables (Devices and ScriptElements), the keyboard,
 * logic and tactic tables, and the shared-type join tables behind the many-to-many links. Because
 * it names everything by string, the description stays fixed when entity classes are later edited.
 */
using System;
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <summary>
    /// DbContext ties this migration to VestaDb, so the migrations tooling applies it only to that
    /// context's database. Migration supplies the identifier that EF Core sorts migrations by. EF
    /// Core writes that identifier to its history table once Up has run, so renaming it makes an
    /// already updated database treat this migration as pending again.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20260512064836_IPSPatch")]
    public class IPSPatch : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // nameof yields the bare member names, so the text sent is UPDATE Devices SET
            // EnableAlarmAfterBad = PRINTF('1') WHERE Type IN (55, 56, 58,57, 59); the CRLFs are
            // only layout. Both names match the column names declared in the target model below,
            // so renaming either property without keeping its column name makes this SQL address
            // another column or none. SQLite's printf returns the text '1', which an INTEGER
            // column stores as the integer 1, the value a bool reads as true. The false argument
            // keeps the statement inside the transaction EF Core opens for the migration.
            migrationBuilder.Sql($"UPDATE Devices SET {nameof(EntryDevice.EnableAlarmAfterBad)} = PRINTF('1') \r\n" +
                $"WHERE {nameof(Device.Type)} IN ( \r\n" +
                "55, 56, 58,57, \r\n" +
                "59) ", false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.2");

            // Join entities come first, declared by string name with only their two int columns.
            // They are shared-type entities with no CLR class of their own. Their foreign keys are
            // attached in the relationship section further down, after every principal entity type
            // has been declared.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // AccessKeysId and KeysId are plain integers here; the AccessKeyKey
                    // relationship block below turns them into required, cascading references to
                    // AccessKeys and Keys.
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // A composite key on the pair lets each access key and key be linked once. For
                    // example, inserting the row (3, 7) twice fails on the primary key instead of
                    // creating a duplicate link.
                    b.HasKey("AccessKeysId", "KeysId");

                    // The primary key index already leads with AccessKeysId, so lookups by access
                    // key use it. Lookups by KeysId alone need this second index, for example
                    // finding every access key that uses key 7 without scanning the table.
                    b.HasIndex("KeysId");

                    // The table name differs from the entity name, so raw SQL must use
                    // AccessKeyUseKeys. The null second argument is the schema, which SQLite does
                    // not use here.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Same shape as AccessKeyKey, linking AccessKeys to Keyboards in table
            // AccessKeysKeyboards. Each of its two ids later becomes a cascading foreign key, so
            // deleting either side removes the link row.
            modelBuilder.Entity("AccessKeyKeyboard", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeyboardsId")
                        .HasColumnType("INTEGER");

                    // Key order puts AccessKeysId first, which is why only KeyboardsId gets a
                    // separate index below.
                    b.HasKey("AccessKeysId", "KeyboardsId");

                    b.HasIndex("KeyboardsId");

                    b.ToTable("AccessKeysKeyboards", (string)null);
                });

            // AccessKeyLogicalElement and AccessKeyLogicalElement1 both pair AccessKey with
            // LogicalElement, each in its own table. They differ only by table and column names:
            // one uses the Devices names and the other the Zones names. A given pair can therefore
            // appear in each table independently, and code must pick the table that matches the
            // link it means.
            modelBuilder.Entity("AccessKeyLogicalElement", b =>
                {
                    b.Property<int>("AccessKeysDevicesId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("DeviceLogicalElementsId")
                        .HasColumnType("INTEGER");

                    // The composite key blocks a duplicate link within this table only; the same
                    // pair may still appear in AccessKeysZonesToLogicalElement.
                    b.HasKey("AccessKeysDevicesId", "DeviceLogicalElementsId");

                    b.HasIndex("DeviceLogicalElementsId");

                    b.ToTable("AccessKeysDevicesToLogicalElement", (string)null);
                });

            // Zone-side counterpart of the previous join. Its rows go to
            // AccessKeysZonesToLogicalElement, with ZoneLogicalElementsId indexed for lookups from
            // the logical element side.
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

            // PanelsId refers to Panel, which is stored in the Devices table under the Panel
            // discriminator. The link row therefore holds a Devices Id, and deleting that device
            // row removes the link through the cascade declared later.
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

            // AccessKey maps to its own AccessKeys table. Code, Name and Action are plain columns,
            // and its links to keys, keyboards, logical elements and panels live only in the join
            // tables above.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // ValueGeneratedOnAdd lets the database assign Id on insert; EF Core reads the
                    // new value back into the entity after SaveChanges.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    // Action is a non-nullable int here, while Key.Action below is nullable, so
                    // the two columns accept different values on NULL.
                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    // HasMaxLength(int.MaxValue) still yields a plain SQLite TEXT column. SQLite
                    // does not cut or reject long strings by declared length, so this figure is
                    // model metadata only.
                    b.Property<string>("Code")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    // Guid values are stored as TEXT by the SQLite provider, so comparing
                    // ElementGuid in raw SQL compares strings, not binary values.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // ScriptElement is the root of a table-per-hierarchy mapping. Its Action, Condition
            // and LogicOperator subtypes, declared further down, all share the ScriptElements
            // table and are told apart by the Type column.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // ParentId and TacticId are both nullable. An element may therefore hang under
                    // a logic operator, under a tactic, under both or under neither, and the model
                    // sets no rule between them.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("TacticId")
                        .HasColumnType("INTEGER");

                    // Type is the string discriminator, required and capped at 34 characters. Any
                    // new subtype's discriminator value must fit in that length; for example,
                    // LogicOperatorScriptElement has 26 characters.
                    b.Property<string>("Type")
                        .IsRequired()
                        .HasMaxLength(34)
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.HasIndex("TacticId");

                    b.ToTable("ScriptElements");

                    // Rows of the base class itself carry the discriminator value ScriptElement,
                    // and each subtype below sets its own value.
                    b.HasDiscriminator<string>("Type").HasValue("ScriptElement");

                    // Under table-per-hierarchy, a column declared only on a subtype holds data
                    // only for rows of that subtype. When EF Core reads such a column on rows of
                    // other types, it ignores the value.
                    b.UseTphMappingStrategy();
                });

            // Description forms a tree through the nullable ParentId. Devices point at a
            // description through Device.DescriptionId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // The SQLite provider stores bool as INTEGER, with 0 for false and 1 for true.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    // ParentId is indexed so that loading a description's Children does not scan
                    // the table.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.ToTable("Descriptions");
                });

            // Device is the root of the device hierarchy. Every subtype registered later, from
            // EntryDevice down to UDPSHADevice, is stored as a row of the Devices table and
            // distinguished by DeviceTypeSettings.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is nullable and sits beside a separate free-text AddressString; the
                    // two columns are independent in the model.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DescriptionId")
                        .HasColumnType("INTEGER");

                    // DeviceTypeSettings is the required discriminator, capped at 21 characters.
                    // Discriminator values such as PowerSupplyDevice, with 17 characters, must
                    // fit, so a new subtype name longer than 21 exceeds the declared length.
                    b.Property<string>("DeviceTypeSettings")
                        .IsRequired()
                        .HasMaxLength(21)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Floor")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsUniqTextForLoading")
                        .HasColumnType("INTEGER");

                    b.Property<string>("NameRoom")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<string>("Notation")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<string>("NumberRoom")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    // A device has two independent parent links: ParentId points at any Device,
                    // and ParentPanelId points only at a Panel row. Both are nullable and both
                    // cascade on delete, as declared below.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialNumber")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<int?>("SettingId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("State")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TextForLoading")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    // Type is an int column that is separate from the DeviceTypeSettings
                    // discriminator. Up filters on this column, so it selects rows by their
                    // integer code whatever subtype they are stored as.
                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Each nullable foreign key of Device gets its own index, so loading children,
                    // devices of a panel or devices of a description avoids a full table scan.
                    b.HasIndex("DescriptionId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");

                    // Rows of the base Device class carry the discriminator value Device, and
                    // every derived type below overrides it.
                    b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

                    b.UseTphMappingStrategy();
                });

            // GeneralSetting holds project-wide values in its own table. Devices reference a
            // setting row through Device.SettingId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("AdditionalFloor1")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<string>("AdditionalFloor2")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<string>("ConstructionDescription")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<string>("ConstructionName")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsBasement")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("IsZeroFloor")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MaxFloor")
                        .HasColumnType("INTEGER");

                    b.Property<int>("MinFloor")
                        .HasColumnType("INTEGER");

                    b.Property<string>("PasswordConfig")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    // The TextSetting columns declare no maximum length, while most other strings
                    // here declare int.MaxValue; both map to the same SQLite TEXT type.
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

            // Group has its own table. Most of its settings are ints or bools, and its only
            // foreign key is the optional ParentPanelId.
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

                    b.HasKey("Id");

                    // Indexing ParentPanelId serves Panel.Groups, the inverse navigation
                    // registered at the end of the model.
                    b.HasIndex("ParentPanelId");

                    b.ToTable("Groups");
                });

            // Key rows belong to a Keyboard through the required KeyboardId. They link to logical
            // elements and access keys only through join tables.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Action is nullable on Key but not on AccessKey, so a key can exist with no
                    // action set.
                    b.Property<int?>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // FontSize is a double and is stored as SQLite REAL.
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

            // Keyboard has its own table and a one-to-one link to Device through DeviceId. Keys,
            // Leds, PublicLeds and Sections all hang off a keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs1")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .HasColumnType("INTEGER");

                    // DateTime values are stored as TEXT by the SQLite provider, so ordering or
                    // comparing DataVersion in raw SQL works on the stored text.
                    b.Property<DateTime>("DataVersion")
                        .HasColumnType("TEXT");

                    b.Property<int>("DeviceId")
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // uint values go into SQLite INTEGER, which is 64-bit signed, so even
                    // 4294967295 fits without wrapping.
                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    b.Property<uint>("Version")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index on DeviceId enforces the one-to-one link: a second keyboard
                    // row for the same device fails on insert.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Led rows belong to one Keyboard through the required KeyboardId and link to logical
            // elements only through the two Led join tables.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    b.Property<int>("KeyboardId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("LedColor")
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

            // LogicalElement can point at a Device, a Group, a Ray and a parent LogicalElement,
            // each through a nullable key. Script elements, tactic elements, Modbus registers and
            // the key, LED and access-key joins all refer to it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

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

                    // GroupId and RayId have unique indexes, which make the Group and Ray links
                    // one-to-one. SQLite lets a unique index hold any number of NULLs, so many
                    // elements may have no group, but only one element may hold GroupId 5.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    b.HasIndex("ParentId");

                    b.HasIndex("RayId")
                        .IsUnique();

                    b.ToTable("LogicalElements");
                });

            // ModbusRegister ties an Address to an optional Modbus device and an optional
            // LogicalElement. Both keys are indexed for the inverse collections.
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

                    b.Property<int?>("ModbusId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("LogicalElementId");

                    b.HasIndex("ModbusId");

                    b.ToTable("ModbusRegister");
                });

            // PooClient rows hang off a PooDevice through the nullable PooId and carry their own
            // IP, port and timeouts.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PooClient", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("IpClient")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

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

            // PublicLed belongs to one Keyboard through the required KeyboardId and links to
            // logical elements through LogicalElementPublicLed.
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

                    b.Property<bool>("Use")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.ToTable("PublicLeds");
                });

            // Ray belongs optionally to a Panel. Its one-to-one link to LogicalElement is held on
            // the LogicalElement side through RayId.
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

            // Script stores Code and Name and may be owned by one LogicOperatorScriptElement
            // through OperatorScriptElementId. Action elements refer back to it through
            // ActionScriptId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<int?>("OperatorScriptElementId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index makes the operator-to-script link one-to-one: one operator
                    // element can own at most one Script, while rows with a NULL owner are not
                    // limited.
                    b.HasIndex("OperatorScriptElementId")
                        .IsUnique();

                    b.ToTable("Scripts");
                });

            // Section belongs to a Keyboard, which is required, and optionally to a Group through
            // ZoneId. It also links to devices and rays through the Leakage, Door, DoneOk and Fire
            // join tables.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasMaxLength(int.MaxValue)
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

                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // Tactic belongs optionally to a Panel and is the parent of TacticElements and of
            // script elements through ScriptElement.TacticId.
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
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Tactics");
                });

            // TacticElement joins a Tactic to a LogicalElement with an extra Type value. Both keys
            // are nullable and indexed.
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

            // DevicePanel links a Device to a Panel in table ShowMsgRoot. Both ids point into the
            // Devices table, one of them at Panel rows.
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

            // DeviceRay links devices to rays in table ExitsDevices, with the ray id indexed for
            // lookups from the ray side.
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

            // DeviceSection, DeviceSection1 and DeviceSection2 each pair Device with Section but
            // in separate tables: LeakageDevice, DoorDevice and DoneOkDevice. A device can
            // therefore belong to the same section in one role and not in another.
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

            // GroupGroup is a self-join on Groups stored in AdditionalGroups. Both columns refer
            // to Groups, so the column names alone tell which side of the pair is the parent.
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

            // GroupGroup1 is a second, independent self-join on Groups stored in ReservGroups.
            // Here the parent column comes first in the key, so the index is on ReservGroupsId.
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

            // KeyLogicalElement puts DeviceLogicalElementsId first in its key, the reverse of
            // AccessKeyLogicalElement, so here the separate index is on the key side,
            // KeysDevicesId.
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

            // Zone-side counterpart for keys, stored in ZonesToLogicalElement and indexed on
            // ZoneLogicalElementsId.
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

            // LED counterpart of KeyLogicalElement, stored in LedDevicesToLogicalElement, with
            // LedsDevicesId indexed.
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

            // DevicesId here refers to LogicalElement, not to Device, as the relationship block
            // below shows. This table passes no schema argument and keeps the entity name as its
            // table name.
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

            // LogicalElementScriptElement links logical elements to script elements of any subtype
            // in table ElementsToScriptElements.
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

            // RaySection is stored in FireZone. FireSectionsId refers to Section and FireZonesId
            // refers to Ray, as the relationship block below shows.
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

            // ActionScriptElement rows live in ScriptElements under the discriminator
            // ActionScriptElement. They add ActionScriptId, ConditionElement, EActionScript,
            // Interval and Number.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                    b.Property<int?>("ActionScriptId")
                        .HasColumnType("INTEGER");

                    // ConditionElement and Number are mapped by ActionScriptElement and
                    // ConditionScriptElement to the same named columns. Each property marked
                    // ValueGeneratedOnUpdateSometimes in this model maps a column that at least
                    // one other type in its hierarchy also maps. Renaming the column on one type
                    // only would split the data into two columns.
                    b.Property<int>("ConditionElement")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ConditionElement");

                    b.Property<int>("EActionScript")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Interval")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Number")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("Number");

                    // ActionScriptId is indexed so that Script.Actions can load its action
                    // elements without a scan.
                    b.HasIndex("ActionScriptId");

                    // The parameterless HasDiscriminator reuses the root's Type column and only
                    // assigns this subtype's value.
                    b.HasDiscriminator().HasValue("ActionScriptElement");
                });

            // ConditionScriptElement shares ConditionElement and Number with ActionScriptElement
            // and adds ConditionType and Inverse.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ConditionScriptElement", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                    b.Property<int>("ConditionElement")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("ConditionElement");

                    b.Property<int>("ConditionType")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Inverse")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Number")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("Number");

                    b.HasDiscriminator().HasValue("ConditionScriptElement");
                });

            // LogicOperatorScriptElement adds only OperatorScript. Through ScriptElement.ParentId
            // it is the parent of other script elements, and through Script it may own one script.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                    b.Property<int>("OperatorScript")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("LogicOperatorScriptElement");
                });

            // EntryDevice extends Device and is itself the base of AMPCEntryDevice,
            // AMPCExitDevice, DetectorDevice, DetectorIprDevice, PowerSupplyDevice and UDPDevice.
            // All of them inherit the columns declared here.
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

                    // EnableAlarmAfterBad is the column Up writes. Because it is declared on
                    // EntryDevice, EF Core reads it only for rows whose discriminator is
                    // EntryDevice or one of its subtypes, whatever value the UPDATE stored on
                    // other rows.
                    b.Property<bool>("EnableAlarmAfterBad")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableAutoRearm")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("EnableResetShl")
                        .HasColumnType("INTEGER");

                    // EntryDevice keeps the plain column names FailureDelay, FailureOffDelay,
                    // NoAnswerDelay and NoBadToZone. ExitDevice's properties of the same names get
                    // prefixed columns further down.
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

                    b.HasDiscriminator().HasValue("EntryDevice");
                });

            // ExitDevice extends Device and is the base of AMKDevice and SirenDevice. It declares
            // several properties with the same names as EntryDevice's, which are kept in separate
            // columns.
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

                    // The three NoFailure flags are nullable bools, so a row can store NULL as
                    // well as 0 or 1, and code reading them must handle the NULL case.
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

                    // This table mapping gives ExitDevice's FailureDelay, FailureOffDelay,
                    // NoAnswerDelay and NoBadToZone the ExitDevice_ columns. The entry and exit
                    // values therefore never overwrite each other in the shared Devices row. For
                    // example, an ExitDevice with FailureDelay 10 stores 10 in
                    // ExitDevice_FailureDelay and leaves FailureDelay untouched.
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

                    b.HasDiscriminator().HasValue("ExitDevice");
                });

            // Modbus extends Device and shares CheckConnectRs1, CheckConnectRs2, OldConfig and
            // Version with Panel and PooDevice, each on one column of the same name. It adds
            // BaudRate and Parity of its own.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<int>("BaudRate")
                        .HasColumnType("INTEGER");

                    // The CheckConnectRs1, CheckConnectRs2, OldConfig and Version columns are
                    // shared by Modbus, Panel and PooDevice rows, so a rename has to stay in step
                    // across all three types.
                    b.Property<bool>("CheckConnectRs1")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("CheckConnectRs2")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    b.Property<int>("Parity")
                        .HasColumnType("INTEGER");

                    b.Property<uint>("Version")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("Modbus");
                });

            // Panel extends Device and is the principal of ChildrenDevices, Groups, Rays and
            // Tactics. It also appears in the AccessKeyPanel and DevicePanel joins.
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

                    b.Property<bool>("CheckPower")
                        .HasColumnType("INTEGER");

                    // DataVersion and Format on Panel live in the Devices table and are separate
                    // from the Keyboard columns of the same names, which live in Keyboards.
                    b.Property<DateTime>("DataVersion")
                        .HasColumnType("TEXT");

                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeepAttentionMsg")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeepBadMsg")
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

                    b.HasDiscriminator().HasValue("Panel");
                });

            // PooDevice extends Device, holds network settings and is the parent of PooClient
            // rows. It shares the connection and version columns with Modbus and Panel.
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
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<string>("IpPoo")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<bool>("IsDhcp")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Mask")
                        .HasMaxLength(int.MaxValue)
                        .HasColumnType("TEXT");

                    b.Property<int>("NetMode")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("TEXT");

                    b.Property<int>("TimeoutMainLine")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TimeoutReserveLine")
                        .HasColumnType("INTEGER");

                    b.Property<uint>("Version")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    // Panel also declares CheckPower and keeps the plain CheckPower column, so
                    // PooDevice's own CheckPower is moved to PooDevice_CheckPower. The two values
                    // then stay apart within the one Devices table.
                    b.ToTable("Devices", t =>
                        {
                            t.Property("CheckPower")
                                .HasColumnName("PooDevice_CheckPower");
                        });

                    b.HasDiscriminator().HasValue("PooDevice");
                });

            // AMPCEntryDevice adds no columns; only its discriminator value sets it apart from its
            // EntryDevice base.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCEntryDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("AMPCEntryDevice");
                });

            // AMPCExitDevice is registered with EntryDevice as its base, not ExitDevice. Its rows
            // carry EntryDevice columns and not the ExitDevice_ ones.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCExitDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("AMPCExitDevice");
                });

            // DetectorDevice adds no columns of its own and is the base of IPDDevice, IPDLDevice,
            // IPFDevice and IPTDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("DetectorDevice");
                });

            // InternalLedOff is shared, under that exact column name, with IPDDevice, IPDLDevice,
            // IPTDevice and UDPSHADevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorIprDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("InternalLedOff");

                    b.HasDiscriminator().HasValue("DetectorIprDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PowerSupplyDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("PowerSupplyDevice");
                });

            // UDPDevice adds no columns and is the base of UDPSHADevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("UDPDevice");
                });

            // AMKDevice extends ExitDevice and adds eight network-check bools.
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

                    // Derived types repeat their base type's column renames in their own table
                    // mapping, so AMKDevice rows read and write ExitDevice_FailureDelay and the
                    // other prefixed columns just as ExitDevice rows do.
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

            // SirenDevice extends ExitDevice with LightMode and Tonality and repeats the
            // ExitDevice_ column renames for the same reason as AMKDevice.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.SirenDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

                    b.Property<int>("LightMode")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Tonality")
                        .HasColumnType("INTEGER");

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

            // IPDDevice shares InternalLedOff with other detectors, NoBadNet with IPTDevice and
            // PreDust with IPDLDevice, and keeps SmokeDay to itself.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("InternalLedOff");

                    // NoBadNet has no explicit column name, yet IPDDevice and IPTDevice both map
                    // it to the default column NoBadNet, so it is shared as well.
                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<int>("PreDust")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("PreDust");

                    b.Property<int>("SmokeDay")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPDDevice");
                });

            // IPDLDevice shares InternalLedOff and PreDust and adds Sensitivity and SlowComp.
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

            // IPFDevice adds four columns and shares none, so none of its properties carries the
            // shared-column marking.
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

            // UDPSHADevice derives from UDPDevice, two levels below EntryDevice, and adds only the
            // shared InternalLedOff column.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPSHADevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPDevice");

                    b.Property<bool>("InternalLedOff")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER")
                        .HasColumnName("InternalLedOff");

                    b.HasDiscriminator().HasValue("UDPSHADevice");
                });

            // Relationships start here, now that every entity type exists. Each join table gets
            // two required foreign keys with cascade delete, so removing either principal row
            // removes the link rows that point at it.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // The null navigation name means AccessKeyKey exposes no reference back to
                    // AccessKey. The link is reached from the entities' side instead.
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

                    // The principal here is the Panel subtype, so PanelsId must hold the Id of a
                    // Devices row stored as a Panel.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
                        .WithMany()
                        .HasForeignKey("PanelsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // A script element's ParentElement must be a LogicOperatorScriptElement, a row in the
            // same ScriptElements table. Deleting an operator cascades to its child elements, and
            // their children in turn.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "ParentElement")
                        .WithMany("ScriptElements")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a Tactic cascades to every script element whose TacticId points at
                    // it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
                        .WithMany("ScriptElements")
                        .HasForeignKey("TacticId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Naming the navigations links these foreign keys to the ParentElement and
                    // Tactic properties, and the inverse collections are registered at the end of
                    // the model.
                    b.Navigation("ParentElement");

                    b.Navigation("Tactic");
                });

            // Deleting a Description cascades down its Children chain: removing a root deletes
            // every descendant description.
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
                    // DescriptionId uses SetNull, so deleting a Description clears the reference
                    // on its devices instead of deleting them.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Device.Parent cascades, so deleting a device removes its Children. Their own
                    // Children go the same way, and so on down the tree.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a Panel removes every device whose ParentPanelId holds its Id. For
                    // example, deleting the Panel with Id 3 also deletes Groups, Rays and Tactics
                    // with ParentPanelId 3, and through each Tactic its ScriptElements and
                    // TacticElements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is recorded, so this optional link uses EF Core's default delete
                    // behavior for optional relationships; deleting a GeneralSetting does not
                    // cascade to devices.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    b.Navigation("Description");

                    b.Navigation("Parent");

                    b.Navigation("ParentPanel");

                    b.Navigation("Setting");
                });

            // Deleting a Panel cascades to its Groups, and through Group the model cascades
            // further to the one-to-one LogicalElement and to join rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // KeyboardId is required, so a Key cannot be saved without a Keyboard, and deleting
            // the keyboard deletes its keys.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // The foreign key sits on Keyboard, which makes Device the principal. Deleting a
            // device deletes its keyboard, which in turn deletes that keyboard's Keys, Leds,
            // PublicLeds and Sections through their own required cascades.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                        .WithOne("Keyboard")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            // Leds are required children of a Keyboard and are deleted with it.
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
                    // Deleting a device cascades to its LogicalElements, and so on to their
                    // TacticElements, ModbusRegisters and join rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // WithOne plus the unique GroupId index makes Group-to-LogicalElement
                    // one-to-one, with the foreign key on the logical element; deleting the group
                    // deletes that element.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // LogicalElement.Parent cascades like the other trees here, so deleting an
                    // element deletes its whole subtree.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The Ray link mirrors the Group link: one-to-one, key on LogicalElement,
                    // cascade when the Ray is deleted.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Device");

                    b.Navigation("Group");

                    b.Navigation("Parent");

                    b.Navigation("Ray");
                });

            // A ModbusRegister is deleted when either its LogicalElement or its Modbus device is
            // deleted, because both optional links cascade.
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

            // PooClient rows cascade from their PooDevice, so deleting the device deletes its
            // client entries.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PooClient", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.PooDevice", "Poo")
                        .WithMany("PooClients")
                        .HasForeignKey("PooId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Poo");
                });

            // PublicLeds are required children of a Keyboard and are deleted with it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            // Deleting a Panel cascades to its Rays, and from each Ray to its one-to-one
            // LogicalElement.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // The foreign key sits on Script, so LogicOperatorScriptElement is the principal;
            // deleting the operator element deletes the Script it owns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "OperatorScriptElement")
                        .WithOne("Script")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Script", "OperatorScriptElementId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("OperatorScriptElement");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    // Sections are required children of a Keyboard and are deleted with it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // ZoneId uses SetNull: deleting a Group keeps its sections and only clears
                    // their zone reference.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            // Deleting a Panel cascades to its Tactics, and each Tactic cascades to its
            // ScriptElements and TacticElements.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // A TacticElement is deleted when either its LogicalElement or its Tactic is deleted.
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

            // Both foreign keys of ShowMsgRoot point into Devices, one at any Device and one at a
            // Panel. Deleting a panel removes its rows in either role.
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

            // ExitsDevices rows go when their device or their ray is deleted.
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

            // The three Device–Section joins each cascade from both sides, so deleting a Section
            // clears its rows in LeakageDevice, DoorDevice and DoneOkDevice.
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

            // Both foreign keys point at Groups and both cascade, so deleting one Group removes
            // every AdditionalGroups pair it appears in, whether as the additional group or as the
            // parent.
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

            // ReservGroups follows the same two-sided cascade on Groups as AdditionalGroups.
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

            // KeyDevicesToLogicalElement rows are removed when either the logical element or the
            // key is deleted.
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

            // ZonesToLogicalElement uses the same two-sided cascade with the key on one side and
            // the logical element on the other.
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

            // DevicesId is bound to LogicalElement here, so a LogicalElementPublicLed row is
            // removed when that logical element or the PublicLed is deleted.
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

            // ScriptElementsId refers to the ScriptElement root, so a link row can point at a
            // script element of any subtype.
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

            // FireSectionsId points at Sections and FireZonesId at Rays; deleting either removes
            // the FireZone rows.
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

            // Deleting a Script cascades to every ActionScriptElement whose ActionScriptId points
            // at it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Script", "ActionScript")
                        .WithMany("Actions")
                        .HasForeignKey("ActionScriptId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ActionScript");
                });

            // The final blocks only register the inverse collection and reference navigations
            // named in the WithMany and WithOne calls above, so EF Core can link both ends of each
            // relationship.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Devices");
                });

            // Device.Keyboard is a reference, not a collection, matching the one-to-one link
            // declared on Keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Keyboard");

                    b.Navigation("LogicalElements");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Navigation("Devices");
                });

            // Group exposes a single LogicalElement reference from the one-to-one link and a
            // Sections collection from Section.ZoneId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Navigation("LogicalElement");

                    b.Navigation("Sections");
                });

            // These four collections on Keyboard are the inverses of the required KeyboardId links
            // on Keys, Leds, PublicLeds and Sections.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");

                    b.Navigation("Leds");

                    b.Navigation("PublicLeds");

                    b.Navigation("Sections");
                });

            // LogicalElement's Children, ModbusRegisters and TacticElements collections are the
            // inverses of the foreign keys that point at it.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("ModbusRegisters");

                    b.Navigation("TacticElements");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.Navigation("LogicalElement");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
                {
                    b.Navigation("Actions");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("ScriptElements");

                    b.Navigation("TacticElements");
                });

            // LogicOperatorScriptElement exposes its owned Script and its child ScriptElements,
            // the inverses of OperatorScriptElementId and ScriptElement.ParentId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
                {
                    b.Navigation("Script");

                    b.Navigation("ScriptElements");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
                {
                    b.Navigation("ModbusRegisters");
                });

            // Panel's four collections are the inverses of ParentPanelId on Devices, Groups, Rays
            // and Tactics.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    b.Navigation("ChildrenDevices");

                    b.Navigation("Groups");

                    b.Navigation("Rays");

                    b.Navigation("Tactics");
                });

            // PooClients is the inverse of PooClient.PooId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PooDevice", b =>
                {
                    b.Navigation("PooClients");
                });
#pragma warning restore 612, 618
        }
    }
}
