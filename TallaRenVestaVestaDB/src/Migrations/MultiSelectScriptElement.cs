/*
 * Replaces the single ElementId column on ScriptElements with a many-to-many join table, so one
 * script element can be linked to several logical elements. Up creates ElementsToScriptElements
 * and an index on its second column, then copies each non-null ElementId into it as one row per
 * script element. Only after that copy does Up drop the old foreign key, then the old index, then
 * the column. Down drops the join table with all its rows and puts back an empty, nullable
 * ElementId with its index and cascade. BuildTargetModel describes the whole model as it stands
 * after Up, including the shared-table hierarchies of devices and script elements and every join
 * entity.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using TallaRen.Vesta.Vesta.DB.Context;

namespace TallaRen.Vesta.Vesta.DB.Migrations;

/// <inheritdoc />
[DbContext(typeof(VestaDb))]
[Migration("20260227114222_MultiSelectScriptElement")]
public class MultiSelectScriptElement : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        // Join table for the many-to-many link between logical elements and script elements. It
        // must exist before the data copy below inserts into it.
        migrationBuilder.CreateTable(
            name: "ElementsToScriptElements",
            columns: table => new
            {
                ElementsId = table.Column<int>(type: "INTEGER", nullable: false),
                ScriptElementsId = table.Column<int>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                // The composite key stops the same element from being linked twice to one script
                // element. The copied data cannot hit this key, because each ScriptElements.Id
                // appears once in the source and gives at most one pair.
                table.PrimaryKey("PK_ElementsToScriptElements", x => new { x.ElementsId, x.ScriptElementsId });
                // Cascade on this side: deleting a logical element removes its link rows, and the
                // script elements themselves stay.
                table.ForeignKey(
                    name: "FK_ElementsToScriptElements_LogicalElements_ElementsId",
                    column: x => x.ElementsId,
                    principalTable: "LogicalElements",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                // Cascade on this side: deleting a script element removes its link rows, and the
                // logical elements stay. This matters for the TPH hierarchy too, because deleting
                // a parent operator also cascades down to its child elements.
                table.ForeignKey(
                    name: "FK_ElementsToScriptElements_ScriptElements_ScriptElementsId",
                    column: x => x.ScriptElementsId,
                    principalTable: "ScriptElements",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // The primary key starts with ElementsId, so it already serves lookups by element. This
        // index covers the reverse lookup, from a script element to its elements, and it lets the
        // cascade from ScriptElements find rows quickly.
        migrationBuilder.CreateIndex(
            name: "IX_ElementsToScriptElements_ScriptElementsId",
            table: "ElementsToScriptElements",
            column: "ScriptElementsId");

        // Мигрируем существующие данные: копируем ElementId из ScriptElements в ElementsToScriptElements
        migrationBuilder.Sql(@"INSERT INTO ElementsToScriptElements (ElementsId, ScriptElementsId)
SELECT ElementId, Id
FROM ScriptElements
WHERE ElementId IS NOT NULL");

        // The foreign key and the index that use ElementId must go before the column itself. A
        // column still referenced by an index or a constraint cannot be dropped.
        migrationBuilder.DropForeignKey(
            name: "FK_ScriptElements_LogicalElements_ElementId",
            table: "ScriptElements");

        // Dropped after its foreign key and before the column, for the same reason as above.
        migrationBuilder.DropIndex(
            name: "IX_ScriptElements_ElementId",
            table: "ScriptElements");

        // Runs last in Up. The INSERT above must already have read this column, otherwise every
        // existing link is lost.
        migrationBuilder.DropColumn(
            name: "ElementId",
            table: "ScriptElements");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // In Down, the link table is dropped first, together with all of its rows. Nothing is
        // copied back into ElementId. After a rollback, every script element has ElementId NULL,
        // including those that had one or more links.
        migrationBuilder.DropTable(
            name: "ElementsToScriptElements");

        // Re-added as nullable because existing rows have no value to put in it. A non-null column
        // without a default could not be added to a table that has rows.
        migrationBuilder.AddColumn<int>(
            name: "ElementId",
            table: "ScriptElements",
            type: "INTEGER",
            nullable: true);

        // Recreated before the foreign key, with the same name Up dropped, so that a later Up
        // finds it under that name.
        migrationBuilder.CreateIndex(
            name: "IX_ScriptElements_ElementId",
            table: "ScriptElements",
            column: "ElementId");

        // Restores the original cascade. Deleting a logical element again deletes the script
        // elements that point to it, not just a link row.
        migrationBuilder.AddForeignKey(
            name: "FK_ScriptElements_LogicalElements_ElementId",
            table: "ScriptElements",
            column: "ElementId",
            principalTable: "LogicalElements",
            principalColumn: "Id",
            onDelete: ReferentialAction.Cascade);
    }

    /// <inheritdoc />
    protected override void BuildTargetModel(ModelBuilder modelBuilder)
    {
#pragma warning disable 612, 618
        // The snapshot below is what EF Core compares against the current model to build the next
        // migration. It has to describe the model exactly as it stands after Up. A hand edit here
        // changes what the next generated migration contains.
        modelBuilder
            .HasAnnotation("ProductVersion", "8.0.2");

        // An implicit join entity for a many-to-many with no CLR class. The table name is set
        // explicitly below, and its key is the pair of foreign keys.
        modelBuilder.Entity("AccessKeyKey", b =>
            {
                // AccessKeysId leads the composite key, so the key's own index answers lookups by
                // access key. A pair such as (3, 7) can be stored once only, while (3, 8) is a
                // separate, allowed row.
                b.Property<int>("AccessKeysId")
                    .HasColumnType("INTEGER");

                // KeysId must name an existing row in Keys. The required cascade declared further
                // down deletes this join row when that key is deleted.
                b.Property<int>("KeysId")
                    .HasColumnType("INTEGER");

                b.HasKey("AccessKeysId", "KeysId");

                // The composite key cannot serve a search by KeysId alone, because KeysId is its
                // second column. This index covers that search, and the database uses it when it
                // cascades a delete from Keys.
                b.HasIndex("KeysId");

                // The table name AccessKeyUseKeys differs from the entity name AccessKeyKey. SQL,
                // including raw SQL in migrations, must use the table name; the entity name exists
                // only inside the model.
                b.ToTable("AccessKeyUseKeys", (string?)null);
            });

        // Join between access keys and keyboards, stored in AccessKeysKeyboards. The separate
        // index on KeyboardsId follows the same pattern as the other join entities, covering the
        // column the composite key does not lead with.
        modelBuilder.Entity("AccessKeyKeyboard", b =>
            {
                b.Property<int>("AccessKeysId")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeyboardsId")
                    .HasColumnType("INTEGER");

                b.HasKey("AccessKeysId", "KeyboardsId");

                b.HasIndex("KeyboardsId");

                b.ToTable("AccessKeysKeyboards", (string?)null);
            });

        // AccessKey is linked to LogicalElement twice, for devices and for zones. EF Core tells
        // the two join entities apart by the trailing 1, and each has its own table.
        modelBuilder.Entity("AccessKeyLogicalElement", b =>
            {
                // These columns and this key order match the AccessKeysDevicesToLogicalElement
                // table that Initial creates, with the access key first. A different order here
                // would make the next migration try to rebuild the key.
                b.Property<int>("AccessKeysDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("DeviceLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.HasKey("AccessKeysDevicesId", "DeviceLogicalElementsId");

                b.HasIndex("DeviceLogicalElementsId");

                b.ToTable("AccessKeysDevicesToLogicalElement", (string?)null);
            });

        // The zone counterpart of AccessKeyLogicalElement, mapped to
        // AccessKeysZonesToLogicalElement. Both join entities carry the same two kinds of foreign
        // key, so one access key and element pair can appear once in each table, independently of
        // the other.
        modelBuilder.Entity("AccessKeyLogicalElement1", b =>
            {
                b.Property<int>("AccessKeysZonesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ZoneLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.HasKey("AccessKeysZonesId", "ZoneLogicalElementsId");

                // As in the device table, the index covers the element column, since the key leads
                // with the access key.
                b.HasIndex("ZoneLogicalElementsId");

                b.ToTable("AccessKeysZonesToLogicalElement", (string?)null);
            });

        // Links access keys to panels, stored in PanelsAccessKeys. The panel end refers to the
        // Panel subtype, whose rows live in the Devices table, so the database foreign key points
        // at Devices.Id.
        modelBuilder.Entity("AccessKeyPanel", b =>
            {
                b.Property<int>("AccessKeysId")
                    .HasColumnType("INTEGER");

                b.Property<int>("PanelsId")
                    .HasColumnType("INTEGER");

                b.HasKey("AccessKeysId", "PanelsId");

                b.HasIndex("PanelsId");

                b.ToTable("PanelsAccessKeys", (string?)null);
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.AccessKey", b =>
            {
                // ValueGeneratedOnAdd on an int key means the database assigns Id when the row is
                // inserted. An entity added with Id 0 is treated as new and receives its real
                // value when the changes are saved.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                // Action is a required INTEGER here, while Key.Action further down is nullable.
                // Code that copies a value from a key to an access key has to decide what a null
                // becomes.
                b.Property<int>("Action")
                    .HasColumnType("INTEGER");

                // A max length of int.MaxValue leaves the column effectively unbounded. SQLite
                // TEXT does not enforce a length either way.
                b.Property<string>("Code")
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                // Guids are stored as TEXT in SQLite, so comparisons in raw SQL are string
                // comparisons.
                b.Property<Guid>("ElementGuid")
                    .HasColumnType("TEXT");

                b.Property<string>("Name")
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                b.ToTable("AccessKeys");
            });

        // The base of a table-per-hierarchy mapping. Action, condition and logic-operator elements
        // all live in the ScriptElements table and are told apart by the Type column. The
        // ElementId column no longer appears here, which matches its removal in Up.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
            {
                // Id is shared by every script element subtype, because all of them are rows of
                // ScriptElements. ElementsToScriptElements.ScriptElementsId refers to this column
                // whatever the row's subtype is.
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<Guid>("ElementGuid")
                    .HasColumnType("TEXT");

                // ParentId is NULL for a top-level element. The model treats its target as a
                // LogicOperatorScriptElement, but the database foreign key can only check that the
                // Id exists somewhere in ScriptElements, whatever that row's Type is.
                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                // TacticId is a second, independent owner link. ParentId and TacticId are both
                // nullable, so the model itself does not require either one to be set, nor forbid
                // both.
                b.Property<int?>("TacticId")
                    .HasColumnType("INTEGER");

                // Discriminator column. Its length of 34 fits the longest discriminator value
                // among the script element types. A new subtype with a longer name would need a
                // wider column and a new migration.
                b.Property<string>("Type")
                    .IsRequired()
                    .HasMaxLength(34)
                    .HasColumnType("TEXT");

                b.HasKey("Id");

                // Indexes on ParentId and TacticId let the database find the rows to delete when a
                // parent operator or a tactic is removed through the cascades declared further
                // down.
                b.HasIndex("ParentId");

                b.HasIndex("TacticId");

                b.ToTable("ScriptElements");

                // The base type's own discriminator value. Rows with this value map to the base
                // class.
                b.HasDiscriminator<string>("Type").HasValue("ScriptElement");

                // Subtypes below attach with HasBaseType and add nullable columns to this one
                // table.
                b.UseTphMappingStrategy();
            });

        // Descriptions form a tree through ParentId, and devices refer to them through
        // Device.DescriptionId. Deleting a description removes its child descriptions but only
        // clears the link on devices.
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

                // A bool stored as INTEGER holds 0 or 1, so raw SQL compares it with those
                // numbers, as MovePS does with its other flag columns.
                b.Property<bool>("IsDefaultDescription")
                    .HasColumnType("INTEGER");

                b.Property<string>("Notation")
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentId");

                b.ToTable("Descriptions");
            });

        // Root of the device hierarchy. Every device subtype further down is a row of this same
        // Devices table, and in any one row the columns that belong to other subtypes stay NULL.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<bool>("Active")
                    .HasColumnType("INTEGER");

                // Address is nullable and AddressString is a separate text column; nothing in this
                // model keeps the two in step, so code that changes one must update the other
                // itself.
                b.Property<int?>("Address")
                    .HasColumnType("INTEGER");

                b.Property<string>("AddressString")
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                b.Property<int>("CountNoAddressDevice")
                    .HasColumnType("INTEGER");

                // DescriptionId is nullable so that the SetNull delete rule further down has a
                // value it can clear.
                b.Property<int?>("DescriptionId")
                    .HasColumnType("INTEGER");

                // Required because each row must carry its subtype name for EF Core to pick the
                // class it builds. The longest values declared in this model, PowerSupplyDevice
                // and DetectorIprDevice, have 17 characters, within the limit of 21; SQLite itself
                // does not check the limit.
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

                // ParentId and ParentPanelId are two separate parent links, one to any device and
                // one to a panel. Both are nullable and, as declared further down, both cascade,
                // so a device can be deleted through either path.
                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("ParentPanelId")
                    .HasColumnType("INTEGER");

                b.Property<string>("SerialNumber")
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                // SettingId links a device to a row of GeneralSettings. Its delete behaviour is
                // not set to cascade, unlike the parent links above.
                b.Property<int?>("SettingId")
                    .HasColumnType("INTEGER");

                b.Property<bool>("State")
                    .HasColumnType("INTEGER");

                b.Property<string>("TextForLoading")
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                // Type is a plain INTEGER, separate from the DeviceTypeSettings discriminator. The
                // MovePS migration filters Devices on this column with Type IN (5, 71), so the
                // values stored here decide which rows that SQL touches.
                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // Each nullable foreign key column gets its own index, so deletes that cascade or
                // set null from descriptions, parent devices, panels or settings can find the
                // affected devices without scanning the table.
                b.HasIndex("DescriptionId");

                b.HasIndex("ParentId");

                b.HasIndex("ParentPanelId");

                b.HasIndex("SettingId");

                b.ToTable("Devices");

                // Devices use TPH as well, with DeviceTypeSettings as the discriminator. Its
                // length of 21 has to hold the longest device type value.
                b.HasDiscriminator<string>("DeviceTypeSettings").HasValue("Device");

                // Called on the root only. The subtypes join the hierarchy through HasBaseType and
                // never repeat this call.
                b.UseTphMappingStrategy();
            });

        // A settings entity with no foreign keys of its own; devices point to it through
        // Device.SettingId.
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

                b.Property<int>("EntryCategory")
                    .HasColumnType("INTEGER");

                b.Property<int>("ExitCategory")
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsBasement")
                    .HasColumnType("INTEGER");

                b.Property<bool>("IsZeroFloor")
                    .HasColumnType("INTEGER");

                // MinFloor and MaxFloor are independent required integers; the model holds no
                // constraint that keeps MinFloor at or below MaxFloor.
                b.Property<int>("MaxFloor")
                    .HasColumnType("INTEGER");

                b.Property<int>("MinFloor")
                    .HasColumnType("INTEGER");

                b.Property<string>("PasswordConfig")
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                // The TextSetting columns have no max length at all, while most other strings in
                // this model use int.MaxValue. Both map to TEXT, so the difference exists only in
                // the model, not in the database.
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

        // Groups hang under a panel and own at most one logical element through
        // LogicalElement.GroupId. They also appear on both sides of the AdditionalGroups and
        // ReservGroups joins.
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

                // GeneralGroupType is the column MovePS tests for the value 3 when it picks the
                // groups whose group-device child receives moved elements.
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

                // StartDelay, StartDelay2 and StartDelay3 are three separate required integers;
                // the model states no unit or range for any of them.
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

                // Type is a separate integer from GeneralGroupType. MovePS also accepts groups
                // with Type = 1 when it builds its list of group-device children, but marks only
                // those with GeneralGroupType 3 as targets.
                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentPanelId");

                b.ToTable("Groups");
            });

        // Keys belong to a keyboard through the required KeyboardId. The logical elements they act
        // on are linked through KeyDevicesToLogicalElement and ZonesToLogicalElement.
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
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                b.Property<Guid>("ElementGuid")
                    .HasColumnType("TEXT");

                // FontSize is a double stored as REAL, SQLite's 8-byte floating point type, so a
                // value such as 12.5 round-trips exactly, while a value such as 0.1 keeps the
                // usual binary rounding.
                b.Property<double>("FontSize")
                    .HasColumnType("REAL");

                // KeyboardId is a non-nullable int, so a key cannot be saved without a keyboard,
                // and deleting the keyboard deletes its keys.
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

        // Keyboards have their own table, outside the Devices hierarchy. Each keyboard belongs to
        // exactly one device through DeviceId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                // CheckConnectRs1 and CheckConnectRs2 here are Keyboards columns. The same-named
                // properties of Modbus and Panel are separate columns of the Devices table.
                b.Property<bool>("CheckConnectRs1")
                    .HasColumnType("INTEGER");

                b.Property<bool>("CheckConnectRs2")
                    .HasColumnType("INTEGER");

                // DateTime is stored as TEXT by the SQLite provider, so ordering in raw SQL
                // follows the text format.
                b.Property<DateTime>("DataVersion")
                    .HasColumnType("TEXT");

                // DeviceId is required, and the unique index below allows one keyboard per device.
                // With one keyboard already on device 5, inserting a second keyboard for device 5
                // fails.
                b.Property<int>("DeviceId")
                    .HasColumnType("INTEGER");

                b.Property<Guid>("ElementGuid")
                    .HasColumnType("TEXT");

                b.Property<double>("FontSize")
                    .HasColumnType("REAL");

                // uint is stored in an INTEGER column.
                b.Property<uint>("Format")
                    .HasColumnType("INTEGER");

                b.Property<string>("OldConfig")
                    .HasMaxLength(2147483647)
                    .HasColumnType("TEXT");

                b.Property<int>("Orientation")
                    .HasColumnType("INTEGER");

                // Version is a uint in an INTEGER column. Its largest value, 4294967295, fits in
                // SQLite's 64-bit integers without wrapping. Format above is stored in the same
                // way.
                b.Property<uint>("Version")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // A unique DeviceId means a device has at most one keyboard. This backs the
                // WithOne mapping further down.
                b.HasIndex("DeviceId")
                    .IsUnique();

                b.ToTable("Keyboards");
            });

        // LEDs belong to a keyboard through the required KeyboardId. Their logical elements are
        // linked through LedDevicesToLogicalElement and LedZonesToLogicalElement.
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

                // Mode is nullable, unlike LedColor and Orientation, so a LED can be stored
                // without a mode.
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

        // LogicalElements is the hub of this model. A row points to a device, a group, a ray and a
        // parent element, and most join tables here have one end in this table.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                // DeviceId, GroupId and RayId are all nullable, so a row may refer to a device, a
                // group, a ray or none of them. The model does not require exactly one of them to
                // be set.
                b.Property<int?>("DeviceId")
                    .HasColumnType("INTEGER");

                b.Property<Guid>("ElementGuid")
                    .HasColumnType("TEXT");

                // GroupDevice is an int, not a bool. MovePS tests it for the value 1 when it looks
                // for group-device children of group elements.
                b.Property<int>("GroupDevice")
                    .HasColumnType("INTEGER");

                b.Property<int?>("GroupId")
                    .HasColumnType("INTEGER");

                // ParentId builds the element tree. MovePS moves elements by rewriting this column
                // and afterwards deletes duplicate rows, and any such delete cascades to the
                // deleted row's children.
                b.Property<int?>("ParentId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("RayId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // This index and the one on ParentId serve the joins on DeviceId and ParentId in
                // the MovePS SQL, and the cascades from Devices and from parent elements.
                b.HasIndex("DeviceId");

                // A unique GroupId makes Group to LogicalElement one-to-one. SQLite allows many
                // NULLs, so elements without a group are not limited.
                b.HasIndex("GroupId")
                    .IsUnique();

                b.HasIndex("ParentId");

                // A unique RayId makes Ray to LogicalElement one-to-one, with the same NULL rule
                // as GroupId.
                b.HasIndex("RayId")
                    .IsUnique();

                b.ToTable("LogicalElements");
            });

        // ModbusRegister keeps a singular table name, unlike most tables in this model; raw SQL
        // must use it as written.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ModbusRegister", b =>
            {
                b.Property<int>("Id")
                    .ValueGeneratedOnAdd()
                    .HasColumnType("INTEGER");

                b.Property<int>("Address")
                    .HasColumnType("INTEGER");

                b.Property<Guid>("ElementGuid")
                    .HasColumnType("TEXT");

                // LogicalElementId and ModbusId are both nullable and both cascade, so a register
                // is deleted when either its logical element or its Modbus device is deleted.
                b.Property<int?>("LogicalElementId")
                    .HasColumnType("INTEGER");

                b.Property<int?>("ModbusId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("LogicalElementId");

                b.HasIndex("ModbusId");

                b.ToTable("ModbusRegister");
            });

        // Public LEDs belong to a keyboard and link to logical elements through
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

                b.Property<bool>("Use")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.ToTable("PublicLeds");
            });

        // Rays hang under a panel through ParentPanelId and own at most one logical element
        // through LogicalElement.RayId.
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

        // A script owns a list of action elements through ActionScriptElement.ActionScriptId and
        // at most one root operator through OperatorScriptElementId.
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

                // Nullable, so a script can exist without an operator.
                b.Property<int?>("OperatorScriptElementId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                // The uniqueness turns this foreign key into a one-to-one: at most one script per
                // operator element. NULLs are not counted as duplicates in SQLite, so several
                // scripts may have no operator.
                b.HasIndex("OperatorScriptElementId")
                    .IsUnique();

                b.ToTable("Scripts");
            });

        // Sections belong to a keyboard and may be assigned to a group through ZoneId. They link
        // to devices in three separate tables and to rays through FireZone.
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

                // ZoneId points at Groups, not at a separate zone table; the Zone navigation
                // further down uses the Group entity.
                b.Property<int?>("ZoneId")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("KeyboardId");

                b.HasIndex("ZoneId");

                b.ToTable("Sections");
            });

        // Tactics hang under a panel and own both script elements, through ScriptElement.TacticId,
        // and tactic elements, through TacticElement.TacticId.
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

                b.Property<int?>("ParentPanelId")
                    .HasColumnType("INTEGER");

                b.Property<int>("Type")
                    .HasColumnType("INTEGER");

                b.HasKey("Id");

                b.HasIndex("ParentPanelId");

                b.ToTable("Tactics");
            });

        // A tactic element pairs a tactic with a logical element. Both links are nullable and both
        // cascade, as declared further down.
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

        // This join is stored in ShowMsgRoot, with the column ShowMsgRootPanelsId, a different
        // table from the ShowMsg table that Initial creates.
        modelBuilder.Entity("DevicePanel", b =>
            {
                b.Property<int>("ShowMsgDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ShowMsgRootPanelsId")
                    .HasColumnType("INTEGER");

                b.HasKey("ShowMsgDevicesId", "ShowMsgRootPanelsId");

                b.HasIndex("ShowMsgRootPanelsId");

                b.ToTable("ShowMsgRoot", (string?)null);
            });

        // Matches the ExitsDevices table Initial creates: the same columns and the same key order,
        // device first, so the separate index goes on the ray column.
        modelBuilder.Entity("DeviceRay", b =>
            {
                b.Property<int>("ExitsDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ExitsRaysId")
                    .HasColumnType("INTEGER");

                b.HasKey("ExitsDevicesId", "ExitsRaysId");

                b.HasIndex("ExitsRaysId");

                b.ToTable("ExitsDevices", (string?)null);
            });

        // Matches LeakageDevice from Initial. The extra index on LeakageSectionsId serves the
        // section side, which the composite key cannot serve because it leads with the device.
        modelBuilder.Entity("DeviceSection", b =>
            {
                b.Property<int>("LeakageDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("LeakageSectionsId")
                    .HasColumnType("INTEGER");

                b.HasKey("LeakageDevicesId", "LeakageSectionsId");

                b.HasIndex("LeakageSectionsId");

                b.ToTable("LeakageDevice", (string?)null);
            });

        // Device is linked to Section three times, for leakage, door and done-ok. The numbered
        // suffix only keeps the join entity names distinct; the table names carry the meaning.
        modelBuilder.Entity("DeviceSection1", b =>
            {
                // Same shape as the leakage link, stored in DoorDevice. One device and section
                // pair can appear here and in the other two DeviceSection tables at the same time.
                b.Property<int>("DoorDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("DoorSectionsId")
                    .HasColumnType("INTEGER");

                b.HasKey("DoorDevicesId", "DoorSectionsId");

                b.HasIndex("DoorSectionsId");

                b.ToTable("DoorDevice", (string?)null);
            });

        modelBuilder.Entity("DeviceSection2", b =>
            {
                b.Property<int>("DoneOkDevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("DoneOkSectionsId")
                    .HasColumnType("INTEGER");

                b.HasKey("DoneOkDevicesId", "DoneOkSectionsId");

                b.HasIndex("DoneOkSectionsId");

                b.ToTable("DoneOkDevice", (string?)null);
            });

        // A self many-to-many on Group. Both columns point to Groups, so deleting a group removes
        // its join rows in both directions.
        modelBuilder.Entity("GroupGroup", b =>
            {
                // The index on ParentAdditionalGroupsId serves the second key column, which the
                // composite key cannot, and the cascade from the parent side of Groups uses it.
                b.Property<int>("AdditionalGroupsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ParentAdditionalGroupsId")
                    .HasColumnType("INTEGER");

                b.HasKey("AdditionalGroupsId", "ParentAdditionalGroupsId");

                b.HasIndex("ParentAdditionalGroupsId");

                b.ToTable("AdditionalGroups", (string?)null);
            });

        // The key leads with ParentReservGroupsId, so in this join it is ReservGroupsId that needs
        // the separate index.
        modelBuilder.Entity("GroupGroup1", b =>
            {
                b.Property<int>("ParentReservGroupsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ReservGroupsId")
                    .HasColumnType("INTEGER");

                b.HasKey("ParentReservGroupsId", "ReservGroupsId");

                b.HasIndex("ReservGroupsId");

                b.ToTable("ReservGroups", (string?)null);
            });

        // Key order is logical element first, as in the KeyDevicesToLogicalElement table Initial
        // creates, so the separate index is on KeysDevicesId.
        modelBuilder.Entity("KeyLogicalElement", b =>
            {
                b.Property<int>("DeviceLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("KeysDevicesId")
                    .HasColumnType("INTEGER");

                b.HasKey("DeviceLogicalElementsId", "KeysDevicesId");

                b.HasIndex("KeysDevicesId");

                b.ToTable("KeyDevicesToLogicalElement", (string?)null);
            });

        // Zone counterpart of KeyLogicalElement, stored in ZonesToLogicalElement with the key
        // column first.
        modelBuilder.Entity("KeyLogicalElement1", b =>
            {
                b.Property<int>("KeysZonesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ZoneLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.HasKey("KeysZonesId", "ZoneLogicalElementsId");

                b.HasIndex("ZoneLogicalElementsId");

                b.ToTable("ZonesToLogicalElement", (string?)null);
            });

        // The LED links follow the same pattern as the key links: LedDevicesToLogicalElement leads
        // with the element, and LedZonesToLogicalElement with the LED.
        modelBuilder.Entity("LedLogicalElement", b =>
            {
                b.Property<int>("DeviceLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("LedsDevicesId")
                    .HasColumnType("INTEGER");

                b.HasKey("DeviceLogicalElementsId", "LedsDevicesId");

                b.HasIndex("LedsDevicesId");

                b.ToTable("LedDevicesToLogicalElement", (string?)null);
            });

        modelBuilder.Entity("LedLogicalElement1", b =>
            {
                b.Property<int>("LedsZonesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ZoneLogicalElementsId")
                    .HasColumnType("INTEGER");

                b.HasKey("LedsZonesId", "ZoneLogicalElementsId");

                b.HasIndex("ZoneLogicalElementsId");

                b.ToTable("LedZonesToLogicalElement", (string?)null);
            });

        // The column DevicesId holds a LogicalElements Id, as the relationship further down shows.
        modelBuilder.Entity("LogicalElementPublicLed", b =>
            {
                b.Property<int>("DevicesId")
                    .HasColumnType("INTEGER");

                b.Property<int>("PublicLedsId")
                    .HasColumnType("INTEGER");

                b.HasKey("DevicesId", "PublicLedsId");

                b.HasIndex("PublicLedsId");

                // This ToTable call has no null schema argument, unlike the other join tables. The
                // table name still equals the entity name.
                b.ToTable("LogicalElementPublicLed");
            });

        // The shadow join entity for the new link. Its table name and columns must match the table
        // that Up creates; otherwise the next migration will try to rename or recreate it.
        modelBuilder.Entity("LogicalElementScriptElement", b =>
            {
                // ElementsId holds a LogicalElements Id and ScriptElementsId a ScriptElements Id.
                // The INSERT in Up fills them from ScriptElements.ElementId and ScriptElements.Id;
                // a script element 12 with ElementId 40 becomes the row (40, 12).
                b.Property<int>("ElementsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("ScriptElementsId")
                    .HasColumnType("INTEGER");

                // The key order, element first, matches PK_ElementsToScriptElements as Up creates
                // it.
                b.HasKey("ElementsId", "ScriptElementsId");

                // By convention this index is named IX_ElementsToScriptElements_ScriptElementsId,
                // the same name Up gives the index it creates, so the model and the database agree
                // and the next migration leaves it alone.
                b.HasIndex("ScriptElementsId");

                // A null schema marks a join table with no CLR type of its own; it is reached only
                // through skip navigations on the two entities.
                b.ToTable("ElementsToScriptElements", (string?)null);
            });

        // Links sections to rays in the FireZone table; which column refers to which table is
        // fixed by the relationship declared further down.
        modelBuilder.Entity("RaySection", b =>
            {
                b.Property<int>("FireSectionsId")
                    .HasColumnType("INTEGER");

                b.Property<int>("FireZonesId")
                    .HasColumnType("INTEGER");

                b.HasKey("FireSectionsId", "FireZonesId");

                b.HasIndex("FireZonesId");

                b.ToTable("FireZone", (string?)null);
            });

        // Action elements are ScriptElements rows whose Type holds ActionScriptElement. Their own
        // columns stay NULL in rows of the other subtypes.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                // ActionScriptId is the nullable link to the owning script; condition and operator
                // rows never set it because they lack this property.
                b.Property<int?>("ActionScriptId")
                    .HasColumnType("INTEGER");

                // ConditionElement is shared with ConditionScriptElement through the same column
                // name. EF Core marks such shared TPH columns ValueGeneratedOnUpdateSometimes, so
                // that a row of one subtype does not overwrite the value written by the other.
                // Renaming it in one subtype only would split it into two columns.
                b.Property<int>("ConditionElement")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("ConditionElement");

                b.Property<int>("EActionScript")
                    .HasColumnType("INTEGER");

                // Interval is a required int in the class, but as a subtype column in a shared
                // table the database column must allow NULL for rows of the other subtypes.
                b.Property<int>("Interval")
                    .HasColumnType("INTEGER");

                // Number is a shared column in the same way as ConditionElement. Both subtypes
                // must keep the same column name and type.
                b.Property<int>("Number")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("Number");

                // Supports the cascade from Scripts to their actions and the lookup of a script's
                // actions.
                b.HasIndex("ActionScriptId");

                // The discriminator value stored in Type for action elements. Changing it would
                // stop existing rows from loading as this subtype.
                b.HasDiscriminator().HasValue("ActionScriptElement");
            });

        // Condition elements are another subtype in ScriptElements, sharing the ConditionElement
        // and Number columns with action elements.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ConditionScriptElement", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                // Same physical column as ActionScriptElement.ConditionElement; see the note
                // there.
                b.Property<int>("ConditionElement")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("ConditionElement");

                b.Property<int>("ConditionType")
                    .HasColumnType("INTEGER");

                // Inverse is a bool stored as 0 or 1 in the shared table and NULL in rows that are
                // not conditions.
                b.Property<bool>("Inverse")
                    .HasColumnType("INTEGER");

                // Same physical column as ActionScriptElement.Number.
                b.Property<int>("Number")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("Number");

                b.HasDiscriminator().HasValue("ConditionScriptElement");
            });

        // According to the relationships further down, operators are the only subtype that
        // ScriptElement.ParentId targets and the only one a Script can use as its root.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement");

                // OperatorScript is the operator's own required setting; rows of the other
                // subtypes leave this column NULL.
                b.Property<int>("OperatorScript")
                    .HasColumnType("INTEGER");

                b.HasDiscriminator().HasValue("LogicOperatorScriptElement");
            });

        // EntryDevice adds the input settings shared by all of its subtypes, all stored in the
        // Devices table.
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

                // TypeEntry and TypeSignal are plain integers; the model gives no list of allowed
                // values.
                b.Property<int>("TypeEntry")
                    .HasColumnType("INTEGER");

                b.Property<int>("TypeSignal")
                    .HasColumnType("INTEGER");

                // Entry devices and their subtypes share the EntryDevice columns. The derived
                // types below add only a discriminator or a few shared columns.
                b.HasDiscriminator().HasValue("EntryDevice");
            });

        // ExitDevice is a sibling branch of EntryDevice under Device, with its own output
        // settings.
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

                // The three NoFailureIf flags are nullable bools, unlike the other flags here, so
                // NULL, 0 and 1 are three distinct stored states.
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

                // ExitDevice declares FailureDelay, FailureOffDelay, NoAnswerDelay and
                // NoBadToZone, which EntryDevice also declares. They are given
                // ExitDevice_-prefixed columns so that the two branches do not share one column in
                // the Devices table.
                b.ToTable("Devices", t =>
                    {
                        // These renames are why the Devices table holds both a FailureDelay and an
                        // ExitDevice_FailureDelay column, and likewise for the other three.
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

        // Modbus devices carry serial settings and own ModbusRegister rows through
        // ModbusRegister.ModbusId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device");

                // BaudRate and Parity are plain integers; the model places no range check on them.
                b.Property<int>("BaudRate")
                    .HasColumnType("INTEGER");

                // Modbus and Panel both declare these properties, and Keyboard has columns of the
                // same name in its own table. Within Devices they share one column each, which is
                // why they are marked ValueGeneratedOnUpdateSometimes.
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

        // Panel is the device subtype that the panel-level relationships point at: devices,
        // groups, rays and tactics all cascade from it.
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

                // Panel.DataVersion is a column of Devices. The DataVersionForKeyboards migration
                // adds a separate column of the same name to Keyboards.
                b.Property<DateTime>("DataVersion")
                    .HasColumnType("TEXT");

                // Format and Version are uint values in INTEGER columns, as on Keyboard.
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

                // Password2 and Password3 have no max length set, so the model treats them as
                // unbounded TEXT.
                b.Property<string>("Password2")
                    .HasColumnType("TEXT");

                b.Property<string>("Password3")
                    .HasColumnType("TEXT");

                b.Property<uint>("Version")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER");

                b.HasDiscriminator().HasValue("Panel");
            });

        // Adds no properties; only the discriminator value AMPCEntryDevice tells these rows apart
        // from other entry devices.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCEntryDevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                b.HasDiscriminator().HasValue("AMPCEntryDevice");
            });

        // AMPCExitDevice derives from EntryDevice, not from ExitDevice, so it uses the
        // entry-device columns and none of the ExitDevice_ renames.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.AMPCExitDevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                b.HasDiscriminator().HasValue("AMPCExitDevice");
            });

        // DetectorDevice is both a concrete type with its own discriminator value and the base of
        // IPDDevice, IPDLDevice, IPFDevice and IPTDevice.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                b.HasDiscriminator().HasValue("DetectorDevice");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorIprDevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                // InternalLedOff is declared in several detector subtypes and mapped to one shared
                // column by explicit name. Every subtype has to keep this name for the sharing to
                // hold.
                b.Property<bool>("InternalLedOff")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("InternalLedOff");

                b.HasDiscriminator().HasValue("DetectorIprDevice");
            });

        // Power-supply devices are entry devices with no extra columns; only their discriminator
        // value sets them apart.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.PowerSupplyDevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                b.HasDiscriminator().HasValue("PowerSupplyDevice");
            });

        // UDPSHADevice shares the InternalLedOff column with the detector subtypes, through the
        // same explicit column name.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.UDPSHADevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.EntryDevice");

                b.Property<bool>("InternalLedOff")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("InternalLedOff");

                b.HasDiscriminator().HasValue("UDPSHADevice");
            });

        // AMKDevice extends ExitDevice with eight network-check flags, each stored as 0 or 1.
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

                // A derived exit device repeats the column renames of its base type. The mapping
                // applies per entity type, and without the repeat the properties would map to the
                // entry-device columns.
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

        // SirenDevice extends ExitDevice with LightMode and Tonality.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.SirenDevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.ExitDevice");

                b.Property<int>("LightMode")
                    .HasColumnType("INTEGER");

                b.Property<int>("Tonality")
                    .HasColumnType("INTEGER");

                // Same renames as ExitDevice, repeated for this subtype for the same reason.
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

        // IPDDevice sits under DetectorDevice, two levels below Device, and its rows carry the
        // discriminator IPDDevice.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.IPDDevice", b =>
            {
                b.HasBaseType("TallaRen.Vesta.Vesta.DB.Entities.Devices.DetectorDevice");

                b.Property<bool>("InternalLedOff")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("InternalLedOff");

                // NoBadNet is shared between IPDDevice and IPTDevice. It has no explicit column
                // name, but it gets the same default name in both.
                b.Property<int>("NoBadNet")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER");

                // PreDust is shared between IPDDevice and IPDLDevice in the same way.
                b.Property<int>("PreDust")
                    .ValueGeneratedOnUpdateSometimes()
                    .HasColumnType("INTEGER")
                    .HasColumnName("PreDust");

                // SmokeDay belongs to IPDDevice alone, so it needs no shared-column handling.
                b.Property<int>("SmokeDay")
                    .HasColumnType("INTEGER");

                b.HasDiscriminator().HasValue("IPDDevice");
            });

        // IPDLDevice shares InternalLedOff and PreDust with IPDDevice, but not NoBadNet.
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

        // IPFDevice declares no shared columns; all four of its properties are its own.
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

        // IPTDevice shares InternalLedOff and NoBadNet with IPDDevice, while RiseFire and TermFire
        // are its own.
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

        // From here the model declares relationships, in a second pass after every entity and its
        // columns are known.
        modelBuilder.Entity("AccessKeyKey", b =>
            {
                // Every join table uses required cascading foreign keys on both sides, so a join
                // row is removed when either end is deleted.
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

        // Deleting an access key or a keyboard removes only the matching rows of
        // AccessKeysKeyboards.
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

                // The principal is the Panel subtype. Because panels live in Devices, the database
                // foreign key refers to Devices.Id and cannot check that the row is a panel.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", null)
                    .WithMany()
                    .HasForeignKey("PanelsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", b =>
            {
                // A script element hangs under either a logic operator, through ParentId, or a
                // tactic, through TacticId. Both are nullable and both cascade. Deleting an
                // operator removes its whole subtree of elements, and through the new cascade also
                // their link rows.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", "ParentElement")
                    .WithMany("ScriptElements")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                // Deleting a tactic removes its script elements and, through the ParentId cascade
                // above, their child elements.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Tactic", "Tactic")
                    .WithMany("ScriptElements")
                    .HasForeignKey("TacticId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentElement");

                b.Navigation("Tactic");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                // A self-referencing description tree. Deleting a parent deletes its children.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Parent");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", b =>
            {
                // SetNull rather than cascade: deleting a description keeps its devices and only
                // clears DescriptionId.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Description", "Description")
                    .WithMany("Devices")
                    .HasForeignKey("DescriptionId")
                    .OnDelete(DeleteBehavior.SetNull);

                // A device tree keyed by ParentId. Deleting a device cascades to all its
                // descendants.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                // Devices, groups, rays and tactics all cascade from their panel. Deleting a panel
                // removes everything configured under it.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                    .WithMany("ChildrenDevices")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                // No OnDelete is given here, so EF Core uses its default for an optional
                // relationship. The devices are not deleted with the setting; the foreign key is
                // cleared only for devices that are tracked.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.GeneralSetting", "Setting")
                    .WithMany("Devices")
                    .HasForeignKey("SettingId");

                b.Navigation("Description");

                b.Navigation("Parent");

                b.Navigation("ParentPanel");

                b.Navigation("Setting");
            });

        // Deleting a panel deletes its groups, and each group deletion cascades to its logical
        // element and to its AdditionalGroups and ReservGroups rows.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                    .WithMany("Groups")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

        // Required cascade: deleting a keyboard deletes its keys, which then removes their rows in
        // the access key and logical element joins.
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
                // A required one-to-one. A keyboard cannot exist without its device, and deleting
                // the device deletes the keyboard and, through it, its keys, LEDs and sections.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                    .WithOne("Keyboard")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", "DeviceId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                b.Navigation("Device");
            });

        // Same required cascade from Keyboards as for keys, public LEDs and sections.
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
                // Deleting a device deletes its logical elements, and from them the element
                // subtrees and link rows, including the ElementsToScriptElements rows this
                // migration adds.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Device", "Device")
                    .WithMany("LogicalElements")
                    .HasForeignKey("DeviceId")
                    .OnDelete(DeleteBehavior.Cascade);

                // The one-to-one to Group. Deleting the group deletes its logical element, and
                // that cascades on to the element's link rows, tactic elements and registers.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Group")
                    .WithOne("LogicalElement")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "GroupId")
                    .OnDelete(DeleteBehavior.Cascade);

                // A self-referencing tree of logical elements. The cascade removes the whole
                // subtree.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "Parent")
                    .WithMany("Children")
                    .HasForeignKey("ParentId")
                    .OnDelete(DeleteBehavior.Cascade);

                // The one-to-one to Ray, with the same cascade chain as Group.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Ray", "Ray")
                    .WithOne("LogicalElement")
                    .HasForeignKey("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "RayId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("Device");

                b.Navigation("Group");

                b.Navigation("Parent");

                b.Navigation("Ray");
            });

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ModbusRegister", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", "LogicalElement")
                    .WithMany("ModbusRegisters")
                    .HasForeignKey("LogicalElementId")
                    .OnDelete(DeleteBehavior.Cascade);

                // The principal is the Modbus subtype in Devices; the database can only check that
                // ModbusId is an Id of Devices.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", "Modbus")
                    .WithMany("ModbusRegisters")
                    .HasForeignKey("ModbusId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("LogicalElement");

                b.Navigation("Modbus");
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

        // Deleting a panel deletes its rays, which then deletes their logical elements through
        // RayId.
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
                // One-to-one from a script to its root operator, backed by the unique index on
                // OperatorScriptElementId. Deleting that operator deletes the script as well.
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

                // SetNull: deleting a group keeps its sections and only clears ZoneId.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Group", "Zone")
                    .WithMany("Sections")
                    .HasForeignKey("ZoneId")
                    .OnDelete(DeleteBehavior.SetNull);

                b.Navigation("Keyboard");

                b.Navigation("Zone");
            });

        // Deleting a panel deletes its tactics, and each tactic deletion removes its script
        // elements and tactic elements.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Devices.Panel", "ParentPanel")
                    .WithMany("Tactics")
                    .HasForeignKey("ParentPanelId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ParentPanel");
            });

        // A tactic element goes when either its logical element or its tactic is deleted.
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

        // These cascades act on ShowMsgRoot, the table this model maps DevicePanel to.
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

        // The three DeviceSection joins all cascade from both ends, so deleting a device clears
        // its leakage, door and done-ok links together.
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

        // The foreign keys are declared here in key order, element first, matching the table
        // Initial creates.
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

        // DevicesId is the foreign key to LogicalElements, which fixes what that column holds.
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

        // Both foreign keys are required and cascade, which matches the ReferentialAction.Cascade
        // pair in Up. A link row cannot exist without both ends.
        modelBuilder.Entity("LogicalElementScriptElement", b =>
            {
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.LogicalElement", null)
                    .WithMany()
                    .HasForeignKey("ElementsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();

                // The principal is the base ScriptElement, so action, condition and operator rows
                // can all be linked to logical elements.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Base.ScriptElement", null)
                    .WithMany()
                    .HasForeignKey("ScriptElementsId")
                    .OnDelete(DeleteBehavior.Cascade)
                    .IsRequired();
            });

        // FireSectionsId refers to Sections and FireZonesId to Rays, so deleting a ray removes its
        // FireZone rows while the sections stay.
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

        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.ActionScriptElement", b =>
            {
                // Actions belong to a script through ActionScriptId. Only the ActionScriptElement
                // subtype has this column, so for other rows in the shared table it stays NULL.
                b.HasOne("TallaRen.Vesta.Vesta.DB.Entities.Script", "ActionScript")
                    .WithMany("Actions")
                    .HasForeignKey("ActionScriptId")
                    .OnDelete(DeleteBehavior.Cascade);

                b.Navigation("ActionScript");
            });

        // From here the model lists the inverse collection navigations not yet declared, one
        // entity at a time.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Description", b =>
            {
                b.Navigation("Children");

                b.Navigation("Devices");
            });

        // Keyboard is a reference navigation for the one-to-one, while Children and
        // LogicalElements are collections.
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

        // Group exposes its single LogicalElement and its Sections, the latter filled through
        // Section.ZoneId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Group", b =>
            {
                b.Navigation("LogicalElement");

                b.Navigation("Sections");
            });

        // Keyboard's four collections match the four required cascades from Keyboards: keys, LEDs,
        // public LEDs and sections.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Keyboard", b =>
            {
                b.Navigation("Keys");

                b.Navigation("Leds");

                b.Navigation("PublicLeds");

                b.Navigation("Sections");
            });

        // The inverse collections of LogicalElement. The join to script elements has no navigation
        // here because that relationship goes through the skip-navigation join entity.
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

        // Actions is the collection filled through ActionScriptElement.ActionScriptId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Script", b =>
            {
                b.Navigation("Actions");
            });

        // A tactic exposes its script elements and its tactic elements as two separate
        // collections.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Tactic", b =>
            {
                b.Navigation("ScriptElements");

                b.Navigation("TacticElements");
            });

        // The inverse navigations: Script for the one-to-one and ScriptElements for the children
        // collected through ParentId.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.ScriptElements.LogicOperatorScriptElement", b =>
            {
                b.Navigation("Script");

                b.Navigation("ScriptElements");
            });

        // ModbusRegisters is declared on the Modbus subtype, not on Device.
        modelBuilder.Entity("TallaRen.Vesta.Vesta.DB.Entities.Devices.Modbus", b =>
            {
                b.Navigation("ModbusRegisters");
            });

        // Panel's four collections are the ones that cascade from it: child devices, groups, rays
        // and tactics.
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
