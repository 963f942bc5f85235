/*
 * Adds a nullable text Name column to the AccessKeys table and records the whole entity model as
 * it stands once that column exists. Up and Down undo each other. Up creates the column and leaves
 * every existing access key row with NULL in it. Down drops the column and discards any names
 * stored there. BuildTargetModel changes no database schema; it rebuilds the model snapshot in
 * three passes: properties, keys and indexes first, then relationships, then the principal-side
 * navigations. Every entity named in a relationship is therefore already declared when the
 * relationship refers to it. All device types share one Devices table and are told apart by a
 * string discriminator column.
 */
namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    using TallaRen.Vesta.Vesta.DB.Context;
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Infrastructure;
    using Microsoft.EntityFrameworkCore.Migrations;
    using System;

    /// <inheritdoc />
    [DbContext(typeof(VestaDb))]
    [Migration("20240606081615_AccessKeyName")]
    public partial class AccessKeyName : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable, so it can be added to an AccessKeys table that already holds
            // rows without supplying a default value. Each existing access key then reads back
            // with Name as NULL until something writes it. The type and nullability here must
            // match the Name property declared for AccessKey in the target model below. Otherwise
            // the next model comparison would see a difference and try to alter the column again.
            migrationBuilder.AddColumn<string>(
                name: "Name",
                table: "AccessKeys",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Only the Name column is removed and every other AccessKeys column stays as it was.
            // Any names saved since Up ran are lost. Running Up again afterwards brings the column
            // back empty, with NULL on every row.
            migrationBuilder.DropColumn(
                name: "Name",
                table: "AccessKeys");
        }

        /// <inheritdoc />
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
#pragma warning disable 612, 618
            modelBuilder
                .HasAnnotation("ProductVersion", "8.0.2");

            // Join entities like this one are declared by a string name and have no CLR class
            // behind them. The table holds only the two foreign key columns, and together those
            // columns form the primary key. AccessKey and Key are linked many-to-many through
            // AccessKeyUseKeys, and a given pair can appear only once.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // With AccessKeysId leading the composite key, the primary key index also
                    // answers "all keys for access key 3". The reverse question, "all access keys
                    // for key 7", cannot use that index, which is why KeysId gets its own index on
                    // the next line. Inserting the pair (3, 7) a second time fails because the key
                    // already exists.
                    b.HasKey("AccessKeysId", "KeysId");

                    b.HasIndex("KeysId");

                    // The null schema argument keeps the table in the default schema. The table
                    // name differs from the entity name, so raw SQL has to use AccessKeyUseKeys
                    // rather than AccessKeyKey.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // AccessKeyKeyboard follows the same pattern for AccessKey and Keyboard, stored in
            // AccessKeysKeyboards. The AccessKeysId column leads the key, and KeyboardsId is
            // indexed separately for lookups from the keyboard side.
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

            // AccessKeyLogicalElement and AccessKeyLogicalElement1 both join AccessKey to
            // LogicalElement, but they use different tables and column names. That makes them two
            // independent relations between the same pair of entities, and the numeric suffix only
            // keeps the shared-type names distinct. Linking an element in one table does not link
            // it in the other.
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

            // This is the second AccessKey–LogicalElement relation, stored in
            // AccessKeysZonesToLogicalElement. Its columns are AccessKeysZonesId and
            // ZoneLogicalElementsId, and the second of them is indexed for lookups from the
            // element side.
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

            // PanelsId points at Panel, which is a Device subtype in the shared Devices table.
            // Each link row therefore references a Devices row whose discriminator marks it as a
            // Panel.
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

            // AccessKey is the entity whose table Up alters. Its Name property here is the column
            // Up adds, and declaring it nullable TEXT keeps the snapshot consistent with the
            // migration.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // The database assigns Id on insert. A new entity keeps the CLR default of 0
                    // until it is saved, and EF treats that 0 as "not yet assigned" rather than as
                    // a real key. Every entity Id below that carries ValueGeneratedOnAdd works the
                    // same way.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    // ElementGuid is a Guid stored as text. It is not a key and has no index
                    // anywhere in this model, so the schema does not stop two rows from holding
                    // the same value.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.Property<string>("Name")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Description forms a tree through its own ParentId. The index on ParentId serves
            // child lookups and the cascading deletes configured in the relationship pass.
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

                    // ParentId is nullable, and a NULL value marks a root Description with no
                    // parent.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.ToTable("Descriptions");
                });

            // Device is the root of the device hierarchy. Every subtype property declared further
            // down becomes a column of this same Devices table, so one row carries the columns of
            // all device types and fills only the ones its own type uses.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // The numeric Address and the text AddressString are independent columns.
                    // Nothing in the schema keeps the two in step, so code that writes one has to
                    // update the other itself.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("DescriptionId")
                        .HasColumnType("INTEGER");

                    // DeviceTypeSettings is the discriminator column. It is required and capped at
                    // 21 characters. The longest value configured in this model,
                    // DetectorIprDevice, has 17 characters and fits. A new subtype name longer
                    // than 21 characters would not fit without changing the column.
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

                    // A device can point to two different parents: ParentId refers to any Device
                    // and ParentPanelId refers to a Panel. Both are nullable, and both cascade on
                    // delete in the relationship pass.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<string>("SerialNumber")
                        .HasColumnType("TEXT");

                    // SettingId ties a device to a GeneralSetting row. It is the only Device
                    // foreign key for which the relationship pass sets no delete behaviour.
                    b.Property<int?>("SettingId")
                        .HasColumnType("INTEGER");

                    b.Property<bool>("State")
                        .HasColumnType("INTEGER");

                    b.Property<string>("TextForLoading")
                        .HasColumnType("TEXT");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // Each foreign key column of Device gets its own index, which serves child
                    // lookups and the cascade and set-null updates done when a principal row is
                    // deleted.
                    b.HasIndex("DescriptionId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");

                    // Base Device rows are stored with the discriminator value Device. Every
                    // subtype below sets its own value in the same column, and EF uses that value
                    // to pick the CLR type when it reads a row back.
                    b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

                    // Table-per-hierarchy mapping puts the whole device hierarchy into the single
                    // Devices table. Columns that belong only to a subtype are nullable in the
                    // database even when the CLR property is not. For example, an EntryDevice row
                    // holds NULL in the Tonality column used by SirenDevice.
                    b.UseTphMappingStrategy();
                });

            // GeneralSetting is the principal side of Device.Setting, and its Devices navigation
            // is declared in the last pass.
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

                    // No check constraint links MinFloor and MaxFloor, so any rule about their
                    // order has to be kept by the code that writes them.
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

            // Group belongs to at most one Panel through ParentPanelId. It also appears in two
            // self-referencing many-to-many joins, AdditionalGroups and ReservGroups, and in a
            // one-to-one link with LogicalElement.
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

                    // ParentPanelId is nullable, so a Group can exist without a panel. When a
                    // panel is set and that panel is deleted, the group is deleted with it.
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

            // Each Key belongs to exactly one Keyboard through a required KeyboardId. Keys also
            // take part in the AccessKeyUseKeys, KeyDevicesToLogicalElement and
            // ZonesToLogicalElement joins.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Access")
                        .HasColumnType("INTEGER");

                    // Key.Action is nullable, unlike AccessKey.Action, so a key row may store no
                    // action at all.
                    b.Property<int?>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // FontSize is a double stored in a REAL column. Key, Keyboard, Led and Section
                    // each keep their own FontSize value.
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

            // Keyboard is the dependent side of a one-to-one link with Device. Its Keys, Leds,
            // PublicLeds and Sections all require a keyboard and are deleted along with it.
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

                    b.Property<uint>("Format")
                        .HasColumnType("INTEGER");

                    b.Property<string>("OldConfig")
                        .HasColumnType("TEXT");

                    b.Property<int>("Orientation")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    // The unique index on DeviceId is what limits each device to one keyboard.
                    // Saving a second keyboard for the same device fails on this index.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Each Led belongs to one keyboard. Mode is nullable, while Sound is a plain boolean
            // flag.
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

            // LogicalElement has four optional parents: a Device, a Group, a Ray and another
            // LogicalElement. Every one of these links is nullable, and every one of them cascades
            // on delete.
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

                    // The unique index applies only to rows that actually hold a GroupId. SQL
                    // unique indexes treat NULLs as distinct values, so many elements can have no
                    // group while two elements cannot share group 4. RayId below follows the same
                    // rule.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    b.HasIndex("ParentId");

                    b.HasIndex("RayId")
                        .IsUnique();

                    b.ToTable("LogicalElements");
                });

            // PublicLed belongs to one keyboard and links to logical elements through the
            // LogicalElementPublicLed table.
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

            // A Ray belongs to at most one Panel and to at most one LogicalElement, the latter
            // through the unique RayId index on LogicalElements.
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

            // A Section requires a keyboard and may point to a Group through ZoneId. Through
            // separate join tables it also links to rays and to three distinct sets of devices.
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

                    // ZoneId refers to a Group, not to a separate zone table, as the relationship
                    // pass shows.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // A Tactic belongs to at most one Panel and owns its TacticElement rows through the
            // TacticId link.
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
                        .HasColumnType("TEXT");

                    b.Property<int?>("ParentPanelId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("Type")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentPanelId");

                    b.ToTable("Tactics");
                });

            // A TacticElement can point to a Tactic, to a LogicalElement, or to both. Both links
            // are nullable and both cascade.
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

            // Both foreign keys of DevicePanel resolve to rows of the Devices table, because Panel
            // is a Device subtype. The ShowMsgRoot table therefore links one Devices row to
            // another.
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

            // DeviceRay links devices to rays through ExitsDevices, with ExitsRaysId indexed for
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

            // DeviceSection, DeviceSection1 and DeviceSection2 are three separate Device–Section
            // relations, stored in LeakageDevice, DoorDevice and DoneOkDevice. Adding a device to
            // one of them leaves the other two unchanged.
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

            // GroupGroup joins Group to Group, so both columns refer to the Groups table. A row
            // (2, 5) and a row (5, 2) are distinct keys and can both exist.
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

            // GroupGroup1 is a second Group–Group relation, stored in ReservGroups.
            // ParentReservGroupsId leads the key here, so ReservGroupsId is the column that gets
            // the extra index.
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

            // In this join the LogicalElement column leads the key, the reverse of the AccessKey
            // joins. The extra index therefore sits on KeysDevicesId.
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

            // LogicalElementModbus links logical elements to Modbus devices through ModbusLinks.
            // ModbusesId refers to a Devices row of the Modbus subtype.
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

            // Here ToTable is given only a name, and that name equals the entity name. Despite its
            // name, DevicesId holds a LogicalElement id, as the relationship pass shows.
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

            // In FireZone, FireSectionsId refers to a Section and FireZonesId refers to a Ray.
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

            // EntryDevice extends Device. Its properties become nullable columns of the Devices
            // table, and its own subtypes inherit them.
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

                    // Calling HasDiscriminator without arguments reuses the DeviceTypeSettings
                    // column set on the root type and only assigns this type's value.
                    b.HasDiscriminator().HasValue("EntryDevice");
                });

            // ExitDevice extends Device and declares FailureDelay, FailureOffDelay, NoAnswerDelay
            // and NoBadToZone, the same names EntryDevice uses.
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

                    // These three flags are nullable booleans, so each can be true, false or
                    // unset.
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

                    // The same-named ExitDevice properties are moved to prefixed columns, so entry
                    // and exit devices do not write into the same columns. An EntryDevice with
                    // FailureDelay 5 stores 5 in FailureDelay. An ExitDevice with FailureDelay 5
                    // stores it in ExitDevice_FailureDelay and leaves FailureDelay NULL.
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

            // Modbus extends Device directly. CheckConnectRs1, CheckConnectRs2 and OldConfig carry
            // ValueGeneratedOnUpdateSometimes because Panel declares the same names, and the two
            // types share those Devices columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    b.Property<int>("BaudRate")
                        .HasColumnType("INTEGER");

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

                    b.HasDiscriminator().HasValue("Modbus");
                });

            // Panel extends Device and is the principal for the ChildrenDevices, Groups, Rays and
            // Tactics links, as well as for the AccessKey and ShowMsgRoot joins.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                    // These Panel properties share their columns with the Modbus properties of the
                    // same names, which is why they carry the same ValueGeneratedOnUpdateSometimes
                    // marker.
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

                    // DataVersion is a DateTime stored in a TEXT column.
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

                    b.HasDiscriminator().HasValue("Panel");
                });

            // The EntryDevice subtypes from here through PowerSupplyDevice add no columns. They
            // differ only by discriminator value and share the EntryDevice columns.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCEntryDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("AMPCEntryDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCExitDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("AMPCExitDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("DetectorDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorIprDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("DetectorIprDevice");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PowerSupplyDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                    b.HasDiscriminator().HasValue("PowerSupplyDevice");
                });

            // AMKDevice extends ExitDevice and adds eight boolean flags.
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

                    // Each ExitDevice subtype restates the prefixed column mapping, so the
                    // properties it inherits keep writing into the ExitDevice_ columns.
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

            // SirenDevice extends ExitDevice, adds LightMode and Tonality, and repeats the same
            // prefixed mapping for the inherited properties.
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

            // IPDDevice and IPTDevice both declare NoBadNet, so the two share one column. That is
            // why the property is marked ValueGeneratedOnUpdateSometimes in both types.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<int>("PreDust")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SmokeDay")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPDDevice");
                });

            // IPDLDevice and IPFDevice extend DetectorDevice with their own columns. None of their
            // properties is shared with another type.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDLDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<int>("Sensitivity")
                        .HasColumnType("INTEGER");

                    b.Property<int>("SlowComp")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPDLDevice");
                });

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

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPTDevice", b =>
                {
                    b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                    b.Property<int>("NoBadNet")
                        .ValueGeneratedOnUpdateSometimes()
                        .HasColumnType("INTEGER");

                    b.Property<int>("RiseFire")
                        .HasColumnType("INTEGER");

                    b.Property<int>("TermFire")
                        .HasColumnType("INTEGER");

                    b.HasDiscriminator().HasValue("IPTDevice");
                });

            // The relationship pass starts here. Every join table's two foreign keys are required
            // and cascade, so deleting either linked row also deletes the link rows that point at
            // it.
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

            // Description's self-link cascades, so deleting a Description deletes its whole
            // subtree. The Devices under those descriptions are kept and their DescriptionId is
            // set to NULL, as configured on Device.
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
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Deleting a Device also deletes its child devices, and the cascade repeats
                    // down the tree. It carries on through each child's keyboard, logical elements
                    // and join rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Deleting a Panel cascades through ChildrenDevices. Its own Groups, Rays and
                    // Tactics are removed by their own cascading ParentPanel links.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given for Setting, so this optional link uses EF's default
                    // behaviour for optional relationships, not cascade or database-side set-null.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    b.Navigation("Description");

                    b.Navigation("Parent");

                    b.Navigation("ParentPanel");

                    b.Navigation("Setting");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    // A Key cannot exist without its keyboard. KeyboardId is required, and
                    // deleting the keyboard deletes the key.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    // In a one-to-one link EF cannot infer which side holds the foreign key, so
                    // the dependent type is named explicitly. Keyboard holds DeviceId, and a
                    // keyboard is deleted with its device.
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
                    // Every parent link of LogicalElement cascades. Deleting a device, group, ray
                    // or parent element removes the element, which in turn removes its Children
                    // and TacticElements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // The Group–LogicalElement link is one-to-one, with the foreign key on
                    // LogicalElement. The unique GroupId index backs this up in the database.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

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
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // Deleting a Group used as a zone keeps its Sections and only sets their
                    // ZoneId to NULL. Deleting the keyboard, by contrast, deletes the sections.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            // A TacticElement is removed when either its LogicalElement or its Tactic is deleted.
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

            // Both ends of ShowMsgRoot are Devices rows, so deleting a panel removes the link rows
            // where it appears as the panel, and deleting a device removes the ones where it
            // appears as the device.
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

            // Both ends of GroupGroup are Groups, so deleting group 5 removes every row with 5 in
            // either column.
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

            modelBuilder.Entity("LogicalElementModbus", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                        .WithMany()
                        .HasForeignKey("ModbusLogicalElementsId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", null)
                        .WithMany()
                        .HasForeignKey("ModbusesId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();
                });

            // DevicesId is tied to LogicalElement here, which confirms that the column stores
            // logical element ids and not device ids.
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

            // The last pass declares the collection and reference navigations on the principal
            // side. Each one is the inverse of a relationship configured above and adds no further
            // columns or keys.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Devices");
                });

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

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Navigation("LogicalElement");

                    b.Navigation("Sections");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");

                    b.Navigation("Leds");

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
                    b.Navigation("LogicalElement");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("TacticElements");
                });

            // These Panel collections are the inverse ends of the ParentPanel links on Device,
            // Group, Ray and Tactic.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", b =>
                {
                    b.Navigation("ChildrenDevices");

                    b.Navigation("Groups");

                    b.Navigation("Rays");

                    b.Navigation("Tactics");
                });
#pragma warning restore 612, 618
        }
    }
}
