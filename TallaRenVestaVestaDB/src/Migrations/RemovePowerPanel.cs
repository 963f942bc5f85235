/*
 * Drops the ShowMsgKeyboard link table between Devices and Keyboards, and gives Entity Framework
 * Core the complete model that holds once that table is gone. The migrator calls Up to apply the
 * change and Down to revert it. Down rebuilds the table in order: the table with its composite key
 * and two cascading foreign keys first, then the index that needs that table. BuildTargetModel
 * does not touch the database. It rebuilds the resulting model entity by entity: scalar columns
 * and indexes, then relationships, then inverse navigations. The TargetModel property of this
 * migration exposes that model to the migrations runtime.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <summary>
    /// Ties this migration to the VestaDb context, so the migrator only picks it up for that
    /// context. The id string in the next attribute is what the migrator records in its history
    /// table once Up succeeds, and it is used to order this migration among the others for VestaDb.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20230320072554_RemovePowerPanel")]
    public class RemovePowerPanel : Migration
    {
        /// <summary>
        /// Applies the migration. It is one operation with no data step, so nothing here copies the
        /// link rows anywhere before the table is removed.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes its rows along with its key, foreign keys and index. Any
            // Device–Keyboard pairs stored in ShowMsgKeyboard are lost for good, and Down cannot
            // recreate them.
            migrationBuilder.DropTable(
                name: "ShowMsgKeyboard");
        }

        /// <summary>
        /// Reverts Up by rebuilding ShowMsgKeyboard in the same shape it had before. The table
        /// comes back empty. Devices and Keyboards must still exist when this runs, because both
        /// new foreign keys point at their Id columns.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The anonymous type lists the two columns. Both are non-nullable INTEGER columns, so
            // every link row must name both a device and a keyboard.
            migrationBuilder.CreateTable(
                name: "ShowMsgKeyboard",
                columns: table => new
                {
                    ShowMsgDevicesId = table.Column<int>(type: "INTEGER", nullable: false),
                    ShowMsgKeyboardsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite primary key on (ShowMsgDevicesId, ShowMsgKeyboardsId) means
                    // the same device–keyboard pair can be stored only once. A second insert of,
                    // say, (5, 9) fails.
                    table.PrimaryKey("PK_ShowMsgKeyboard", x => new { x.ShowMsgDevicesId, x.ShowMsgKeyboardsId });
                    // Cascade on this key means deleting a Devices row also deletes every
                    // ShowMsgKeyboard row that names it. Only the link rows go; the keyboards
                    // themselves stay.
                    table.ForeignKey(
                        name: "FK_ShowMsgKeyboard_Devices_ShowMsgDevicesId",
                        column: x => x.ShowMsgDevicesId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Cascades the other way too: deleting a Keyboards row removes its link rows,
                    // and the devices stay.
                    table.ForeignKey(
                        name: "FK_ShowMsgKeyboard_Keyboards_ShowMsgKeyboardsId",
                        column: x => x.ShowMsgKeyboardsId,
                        principalTable: "Keyboards",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The primary key already leads with ShowMsgDevicesId, so lookups by device can use
            // it. This separate index covers the second key column, which is used for lookups and
            // cascade checks starting from a keyboard. It must follow CreateTable because it
            // refers to the new table.
            migrationBuilder.CreateIndex(
                name: "IX_ShowMsgKeyboard_ShowMsgKeyboardsId",
                table: "ShowMsgKeyboard",
                column: "ShowMsgKeyboardsId");
        }

        /// <summary>
        /// Describes every entity, key, index and relationship as they stand after Up.
        /// ShowMsgKeyboard does not appear anywhere below. Entity types are named by string rather
        /// than by CLR type, so this model can be rebuilt without depending on the current entity
        /// classes. The body runs in three passes: properties and indexes, then relationships, then
        /// navigations.
        /// </summary>
        protected override void BuildTargetModel(ModelBuilder modelBuilder)
        {
            // An annotation only. It records which Entity Framework Core version built this model
            // and adds nothing to the schema.
            modelBuilder.HasAnnotation("ProductVersion", "7.0.0");

            // A shared-type join entity with no class of its own. Its two int properties form the
            // link table AccessKeyUseKeys between AccessKey and Key.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    b.Property<int>("AccessKeysId")
                        .HasColumnType("INTEGER");

                    b.Property<int>("KeysId")
                        .HasColumnType("INTEGER");

                    // The composite key makes each (AccessKeysId, KeysId) pair unique. Linking the
                    // same access key to the same key twice is rejected.
                    b.HasKey("AccessKeysId", "KeysId");

                    // Only the second key column gets its own index, because the primary key
                    // already serves lookups by AccessKeysId. This same pattern repeats in every
                    // join entity below.
                    b.HasIndex("KeysId");

                    // The cast picks the ToTable overload that takes a schema name. Null leaves
                    // the table in the default schema.
                    b.ToTable("AccessKeyUseKeys", (string)null);
                });

            // Links AccessKey and Keyboard through the AccessKeysKeyboards table. The foreign keys
            // are set up further down, in the relationship pass.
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

            // One of two separate many-to-many links between AccessKey and LogicalElement. This
            // one is keyed on AccessKeysDevicesId and stored in AccessKeysDevicesToLogicalElement.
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

            // The second AccessKey–LogicalElement link, kept in its own table,
            // AccessKeysZonesToLogicalElement. A pair stored here is independent of the same pair
            // stored in the table above.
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

            // AccessKey has no foreign keys of its own. It reaches keys, keyboards and logical
            // elements only through the join tables above.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
                {
                    // ValueGeneratedOnAdd makes the database assign Id on insert, so new entities
                    // are added with Id 0 and EF reads the real value back. Every entity below
                    // uses the same pattern.
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("Action")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Code")
                        .HasColumnType("TEXT");

                    // Guid values are kept in a TEXT column. Nothing in this model puts a unique
                    // index on ElementGuid, so the database does not stop duplicates.
                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    b.HasKey("Id");

                    b.ToTable("AccessKeys");
                });

            // Description forms a tree through ParentId, and devices can point at a description
            // through DescriptionId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<string>("Abbreviation")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // bool properties are stored in INTEGER columns. The same mapping appears
                    // throughout the model.
                    b.Property<bool>("IsDefaultDescription")
                        .HasColumnType("INTEGER");

                    b.Property<string>("Notation")
                        .HasColumnType("TEXT");

                    // Nullable, so a description with no parent is a root of the tree. The
                    // relationship pass sets deleting a parent to cascade to its whole subtree.
                    b.Property<int?>("ParentId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("ParentId");

                    b.ToTable("Descriptions");
                });

            // Device is the hub of the model. Entry, Exit, Keyboard and Panel each hang off it
            // one-to-one, while groups, rays, tactics, logical elements and child devices hang off
            // it one-to-many.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<bool>("Active")
                        .HasColumnType("INTEGER");

                    // Address is nullable and sits next to a free-text AddressString. The schema
                    // does not keep the two in step.
                    b.Property<int?>("Address")
                        .HasColumnType("INTEGER");

                    b.Property<string>("AddressString")
                        .HasColumnType("TEXT");

                    b.Property<int>("CountNoAddressDevice")
                        .HasColumnType("INTEGER");

                    // All four foreign keys on Device are nullable (DescriptionId, ParentId,
                    // ParentPanelId, SettingId), so a device can exist without any of them. Each
                    // one gets its own index below.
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

                    // ParentId and ParentPanelId both point back at Device. They are two separate
                    // self-references, each with its own inverse collection.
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

                    b.HasKey("Id");

                    // EF adds an index for every foreign key column, so finding a description's
                    // devices, or a parent's children, does not need a full scan.
                    b.HasIndex("DescriptionId");

                    b.HasIndex("ParentId");

                    b.HasIndex("ParentPanelId");

                    b.HasIndex("SettingId");

                    b.ToTable("Devices");
                });

            // Entry holds per-device input settings and belongs to exactly one Device, through the
            // required DeviceId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmDelay")
                        .HasColumnType("INTEGER");

                    b.Property<int>("AlarmOffDelay")
                        .HasColumnType("INTEGER");

                    // DeviceId is a non-nullable int, so an Entry cannot be saved without a
                    // device.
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

                    b.HasKey("Id");

                    // The unique index on DeviceId is what turns this into one-to-one. A second
                    // Entry for device 7, for example, fails on insert.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Entries");
                });

            // Exit mirrors Entry: one required, unique DeviceId, with its own set of output
            // settings.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    b.Property<int>("Id")
                        .ValueGeneratedOnAdd()
                        .HasColumnType("INTEGER");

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

                    // These three settings are bool?, so each column can hold NULL as a third
                    // state besides true and false.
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

                    // Unique here too, so each device has at most one Exit.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Exits");
                });

            // GeneralSetting has no foreign keys. Devices point at it through Device.SettingId,
            // and its Devices navigation is the inverse of that.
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

                    // MinFloor and MaxFloor are plain integers. The schema does not check that one
                    // is below the other.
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

            // Group can belong to a panel device through the nullable ParentPanelId. It also links
            // to other groups through the AdditionalGroups and ReservGroups join tables.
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

                    // Nullable, so a group may have no owning panel. When it is set, deleting that
                    // device cascades to the group.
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

            // Key belongs to exactly one Keyboard through the required KeyboardId. It links to
            // logical elements through two join tables further down.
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

                    b.Property<string>("Description")
                        .HasColumnType("TEXT");

                    b.Property<Guid>("ElementGuid")
                        .HasColumnType("TEXT");

                    // double values are stored as REAL. The same holds for Keyboard and Led.
                    b.Property<double>("FontSize")
                        .HasColumnType("REAL");

                    // Required but not unique, so a keyboard can own many keys. Compare the
                    // one-to-one DeviceId columns that carry unique indexes.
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

            // Keyboard is the one-to-one extension of a Device, and it owns keys, LEDs, public
            // LEDs and sections.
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

                    // Unique, so each device has at most one keyboard.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Keyboards");
                });

            // Led belongs to a Keyboard the same way Key does: a required, non-unique KeyboardId.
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

            // LogicalElement can hang off a device, a group, a ray or another logical element. All
            // four foreign keys are nullable, and none of them is required by the schema.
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

                    // Unique but nullable, so many logical elements can have no group. A given
                    // group can still be claimed by at most one logical element, which makes
                    // Group–LogicalElement one-to-one.
                    b.HasIndex("GroupId")
                        .IsUnique();

                    b.HasIndex("ParentId");

                    // Same rule for rays: at most one logical element per ray.
                    b.HasIndex("RayId")
                        .IsUnique();

                    b.ToTable("LogicalElements");
                });

            // Panel is the one-to-one extension of a Device, like Entry, Exit and Keyboard.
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

                    // DateTime values are kept in a TEXT column. Ordering by DataVersion therefore
                    // depends on how that text is formatted.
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

                    // Unique, so each device has at most one Panel row.
                    b.HasIndex("DeviceId")
                        .IsUnique();

                    b.ToTable("Panels");
                });

            // PublicLed belongs to a keyboard and links to logical elements through the
            // LogicalElementPublicLed table.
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

            // Ray has the same optional, cascading ParentPanelId as Group and Tactic. Through
            // LogicalElement.RayId it also has a one-to-one partner.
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

            // Section belongs to a keyboard and may point at a Group through ZoneId. Three join
            // tables link it to devices, and RaySection links it to rays.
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

                    // Nullable, and set to SetNull on delete. Deleting the group clears ZoneId,
                    // and the section stays.
                    b.Property<int?>("ZoneId")
                        .HasColumnType("INTEGER");

                    b.HasKey("Id");

                    b.HasIndex("KeyboardId");

                    b.HasIndex("ZoneId");

                    b.ToTable("Sections");
                });

            // Tactic hangs off a panel device and owns TacticElement rows.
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

            // TacticElement links a Tactic to a LogicalElement. Both foreign keys are nullable,
            // and either deletion cascades to the element.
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

            // The ShowMsg join table between Device and Panel is still part of the model. Only the
            // Device–Keyboard link was dropped by Up.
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

            // Links devices and rays through the ExitsDevices table.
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

            // DeviceSection, DeviceSection1 and DeviceSection2 are three independent
            // Device–Section links, stored in LeakageDevice, DoorDevice and DoneOkDevice. A pair
            // present in one table says nothing about the others.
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

            // A self many-to-many on Group. Each row pairs a group with another group, and both
            // columns reference Groups.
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

            // A second, separate Group self-link with its own table, ReservGroups. Its key order
            // is the reverse of GroupGroup's: the parent column comes first.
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

            // KeyLogicalElement and KeyLogicalElement1 are two separate Key–LogicalElement links.
            // Note the differing table names, KeyDevicesToLogicalElement and
            // ZonesToLogicalElement.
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

            // Same split for LEDs: LedDevicesToLogicalElement and LedZonesToLogicalElement.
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

            // This ToTable call passes no schema argument, and the table name is the same as the
            // entity name.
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

            // Links sections and rays through the FireZone table. FireZonesId holds ray ids.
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

            // The second pass. Calling Entity again on a name already declared above adds to that
            // entity and does not create a new one. From here on, only relationships are
            // configured.
            modelBuilder.Entity("AccessKeyKey", b =>
                {
                    // Passing null for the navigation, together with an empty WithMany, means
                    // neither side has a property for this link. Cascade removes link rows
                    // whenever either end is deleted, and IsRequired keeps both key columns
                    // mandatory.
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

            // The self-reference carries Parent and Children navigations. Deleting a description
            // cascades down through every level of descendants.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Parent");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Device", b =>
                {
                    // SetNull: deleting a description clears DescriptionId on its devices instead
                    // of deleting them.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                        .WithMany("Devices")
                        .HasForeignKey("DescriptionId")
                        .OnDelete(DeleteBehavior.SetNull);

                    // Cascade on the self-reference, so deleting a device deletes its child
                    // devices. Those deletions then cascade further to each child's own
                    // dependents.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // A second self-reference with its own inverse, ChildrenDevices. Deleting a
                    // panel device also cascades through this path.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("ChildrenDevices")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // No OnDelete is given, so the default for an optional relationship applies.
                    // Unlike DescriptionId, this is not explicitly configured as SetNull in the
                    // database.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                        .WithMany("Devices")
                        .HasForeignKey("SettingId");

                    b.Navigation("Description");

                    b.Navigation("Parent");

                    b.Navigation("ParentPanel");

                    b.Navigation("Setting");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Entry", b =>
                {
                    // For one-to-one, HasForeignKey names the dependent type, which puts the
                    // foreign key on Entry and not on Device. Together with the unique index, this
                    // gives Device.Entry a single value.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Entry")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Entry", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Exit", b =>
                {
                    // Same one-to-one shape for Exit. Deleting the device deletes its Exit.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Exit")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Exit", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    // The group's navigation is ParentPanel, and the device's collection is
                    // Groups. Deleting the device cascades to its groups and then on to their link
                    // rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Groups")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Key", b =>
                {
                    // Deleting a keyboard deletes its keys. Those keys' link rows in the key join
                    // tables go with them.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Keys")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    // One-to-one with the foreign key on Keyboard. Deleting a device removes its
                    // keyboard, and through it all keys, LEDs, public LEDs and sections.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Keyboard")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Led", b =>
                {
                    // Deleting a keyboard also deletes its LEDs.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Leds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    // Optional link to a device. Deleting the device deletes the logical elements
                    // that point at it.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithMany("LogicalElements")
                        .HasForeignKey("DeviceId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // One-to-one to Group with the foreign key on LogicalElement, matched by the
                    // unique GroupId index. Deleting the group deletes its logical element.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // Self-reference on LogicalElement with a Children collection. Deleting a
                    // parent cascades down the whole subtree.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                        .WithMany("Children")
                        .HasForeignKey("ParentId")
                        .OnDelete(DeleteBehavior.Cascade);

                    // One-to-one to Ray, built like the Group link. Deleting the ray deletes its
                    // logical element.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                        .WithOne("LogicalElement")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("Device");

                    b.Navigation("Group");

                    b.Navigation("Parent");

                    b.Navigation("Ray");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Panel", b =>
                {
                    // One-to-one with the foreign key on Panel. Deleting a device deletes its
                    // panel and then the ShowMsg rows that name that panel.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "Device")
                        .WithOne("Panel")
                        .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Panel", "DeviceId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Device");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.PublicLed", b =>
                {
                    // Deleting a keyboard also deletes its public LEDs.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("PublicLeds")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    b.Navigation("Keyboard");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    // Deleting the owning device deletes the ray, which cascades to its logical
                    // element and its FireZone and ExitsDevices link rows.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Rays")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
                {
                    // Required. Deleting a keyboard deletes its sections.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                        .WithMany("Sections")
                        .HasForeignKey("KeyboardId")
                        .OnDelete(DeleteBehavior.Cascade)
                        .IsRequired();

                    // SetNull, so removing a group leaves its sections in place with ZoneId
                    // cleared.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                        .WithMany("Sections")
                        .HasForeignKey("ZoneId")
                        .OnDelete(DeleteBehavior.SetNull);

                    b.Navigation("Keyboard");

                    b.Navigation("Zone");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    // Deleting the owning device deletes its tactics, which cascades to their
                    // tactic elements.
                    b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Device", "ParentPanel")
                        .WithMany("Tactics")
                        .HasForeignKey("ParentPanelId")
                        .OnDelete(DeleteBehavior.Cascade);

                    b.Navigation("ParentPanel");
                });

            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
                {
                    // Either parent's deletion removes the tactic element, because both links
                    // cascade.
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

            // The two sides of ShowMsg: Device by ShowMsgDevicesId and Panel by ShowMsgPanelsId.
            // Both are required and cascading.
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

            // ExitsDevicesId references Device and ExitsRaysId references Ray.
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

            // In each Device–Section join, the Devices column references Device and the Sections
            // column references Section, and both cascade.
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

            // Both ends reference Groups, so deleting one group removes every row where it appears
            // on either side.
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

            // Same two-way cascade for ReservGroups.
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

            // DeviceLogicalElementsId references LogicalElement and KeysDevicesId references Key.
            // The column named after devices holds logical element ids.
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

            // In this second link the roles are the other way round: KeysZonesId references Key
            // and ZoneLogicalElementsId references LogicalElement.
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

            // DeviceLogicalElementsId references LogicalElement, and LedsDevicesId references Led.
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

            // LedsZonesId references Led, and ZoneLogicalElementsId references LogicalElement.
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

            // DevicesId references LogicalElement here, not Device.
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

            // FireSectionsId references Section, and FireZonesId references Ray.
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

            // The third pass. It names the inverse navigations that the relationship calls
            // declared through WithMany and WithOne, so each one is registered on its principal
            // entity as well.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("Devices");
                });

            // Device owns the most inverses. Two of them, Children and ChildrenDevices, come from
            // its own two self-references.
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

            // The inverse of Device.SettingId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", b =>
                {
                    b.Navigation("Devices");
                });

            // LogicalElement is a single reference because of the unique GroupId, and Sections is
            // the inverse of Section.ZoneId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
                {
                    b.Navigation("LogicalElement");

                    b.Navigation("Sections");
                });

            // The four collections each hold the rows whose required KeyboardId points at this
            // keyboard.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
                {
                    b.Navigation("Keys");

                    b.Navigation("Leds");

                    b.Navigation("PublicLeds");

                    b.Navigation("Sections");
                });

            // Children comes from the LogicalElement self-reference, and TacticElements is the
            // inverse of TacticElement.LogicalElementId.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
                {
                    b.Navigation("Children");

                    b.Navigation("TacticElements");
                });

            // A single reference, backed by the unique RayId on LogicalElement.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Ray", b =>
                {
                    b.Navigation("LogicalElement");
                });

            // The inverse of TacticElement.TacticId. Deleting the tactic cascades to these rows.
            modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
                {
                    b.Navigation("TacticElements");
                });
        }
    }
}
