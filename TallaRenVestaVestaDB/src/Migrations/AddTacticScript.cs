/*
 * Adds three nullable columns, Interval, Number and TacticId, to the ScriptElements table and ties
 * TacticId to the Tactics table, so a script element can belong to a tactic; Down removes the same
 * pieces again. Up works in dependency order: it adds the columns, then an index on TacticId, then
 * the foreign key that uses them. Down drops the key and the index before the column they rest on.
 * BuildTargetModel describes the whole entity model as it stands after Up has run, in three
 * passes: entity types with their columns, keys, indexes and inheritance; then relationships and
 * delete rules; then navigations on the principal side.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations;

/// <summary>
/// Ties this migration to the VestaDb context, so the migrations tooling lists and applies it only
/// for that context's database and model.
/// </summary>
[DbContext(typeof(Vesta.DB.Context.VestaDb))]
[Migration("20250218121026_AddTacticScript")]
public class AddTacticScript : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Interval is created nullable even though the target model maps
        // ActionScriptElement.Interval as a plain int. Every script element kind shares this one
        // table, and condition and logic operator rows have no interval, so the column has to
        // accept NULL for them. Rows that already exist get NULL, because no default value is
        // given.
        migrationBuilder.AddColumn<int>(
            name: "Interval",
            table: "ScriptElements",
            type: "INTEGER",
            nullable: true);

        // Number is one column used by two kinds. The target model maps both
        // ActionScriptElement.Number and ConditionScriptElement.Number onto it, and the row's Type
        // value decides which kind reads it. It stays nullable for the same reason as Interval:
        // logic operator rows never fill it.
        migrationBuilder.AddColumn<int>(
            name: "Number",
            table: "ScriptElements",
            type: "INTEGER",
            nullable: true);

        // TacticId matches the nullable int? in the target model. A script element that does not
        // belong to a tactic keeps NULL here. Such an element can still be attached through
        // ElementId or ParentId instead.
        migrationBuilder.AddColumn<int>(
            name: "TacticId",
            table: "ScriptElements",
            type: "INTEGER",
            nullable: true);

        // The index is created after the column it covers and before the foreign key. It speeds up
        // finding all script elements of one tactic. It also speeds up the search for dependent
        // rows that the database makes when a Tactic row is deleted or its Id changes.
        migrationBuilder.CreateIndex(
            name: "IX_ScriptElements_TacticId",
            table: "ScriptElements",
            column: "TacticId");

        // With cascade delete, removing a Tactic removes every ScriptElements row pointing at it.
        // For example, deleting Tactic 5 deletes the rows whose TacticId is 5. By the target
        // model's cascades, any elements whose ParentId names one of those rows go with them. So
        // does a Script whose OperatorScriptElementId names one. A NULL TacticId is not checked
        // against Tactics, so unattached elements are unaffected.
        migrationBuilder.AddForeignKey(
            name: "FK_ScriptElements_Tactics_TacticId",
            table: "ScriptElements",
            column: "TacticId",
            principalTable: "Tactics",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The key is dropped first because it depends on both the TacticId column and the Tactics
        // table. The name must match the one used in Up exactly, or Down fails to find the
        // constraint.
        migrationBuilder.DropForeignKey(
            name: "FK_ScriptElements_Tactics_TacticId",
            table: "ScriptElements");

        // The index goes before the columns, since a column that an index still covers cannot be
        // removed cleanly. As with the key, the name has to equal the one given in Up.
        migrationBuilder.DropIndex(
            name: "IX_ScriptElements_TacticId",
            table: "ScriptElements");

        // Dropping the columns discards whatever intervals, numbers and tactic links were stored
        // in them. Running Down and then Up again does not bring the values back; those rows come
        // back with NULL.
        migrationBuilder.DropColumn(
            name: "Interval",
            table: "ScriptElements");

        migrationBuilder.DropColumn(
            name: "Number",
            table: "ScriptElements");

        // TacticId is dropped last, after the constraint and index that referred to it are gone.
        // This is the mirror of Up, which added it before building on it.
        migrationBuilder.DropColumn(
            name: "TacticId",
            table: "ScriptElements");
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
        #pragma warning disable 612, 618
        // Records the framework version the model description was produced with, as an annotation
        // on the model. Nothing in Up or Down reads it.
        modelBuilder.HasAnnotation("ProductVersion", "8.0.2");

        // AccessKeyKey has no class of its own. It is a join entity for a many-to-many link
        // between AccessKey and Key, with one row per linked pair. Its two int columns are made
        // foreign keys in the relationship pass further down.
        modelBuilder.Entity("AccessKeyKey", b =>
            {
                b.Property<int>("AccessKeysId")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeysId")
                    .HasColumnType("INTEGER");

                // The composite key on the two ids makes each pairing unique. Linking the same
                // access key to the same key twice fails instead of adding a duplicate row.
                b.HasKey("AccessKeysId", "KeysId");

                // Only the second column gets its own index. The composite key already starts with
                // AccessKeysId, so lookups by that column can use the key, while lookups by KeysId
                // would otherwise scan the table.
                b.HasIndex("KeysId");

                // The second argument is the schema, passed as null so the table sits in the
                // default schema. The table name differs from the entity name, so queries go to
                // AccessKeyUseKeys.
                b.ToTable("AccessKeyUseKeys", (string)null);
            });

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

        // AccessKeyLogicalElement and AccessKeyLogicalElement1 are two separate many-to-many links
        // between the same pair of types. Each has its own table, one for the device side and one
        // for the zone side. The trailing 1 only keeps the two entity names apart; the column
        // names differ as well.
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

        // AccessKey is a plain entity with an integer key. It is joined to keys, keyboards, panels
        // and logical elements only through the join tables above. None of its own columns refers
        // to another table.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
            {
                // The Id column is filled by the database on insert. The application leaves it at
                // zero for new rows and reads the assigned value back after saving.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Action")
                    .HasColumnType("INTEGER");

                b.Property<string>("Code")
                    .HasColumnType("TEXT");

                // Every entity in this model except the join tables has an ElementGuid beside its
                // integer Id. It is stored as TEXT, and no index or unique constraint is declared
                // on it here.
                b.Property<Guid>("ElementGuid")
                    .HasColumnType("TEXT");

                b.Property<string>("Name")
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("AccessKeys");
            });

        // ScriptElement is the root of a table-per-hierarchy family. Action, condition and logic
        // operator elements all live in the one ScriptElements table, told apart by the Type
        // column. Subtype-only properties become nullable columns of that same table.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<Guid>("ElementGuid")
                    .HasColumnType("TEXT");

                // A script element can be attached in three ways, each through its own optional
                // key: ElementId names a logical element, ParentId an enclosing operator element,
                // and TacticId a tactic. All three are nullable, and nothing here requires exactly
                // one of them to be set.
                b.Property<int?>("ElementId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("TacticId")
                    .HasColumnType("INTEGER");

                // Type is the discriminator column. It is required, because a row without it could
                // not be turned into any subtype, and it is capped at 34 characters. Each
                // subtype's value, set further down, must fit within that limit.
                b.Property<string>("Type")
                    .IsRequired()
                    .HasMaxLength(34)
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // There is one plain index per foreign key column, so reading an element's owner
                // or an owner's elements in any of the three directions avoids a full table scan.
                b.HasIndex("ElementId");

                b.HasIndex("ParentId");

                b.HasIndex("TacticId");

                b.ToTable("ScriptElements");

                // Rows whose Type is ScriptElement load as the base type itself, so the base can
                // also be stored directly alongside its three subtypes.
                b.HasDiscriminator<string>("Type").HasValue("ScriptElement");

                b.UseTphMappingStrategy();
            });

        // Descriptions form a tree through ParentId, which refers back to this same table. A NULL
        // ParentId marks a root description.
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

                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentId");

                b.ToTable("Descriptions");
            });

        // Device is the root of a second table-per-hierarchy family. Every device kind, from
        // panels to detectors, shares the Devices table, and DeviceTypeSettings says which class
        // each row loads as.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<bool>("Active")
                    .HasColumnType("INTEGER");

                // Address is optional, and AddressString is kept separately as text. Nothing here
                // keeps the two in agreement.
                b.Property<int?>("Address")
                    .HasColumnType("INTEGER");

                b.Property<string>("AddressString")
                    .HasColumnType("TEXT");

                b.Property<int>("CountNoAddressDevice")
                    .HasColumnType("INTEGER");

                b.Property<int?>("DescriptionId")
                    .HasColumnType("INTEGER");

                // DeviceTypeSettings is the discriminator: it is required and limited to 21
                // characters. It is separate from the integer Type column below, which is an
                // ordinary property with no effect on which class loads.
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

                // A device has two optional parent links: ParentId to any device, forming a device
                // tree, and ParentPanelId to the panel it belongs to. Both cascade on delete, as
                // set in the relationship pass.
                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("ParentPanelId")
                    .HasColumnType("INTEGER");

                b.Property<string>("SerialNumber")
                    .HasColumnType("TEXT");

                // SettingId points to a GeneralSettings row. Its delete rule is left at the
                // default, unlike the other device links.
                b.Property<int?>("SettingId")
                    .HasColumnType("INTEGER");

                b.Property<bool>("State")
                    .HasColumnType("INTEGER");

                b.Property<string>("TextForLoading")
                    .HasColumnType("TEXT");

                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("DescriptionId");

                b.HasIndex("ParentId");

                b.HasIndex("ParentPanelId");

                b.HasIndex("SettingId");

                b.ToTable("Devices");

                b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

                b.UseTphMappingStrategy();
            });

        // GeneralSetting holds building-wide values: floor range flags, construction text and
        // several text settings per device category. Devices refer to it through SettingId.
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

        // Group carries zone and start-control settings. It is owned by a panel through
        // ParentPanelId and linked to other groups through the AdditionalGroups and ReservGroups
        // join tables.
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

        // Key belongs to exactly one keyboard: KeyboardId is a non-nullable int and the
        // relationship below is required. A key therefore cannot exist without its keyboard and is
        // deleted with it.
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

        // Keyboard is a separate entity hung off one device, and that device row holds the general
        // device data. The unique index on DeviceId makes the link one-to-one: a device has at
        // most one keyboard.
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

                // Format is a uint stored in an INTEGER column. The value is converted on the way
                // in and out, so the full unsigned range is kept.
                b.Property<uint>("Format")
                    .HasColumnType("INTEGER");

                b.Property<string>("OldConfig")
                    .HasColumnType("TEXT");

                b.Property<int>("Orientation")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Keyboards");
            });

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

        // LogicalElement ties the model together. It can point to a device, a group, a parent
        // logical element and a ray, each optional. Script elements, tactic elements and many join
        // tables refer back to it.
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

                // The unique index on GroupId makes the group link one-to-one: a given group is
                // referenced by at most one logical element. Rows with a NULL GroupId do not
                // conflict with one another.
                b.HasIndex("GroupId")
                    .IsUnique();

                b.HasIndex("ParentId");

                // RayId works the same way as GroupId: each ray has at most one logical element,
                // as the WithOne on Ray confirms in the relationship pass.
                b.HasIndex("RayId")
                    .IsUnique();

                b.ToTable("LogicalElements");
            });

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

        // Script pairs a name and code with one logic operator element as its condition tree. The
        // unique index on OperatorScriptElementId lets each operator element be the root of at
        // most one script.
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

                b.Property<int?>("OperatorScriptElementId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("OperatorScriptElementId")
                    .IsUnique();

                b.ToTable("Scripts");
            });

        // Section belongs to one keyboard and optionally names a zone, which is a Group row.
        // Devices and rays are linked to it through the leakage, door, done-ok and fire join
        // tables.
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

                b.Property<int?>("ZoneId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.HasIndex("ZoneId");

                b.ToTable("Sections");
            });

        // Tactic is owned by a panel. After this migration it also owns script elements, through
        // the new ScriptElements.TacticId column, alongside the tactic elements it already had.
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

        // TacticElement links a tactic to a logical element, with an integer Type. Both links are
        // optional, and both cascade when either side is deleted.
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

        // DevicePanel is a many-to-many join table between devices and panels, stored as
        // ShowMsgRoot. The key columns follow the same composite-key and second-column-index
        // pattern as the other join tables.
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

        // DeviceSection, DeviceSection1 and DeviceSection2 are three independent device–section
        // links, each with its own table: LeakageDevice, DoorDevice and DoneOkDevice. Which list a
        // pairing appears in depends only on the table it is stored in.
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

        // GroupGroup joins Group to itself. Both columns refer to Groups, so one row says that one
        // group is an additional group of another. Deleting either group removes the row.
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

        // GroupGroup1 is a second self-join on Group, stored as ReservGroups. It has its own
        // column names, so its pairings never mix with those in AdditionalGroups.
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

        modelBuilder.Entity("LogicalElementPublicLed", b =>
            {
                b.Property<int>("DevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("PublicLedsId")
                    .HasColumnType("INTEGER");

                b.HasKey("DevicesId", "PublicLedsId");

                b.HasIndex("PublicLedsId");

                // This table has the same name as the entity, so only the name is given. It links
                // logical elements to public LEDs through DevicesId and PublicLedsId.
                b.ToTable("LogicalElementPublicLed");
            });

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

        // Action elements are ScriptElements rows with Type set to ActionScriptElement. Their own
        // properties are extra columns in the same table, and they are NULL on rows of other
        // kinds.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                b.Property<int?>("ActionScriptId")
                    .HasColumnType("INTEGER");

                // ConditionElement is declared on both action and condition elements and mapped to
                // one shared column. Marking it as sometimes generated on update tells the
                // framework that the column is shared between sibling types, rather than owned by
                // just this one.
                b.Property<int>("ConditionElement")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("ConditionElement");

                b.Property<int>("EActionScript")
                    .HasColumnType("INTEGER");

                // Interval appears only on action elements, which is why Up adds it as a nullable
                // column even though the property here is a non-nullable int.
                b.Property<int>("Interval")
                    .HasColumnType("INTEGER");

                // Number uses the same shared-column setup as ConditionElement. Action and
                // condition rows both write their Number into the one column that Up adds.
                b.Property<int>("Number")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("Number");

                // ActionScriptId ties an action element to the Script it belongs to. The index
                // serves loading a script's Actions list and the cascade when a script is deleted.
                b.HasIndex("ActionScriptId");

                b.HasDiscriminator().HasValue("ActionScriptElement");
            });

        // Condition elements add device, panel and zone state columns and a condition kind. They
        // share the ConditionElement and Number columns with action elements.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ConditionScriptElement", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                b.Property<int>("ConditionElement")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("ConditionElement");

                b.Property<int>("DeviceScriptState")
                    .HasColumnType("INTEGER");

                b.Property<int>("EConditionScript")
                    .HasColumnType("INTEGER");

                b.Property<int>("Number")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("Number");

                b.Property<int>("PanelScriptState")
                    .HasColumnType("INTEGER");

                b.Property<int>("ZoneScriptState")
                    .HasColumnType("INTEGER");

                b.HasDiscriminator().HasValue("ConditionScriptElement");
            });

        // Logic operator elements add only the OperatorScript value. Through relationships further
        // down, they can hold child script elements and be the root of one Script.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                b.Property<int>("OperatorScript")
                    .HasColumnType("INTEGER");

                b.HasDiscriminator().HasValue("LogicOperatorScriptElement");
            });

        // EntryDevice is a Device subtype with alarm, failure and signal settings. Detector, power
        // supply and several other device kinds derive from it and inherit all of these columns.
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

                b.HasDiscriminator().HasValue("EntryDevice");
            });

        // ExitDevice is a second Device subtype. It has several properties with the same names as
        // EntryDevice ones, such as FailureDelay and NoBadToZone, which both end up in the shared
        // Devices table.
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

                // These overrides give ExitDevice's clashing properties their own columns with an
                // ExitDevice_ prefix, so entry and exit devices never write the same column. Code
                // that queries the Devices table directly must use the prefixed names for exit
                // devices.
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

        // Modbus and Panel both declare CheckConnectRs1, CheckConnectRs2 and OldConfig under the
        // same names and types. They share those columns in Devices, which is what the
        // sometimes-generated marking on each signals.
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

        // Panel is the Device subtype that owns devices, groups, rays and tactics through their
        // ParentPanelId columns. Deleting a panel cascades to all of them.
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

                // DataVersion is a DateTime stored as TEXT, like ElementGuid. Comparisons made in
                // the database therefore compare text, not dates.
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

        // AMPCEntryDevice adds no columns. It exists only as a discriminator value on top of
        // EntryDevice, as do AMPCExitDevice, DetectorDevice and PowerSupplyDevice below.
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

                // InternalLedOff is declared separately on several device kinds:
                // DetectorIprDevice, UDPSHADevice, IPDDevice, IPDLDevice and IPTDevice. All of
                // them map it to the one InternalLedOff column.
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

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPSHADevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                b.Property<bool>("InternalLedOff")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("InternalLedOff");

                b.HasDiscriminator().HasValue("UDPSHADevice");
            });

        // AMKDevice derives from ExitDevice and adds network check flags. It repeats the
        // ExitDevice_ column overrides because table-specific column names are set per entity
        // type.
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

                // These overrides match those on ExitDevice exactly. If the names differed, the
                // inherited properties would not line up with the same columns in Devices.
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

        // SirenDevice also derives from ExitDevice, adding light mode and tonality. It carries the
        // same repeated column overrides for the inherited exit properties.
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

        // IPDDevice derives from DetectorDevice. It shares InternalLedOff with other detectors,
        // NoBadNet with IPTDevice and PreDust with IPDLDevice. SmokeDay is its own.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDDevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                b.Property<bool>("InternalLedOff")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("InternalLedOff");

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

        // IPFDevice has no shared columns: all four of its properties exist only on this type, so
        // none carry the sometimes-generated marking.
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

        // The relationship pass starts here. Every join-table side is required and cascades, so
        // deleting either linked entity removes its join rows but never the entity on the other
        // side.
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

        // All three script element links are optional and cascade. Deleting a logical element, a
        // parent operator element or a tactic deletes the script elements attached through that
        // link.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Element")
                    .WithMany("ScriptElements")
                    .HasForeignKey("ElementId")
                    .OnDelete(DeleteBehavior.Cascade);

                // ParentElement refers back into the same table, but only to logic operator
                // elements. This forms a tree where operators hold child conditions, actions or
                // further operators, and deleting an operator cascades down the whole subtree.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "ParentElement")
                    .WithMany("ScriptElements")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                // This is the model side of the foreign key that Up creates. Its cascade rule, key
                // column and inverse ScriptElements collection on Tactic must agree with the
                // constraint in the database.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
                    .WithMany("ScriptElements")
                    .HasForeignKey("TacticId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Element");

                b.Navigation("ParentElement");

                b.Navigation("Tactic");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                // Deleting a description removes its child descriptions through ParentId, and in
                // turn their children, down the whole tree.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Parent");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
            {
                // Deleting a description does not delete its devices. Their DescriptionId is set
                // to NULL instead.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                    .WithMany("Devices")
                    .HasForeignKey("DescriptionId")
                    .OnDelete(DeleteBehavior.SetNull);

                // Deleting a device deletes the devices below it through ParentId, together with
                // anything that cascades from them, such as keyboards and logical elements.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                    .WithMany("ChildrenDevices")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                // No delete rule is given, so the default for an optional link applies. The
                // framework nulls SettingId on devices it is tracking, but the database is not set
                // to cascade.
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
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Keys")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Keyboard");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                // This is the one-to-one side of the unique DeviceId index. The foreign key sits
                // on Keyboard, it is required, and removing the device removes its keyboard and
                // with it keys, LEDs, public LEDs and sections.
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
                // Logical elements are removed with their device, their group, their parent
                // logical element or their ray. Each of the four links cascades independently.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                    .WithMany("LogicalElements")
                    .HasForeignKey("DeviceId")
                    .OnDelete(DeleteBehavior.Cascade);

                // This is a one-to-one link with the key on LogicalElement, backed by the unique
                // GroupId index. The Group side sees it as a single LogicalElement navigation.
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

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
            {
                // Deleting the operator element that a script is rooted on deletes the script. Its
                // action elements follow through ActionScriptId.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "OperatorScriptElement")
                    .WithOne("Script")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Script", "OperatorScriptElementId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("OperatorScriptElement");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Section", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "Keyboard")
                    .WithMany("Sections")
                    .HasForeignKey("KeyboardId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // Deleting the group a section names as its zone leaves the section in place, with
                // ZoneId set to NULL.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                    .WithMany("Sections")
                    .HasForeignKey("ZoneId")
                    .OnDelete(DeleteBehavior.SetNull);

                b.Navigation("Keyboard");

                b.Navigation("Zone");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                // Tactics go with their panel. Because of the new cascade from Tactics to
                // ScriptElements, deleting a panel now also removes the script elements of its
                // tactics.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                    .WithMany("Tactics")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.TacticElement", b =>
            {
                // A tactic element is removed when either its logical element or its tactic is
                // deleted. Both keys are optional, so an element can also exist with neither set.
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

        modelBuilder.Entity("GroupGroup", b =>
            {
                // Both sides of GroupGroup point at Group, and each side cascades. Deleting a
                // group removes it from every AdditionalGroups pairing, whichever side it is on.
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

        // Action elements belong to a script through ActionScriptId. Deleting the script deletes
        // its actions, and the Actions collection on Script is the inverse.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Script", "ActionScript")
                    .WithMany("Actions")
                    .HasForeignKey("ActionScriptId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ActionScript");
            });

        // The final pass names the collection and reference navigations on the principal side.
        // They match the WithMany and WithOne names used in the relationships above.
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

                b.Navigation("ScriptElements");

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

        // Tactic now exposes ScriptElements alongside TacticElements. This is the inverse of the
        // Tactic navigation on ScriptElement that this migration adds.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.Navigation("ScriptElements");

                b.Navigation("TacticElements");
            });

        // A logic operator element exposes both its single Script and its child ScriptElements,
        // which are the inverses of the one-to-one script link and the ParentElement tree link.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
            {
                b.Navigation("Script");

                b.Navigation("ScriptElements");
            });

        // These four collections cover everything a panel owns directly through ParentPanelId.
        // Each of them cascades when the panel is deleted.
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
