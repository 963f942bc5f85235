/*
 * Builds the initial SQLite schema through two static helpers of the Initial migration.
 * CreateMainTables creates the tables with their keys and foreign keys. CreateIndexes then adds
 * non-unique indexes on foreign-key columns, and unique ones where a settings table belongs to
 * exactly one device. Devices is the hub: Entries, Exits, Keyboards and Panels each attach to one
 * device; groups, rays and tactics hang under a panel device; keys, LEDs and sections hang under a
 * keyboard; logical elements tie devices, groups and rays together. Deletes mostly cascade down
 * these chains, a few references are cleared instead, and two block the delete. CreateIndexes
 * names tables that CreateMainTables does not create, so Up must call it only after those tables
 * exist.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    public partial class Initial
    {
        /// <summary>
        /// Part of Up: the 22 principal tables of the initial schema (the target model in
        /// Initial.Designer.cs), in foreign-key order. The link tables that refer to them follow in Up.
        /// </summary>
        private static void CreateMainTables(MigrationBuilder migrationBuilder)
        {
            // Every Id column carries the Sqlite:Autoincrement annotation, so the SQLite provider
            // declares it INTEGER PRIMARY KEY AUTOINCREMENT. Ids then keep rising and the id of a
            // deleted row is not handed out again. AccessKeys has no foreign keys of its own. It
            // is reached only through the AccessKeyUseKeys link rows.
            migrationBuilder.CreateTable(
                name: "AccessKeys",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Action = table.Column<int>(type: "INTEGER", nullable: false),
                    Code = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_AccessKeys", x => x.Id);
                });

            // SQLite has no boolean type, so IsDefaultDescription and every other bool column in
            // this schema is INTEGER holding 0 or 1. Devices point here through a nullable
            // DescriptionId.
            migrationBuilder.CreateTable(
                name: "Descriptions",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Abbreviation = table.Column<string>(type: "TEXT", nullable: true),
                    IsDefaultDescription = table.Column<bool>(type: "INTEGER", nullable: false),
                    Notation = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Descriptions", x => x.Id);
                });

            // Holds per-type limits such as MinSerialNumber, MaxSerialNumber and
            // MaxChildrenDevice. They are stored as plain non-null integers, and no check
            // constraint in this schema compares a device against them.
            migrationBuilder.CreateTable(
                name: "DeviceTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    EDeviceType = table.Column<int>(type: "INTEGER", nullable: false),
                    HasChildrenDevice = table.Column<bool>(type: "INTEGER", nullable: false),
                    MaxChildrenDevice = table.Column<int>(type: "INTEGER", nullable: false),
                    MaxCountNoAddressDevice = table.Column<int>(type: "INTEGER", nullable: false),
                    MaxSerialNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    MinSerialNumber = table.Column<int>(type: "INTEGER", nullable: false),
                    Mode = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeviceTypes", x => x.Id);
                });

            // Floor bounds, category numbers and text settings shared by the devices that point
            // here through Devices.SettingId. Text columns are nullable. The integer and flag
            // columns are non-null, so an insert must supply them.
            migrationBuilder.CreateTable(
                name: "GeneralSettings",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AdditionalFloor1 = table.Column<string>(type: "TEXT", nullable: true),
                    AdditionalFloor2 = table.Column<string>(type: "TEXT", nullable: true),
                    ConstructionDescription = table.Column<string>(type: "TEXT", nullable: true),
                    ConstructionName = table.Column<string>(type: "TEXT", nullable: true),
                    EntryCategory = table.Column<int>(type: "INTEGER", nullable: false),
                    ExitCategory = table.Column<int>(type: "INTEGER", nullable: false),
                    IsBasement = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsZeroFloor = table.Column<bool>(type: "INTEGER", nullable: false),
                    MaxFloor = table.Column<int>(type: "INTEGER", nullable: false),
                    MinFloor = table.Column<int>(type: "INTEGER", nullable: false),
                    TextSettingDetector = table.Column<string>(type: "TEXT", nullable: true),
                    TextSettingEntry = table.Column<string>(type: "TEXT", nullable: true),
                    TextSettingExit = table.Column<string>(type: "TEXT", nullable: true),
                    TextSettingPanel = table.Column<string>(type: "TEXT", nullable: true),
                    TextSettingPowerSupply = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_GeneralSettings", x => x.Id);
                });

            // Every foreign-key column here is nullable. A device can exist with no description,
            // no type, no parent, no panel and no settings row, and a top-level device is simply
            // one whose ParentId is NULL.
            migrationBuilder.CreateTable(
                name: "Devices",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DescriptionId = table.Column<int>(type: "INTEGER", nullable: true),
                    DeviceTypeId = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentPanelId = table.Column<int>(type: "INTEGER", nullable: true),
                    SettingId = table.Column<int>(type: "INTEGER", nullable: true),
                    Active = table.Column<bool>(type: "INTEGER", nullable: false),
                    Address = table.Column<int>(type: "INTEGER", nullable: true),
                    AddressString = table.Column<string>(type: "TEXT", nullable: true),
                    CountNoAddressDevice = table.Column<int>(type: "INTEGER", nullable: false),
                    Floor = table.Column<string>(type: "TEXT", nullable: true),
                    IsUniqTextForLoading = table.Column<bool>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    NameRoom = table.Column<string>(type: "TEXT", nullable: true),
                    Notation = table.Column<string>(type: "TEXT", nullable: true),
                    NumberRoom = table.Column<string>(type: "TEXT", nullable: true),
                    SerialNumber = table.Column<string>(type: "TEXT", nullable: true),
                    State = table.Column<bool>(type: "INTEGER", nullable: false),
                    TextForLoading = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Devices", x => x.Id);
                    // SetNull: deleting a Descriptions row keeps its devices and sets their
                    // DescriptionId to NULL.
                    table.ForeignKey(
                        name: "FK_Devices_Descriptions_DescriptionId",
                        column: x => x.DescriptionId,
                        principalTable: "Descriptions",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    // No onDelete is given, so the builder uses ReferentialAction.NoAction. With
                    // foreign keys enforced, deleting a DeviceTypes row that a device still points
                    // to is rejected instead of touching the device.
                    table.ForeignKey(
                        name: "FK_Devices_DeviceTypes_DeviceTypeId",
                        column: x => x.DeviceTypeId,
                        principalTable: "DeviceTypes",
                        principalColumn: "Id");
                    // A device tree deletes top-down. If device 1 is the parent of 2, and 2 is the
                    // parent of 3, deleting 1 removes 2, and that removal in turn removes 3.
                    table.ForeignKey(
                        name: "FK_Devices_Devices_ParentId",
                        column: x => x.ParentId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // A second cascading path: deleting a panel device also removes every device
                    // whose ParentPanelId names it, even when that device's ParentId points
                    // elsewhere.
                    table.ForeignKey(
                        name: "FK_Devices_Devices_ParentPanelId",
                        column: x => x.ParentPanelId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Like DeviceTypeId, this has no delete action, so a GeneralSettings row
                    // cannot be deleted while any device still refers to it.
                    table.ForeignKey(
                        name: "FK_Devices_GeneralSettings_SettingId",
                        column: x => x.SettingId,
                        principalTable: "GeneralSettings",
                        principalColumn: "Id");
                });

            // DeviceId is non-null and carries the unique index IX_Entries_DeviceId. Together
            // these make each entry belong to exactly one device, and each device hold at most one
            // entry.
            migrationBuilder.CreateTable(
                name: "Entries",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DeviceId = table.Column<int>(type: "INTEGER", nullable: false),
                    AlarmDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    AlarmOffDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    EAlarm = table.Column<int>(type: "INTEGER", nullable: false),
                    EBreak = table.Column<int>(type: "INTEGER", nullable: false),
                    EShort = table.Column<int>(type: "INTEGER", nullable: false),
                    EnableAlarmAfterBad = table.Column<bool>(type: "INTEGER", nullable: false),
                    EnableAutoRearm = table.Column<bool>(type: "INTEGER", nullable: false),
                    EnableResetShl = table.Column<bool>(type: "INTEGER", nullable: false),
                    FailureDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    FailureOffDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    NoAnswerDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    NoBadIfZoneAlarm = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoBadToZone = table.Column<bool>(type: "INTEGER", nullable: false),
                    TypeEntry = table.Column<int>(type: "INTEGER", nullable: false),
                    TypeSignal = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Entries", x => x.Id);
                    // Entries go with their device. Because devices cascade down the tree,
                    // deleting a parent or panel device also removes the entries of every device
                    // beneath it.
                    table.ForeignKey(
                        name: "FK_Entries_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same one-to-one shape as Entries: a non-null DeviceId, a unique index on it, and a
            // cascade that drops the exit row together with its device.
            migrationBuilder.CreateTable(
                name: "Exits",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DeviceId = table.Column<int>(type: "INTEGER", nullable: false),
                    Active = table.Column<int>(type: "INTEGER", nullable: false),
                    ActiveTime = table.Column<int>(type: "INTEGER", nullable: false),
                    FailureDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    FailureOffDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    NoAnswerDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    NoBadToZone = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoFailureIfOff = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoFailureIfOn = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoFailureIfZoneAlarm = table.Column<bool>(type: "INTEGER", nullable: false),
                    Passive = table.Column<int>(type: "INTEGER", nullable: false),
                    PowerOff = table.Column<int>(type: "INTEGER", nullable: false),
                    PowerOn = table.Column<int>(type: "INTEGER", nullable: false),
                    Signal = table.Column<int>(type: "INTEGER", nullable: false),
                    StartStage = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Exits", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Exits_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Groups belong to a panel device through a nullable ParentPanelId. Address is
            // nullable and sits beside a separate text AddressString, while the start and reserve
            // settings are all non-null.
            migrationBuilder.CreateTable(
                name: "Groups",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ParentPanelId = table.Column<int>(type: "INTEGER", nullable: true),
                    Address = table.Column<int>(type: "INTEGER", nullable: true),
                    AddressString = table.Column<string>(type: "TEXT", nullable: true),
                    AutoOnInit = table.Column<int>(type: "INTEGER", nullable: false),
                    Blocked = table.Column<int>(type: "INTEGER", nullable: false),
                    FailureIfAuxFailure = table.Column<bool>(type: "INTEGER", nullable: false),
                    FailureIfReserveFailure = table.Column<bool>(type: "INTEGER", nullable: false),
                    GroupType = table.Column<int>(type: "INTEGER", nullable: false),
                    IsGeneralGroup = table.Column<bool>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    RestoreAutoOnDoor = table.Column<bool>(type: "INTEGER", nullable: false),
                    SkipStartMsg = table.Column<bool>(type: "INTEGER", nullable: false),
                    StartDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    StartReserveIfSuccessOff = table.Column<bool>(type: "INTEGER", nullable: false),
                    StartStepCount = table.Column<int>(type: "INTEGER", nullable: false),
                    StartStepTime = table.Column<int>(type: "INTEGER", nullable: false),
                    StartSuccessTime = table.Column<int>(type: "INTEGER", nullable: false),
                    StopIfStartReserve = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Groups", x => x.Id);
                    // Deleting the panel removes its groups. Deleting a group then removes the
                    // logical elements that point to it and clears Sections.ZoneId on the sections
                    // that named it.
                    table.ForeignKey(
                        name: "FK_Groups_Devices_ParentPanelId",
                        column: x => x.ParentPanelId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One keyboard row per device, enforced by the unique IX_Keyboards_DeviceId. Keys,
            // Leds, PublicLeds and Sections each point to a keyboard, and all of them cascade from
            // it.
            migrationBuilder.CreateTable(
                name: "Keyboards",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DeviceId = table.Column<int>(type: "INTEGER", nullable: false),
                    CheckConnectRs1 = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckConnectRs2 = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckLoopRs = table.Column<bool>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Keyboards", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Keyboards_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // One panel row per device, made unique by IX_Panels_DeviceId. SQLite has no date
            // type, so DataVersion is stored as TEXT. It is non-null, so every panel row needs a
            // value, as do Password2 and Password3.
            migrationBuilder.CreateTable(
                name: "Panels",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DeviceId = table.Column<int>(type: "INTEGER", nullable: false),
                    CheckConnectRs1 = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckConnectRs2 = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckLeakage = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckLoopDev = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckLoopRs = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckPower = table.Column<bool>(type: "INTEGER", nullable: false),
                    DataVersion = table.Column<DateTime>(type: "TEXT", nullable: false),
                    Password2 = table.Column<int>(type: "INTEGER", nullable: false),
                    Password3 = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Panels", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Panels_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Rays follow the Groups pattern: a nullable ParentPanelId that cascades from the
            // panel device, and a nullable Address beside AddressString.
            migrationBuilder.CreateTable(
                name: "Rays",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ParentPanelId = table.Column<int>(type: "INTEGER", nullable: true),
                    Address = table.Column<int>(type: "INTEGER", nullable: true),
                    AddressString = table.Column<string>(type: "TEXT", nullable: true),
                    Algorithm = table.Column<int>(type: "INTEGER", nullable: false),
                    Blocked = table.Column<int>(type: "INTEGER", nullable: false),
                    ERayType = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Reask = table.Column<int>(type: "INTEGER", nullable: false),
                    ReaskTime = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Rays", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Rays_Devices_ParentPanelId",
                        column: x => x.ParentPanelId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unlike Groups and Rays, a tactic's Address is non-null while its ParentPanelId stays
            // optional.
            migrationBuilder.CreateTable(
                name: "Tactics",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ParentPanelId = table.Column<int>(type: "INTEGER", nullable: true),
                    Address = table.Column<int>(type: "INTEGER", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Tactics", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Tactics_Devices_ParentPanelId",
                        column: x => x.ParentPanelId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // KeyboardId is nullable, so a key can exist without a keyboard, and Action may also
            // be NULL. Access and Address are required.
            migrationBuilder.CreateTable(
                name: "Keys",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    KeyboardId = table.Column<int>(type: "INTEGER", nullable: true),
                    Access = table.Column<int>(type: "INTEGER", nullable: false),
                    Action = table.Column<int>(type: "INTEGER", nullable: true),
                    Address = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Keys", x => x.Id);
                    // Deleting a keyboard deletes its keys. Each deleted key then removes its
                    // AccessKeyUseKeys rows through that table's cascade on KeysId.
                    table.ForeignKey(
                        name: "FK_Keys_Keyboards_KeyboardId",
                        column: x => x.KeyboardId,
                        principalTable: "Keyboards",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Mode is nullable while Address and Sound are required. KeyboardId is optional, as
            // with keys.
            migrationBuilder.CreateTable(
                name: "Leds",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    KeyboardId = table.Column<int>(type: "INTEGER", nullable: true),
                    Address = table.Column<int>(type: "INTEGER", nullable: false),
                    Mode = table.Column<int>(type: "INTEGER", nullable: true),
                    Sound = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Leds", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Leds_Keyboards_KeyboardId",
                        column: x => x.KeyboardId,
                        principalTable: "Keyboards",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Keyboard-owned rows with a required Type, Use and Sound. The same keyboard cascade
            // removes them.
            migrationBuilder.CreateTable(
                name: "PublicLeds",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    KeyboardId = table.Column<int>(type: "INTEGER", nullable: true),
                    Sound = table.Column<bool>(type: "INTEGER", nullable: false),
                    Type = table.Column<int>(type: "INTEGER", nullable: false),
                    Use = table.Column<bool>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PublicLeds", x => x.Id);
                    table.ForeignKey(
                        name: "FK_PublicLeds_Keyboards_KeyboardId",
                        column: x => x.KeyboardId,
                        principalTable: "Keyboards",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A section has two optional owners, a keyboard and a group (ZoneId), and the two are
            // deleted under different rules.
            migrationBuilder.CreateTable(
                name: "Sections",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    KeyboardId = table.Column<int>(type: "INTEGER", nullable: true),
                    ZoneId = table.Column<int>(type: "INTEGER", nullable: true),
                    Address = table.Column<int>(type: "INTEGER", nullable: false),
                    AutoOff = table.Column<int>(type: "INTEGER", nullable: false),
                    AutoOn = table.Column<int>(type: "INTEGER", nullable: false),
                    Reset = table.Column<int>(type: "INTEGER", nullable: false),
                    Start = table.Column<int>(type: "INTEGER", nullable: false),
                    Stop = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Sections", x => x.Id);
                    // SetNull: deleting a group keeps the section and only clears its ZoneId. The
                    // keyboard link below cascades instead, so deleting a keyboard removes its
                    // sections outright.
                    table.ForeignKey(
                        name: "FK_Sections_Groups_ZoneId",
                        column: x => x.ZoneId,
                        principalTable: "Groups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.SetNull);
                    table.ForeignKey(
                        name: "FK_Sections_Keyboards_KeyboardId",
                        column: x => x.KeyboardId,
                        principalTable: "Keyboards",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // All four references are nullable, so an element can point to any mix of a device, a
            // group and a ray, and can sit under a parent element.
            migrationBuilder.CreateTable(
                name: "LogicalElements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    DeviceId = table.Column<int>(type: "INTEGER", nullable: true),
                    GroupId = table.Column<int>(type: "INTEGER", nullable: true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: true),
                    RayId = table.Column<int>(type: "INTEGER", nullable: true),
                    GroupDevice = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_LogicalElements", x => x.Id);
                    // Each of the four references cascades. An element is therefore removed as
                    // soon as any one row it points to is deleted, not only when all of them are.
                    table.ForeignKey(
                        name: "FK_LogicalElements_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_LogicalElements_Groups_GroupId",
                        column: x => x.GroupId,
                        principalTable: "Groups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Self-reference: deleting an element removes its whole subtree. Each removed
                    // element then removes the TacticElements rows that point to it.
                    table.ForeignKey(
                        name: "FK_LogicalElements_LogicalElements_ParentId",
                        column: x => x.ParentId,
                        principalTable: "LogicalElements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_LogicalElements_Rays_RayId",
                        column: x => x.RayId,
                        principalTable: "Rays",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // A pure link table between AccessKeys and Keys, with no Id of its own.
            migrationBuilder.CreateTable(
                name: "AccessKeyUseKeys",
                columns: table => new
                {
                    AccessKeysId = table.Column<int>(type: "INTEGER", nullable: false),
                    KeysId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key stores each access key and key pair at most once, so
                    // inserting the same pair twice fails. Lookups by AccessKeysId use the key's
                    // leading column, and lookups by KeysId rely on IX_AccessKeyUseKeys_KeysId.
                    table.PrimaryKey("PK_AccessKeyUseKeys", x => new { x.AccessKeysId, x.KeysId });
                    table.ForeignKey(
                        name: "FK_AccessKeyUseKeys_AccessKeys_AccessKeysId",
                        column: x => x.AccessKeysId,
                        principalTable: "AccessKeys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_AccessKeyUseKeys_Keys_KeysId",
                        column: x => x.KeysId,
                        principalTable: "Keys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links devices and sections in both directions. Deleting either side removes only the
            // link rows, never the other side.
            migrationBuilder.CreateTable(
                name: "DoneOkDevice",
                columns: table => new
                {
                    DoneOkDevicesId = table.Column<int>(type: "INTEGER", nullable: false),
                    DoneOkSectionsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The pair is the key, so one device is listed at most once per section.
                    // DoneOkDevicesId leads the key, and IX_DoneOkDevice_DoneOkSectionsId covers
                    // lookups from the section side.
                    table.PrimaryKey("PK_DoneOkDevice", x => new { x.DoneOkDevicesId, x.DoneOkSectionsId });
                    table.ForeignKey(
                        name: "FK_DoneOkDevice_Devices_DoneOkDevicesId",
                        column: x => x.DoneOkDevicesId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_DoneOkDevice_Sections_DoneOkSectionsId",
                        column: x => x.DoneOkSectionsId,
                        principalTable: "Sections",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same link shape as DoneOkDevice, but kept as a separate relation with its own table
            // and key.
            migrationBuilder.CreateTable(
                name: "DoorDevice",
                columns: table => new
                {
                    DoorDevicesId = table.Column<int>(type: "INTEGER", nullable: false),
                    DoorSectionsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DoorDevice", x => new { x.DoorDevicesId, x.DoorSectionsId });
                    table.ForeignKey(
                        name: "FK_DoorDevice_Devices_DoorDevicesId",
                        column: x => x.DoorDevicesId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_DoorDevice_Sections_DoorSectionsId",
                        column: x => x.DoorSectionsId,
                        principalTable: "Sections",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links sections to rays. The FireZonesId column points at Rays, not at a zones table.
            migrationBuilder.CreateTable(
                name: "FireZone",
                columns: table => new
                {
                    FireSectionsId = table.Column<int>(type: "INTEGER", nullable: false),
                    FireZonesId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // FireSectionsId leads this key, so the extra index is on FireZonesId. Lookups
                    // from a ray then do not scan the table.
                    table.PrimaryKey("PK_FireZone", x => new { x.FireSectionsId, x.FireZonesId });
                    table.ForeignKey(
                        name: "FK_FireZone_Rays_FireZonesId",
                        column: x => x.FireZonesId,
                        principalTable: "Rays",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_FireZone_Sections_FireSectionsId",
                        column: x => x.FireSectionsId,
                        principalTable: "Sections",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Uses its own Id rather than a composite key. No unique constraint in this schema
            // covers the LogicalElementId and TacticId pair, so the same element can appear more
            // than once in a tactic.
            migrationBuilder.CreateTable(
                name: "TacticElements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    LogicalElementId = table.Column<int>(type: "INTEGER", nullable: true),
                    TacticId = table.Column<int>(type: "INTEGER", nullable: true),
                    Type = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Either reference may be NULL. A tactic element is still removed when the
                    // logical element or the tactic it names is deleted.
                    table.PrimaryKey("PK_TacticElements", x => x.Id);
                    table.ForeignKey(
                        name: "FK_TacticElements_LogicalElements_LogicalElementId",
                        column: x => x.LogicalElementId,
                        principalTable: "LogicalElements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_TacticElements_Tactics_TacticId",
                        column: x => x.TacticId,
                        principalTable: "Tactics",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }

        /// <summary>
        /// Part of Up: the indexes of the initial schema, created once every table exists.
        /// </summary>
        private static void CreateIndexes(MigrationBuilder migrationBuilder)
        {
            // These first two indexes are on link tables that CreateMainTables does not create.
            // CreateIndexes therefore fails unless those tables already exist when it runs.
            migrationBuilder.CreateIndex(
                name: "IX_AccessKeysDevicesToLogicalElement_DeviceLogicalElementsId",
                table: "AccessKeysDevicesToLogicalElement",
                column: "DeviceLogicalElementsId");

            migrationBuilder.CreateIndex(
                name: "IX_AccessKeysZonesToLogicalElement_ZoneLogicalElementsId",
                table: "AccessKeysZonesToLogicalElement",
                column: "ZoneLogicalElementsId");

            // Indexes the second column of the composite key, because the key's own order
            // (AccessKeysId first) cannot serve searches by KeysId.
            migrationBuilder.CreateIndex(
                name: "IX_AccessKeyUseKeys_KeysId",
                table: "AccessKeyUseKeys",
                column: "KeysId");

            migrationBuilder.CreateIndex(
                name: "IX_AdditionalGroups_ParentAdditionalGroupsId",
                table: "AdditionalGroups",
                column: "ParentAdditionalGroupsId");

            // SQLite does not index foreign-key columns by itself. Without these five indexes,
            // every SetNull or cascade from Descriptions, DeviceTypes, GeneralSettings or a parent
            // device would scan all of Devices.
            migrationBuilder.CreateIndex(
                name: "IX_Devices_DescriptionId",
                table: "Devices",
                column: "DescriptionId");

            migrationBuilder.CreateIndex(
                name: "IX_Devices_DeviceTypeId",
                table: "Devices",
                column: "DeviceTypeId");

            // Supports the ParentId cascade. Removing one device finds its direct children through
            // this index, and the cascade repeats the lookup for each child.
            migrationBuilder.CreateIndex(
                name: "IX_Devices_ParentId",
                table: "Devices",
                column: "ParentId");

            migrationBuilder.CreateIndex(
                name: "IX_Devices_ParentPanelId",
                table: "Devices",
                column: "ParentPanelId");

            migrationBuilder.CreateIndex(
                name: "IX_Devices_SettingId",
                table: "Devices",
                column: "SettingId");

            migrationBuilder.CreateIndex(
                name: "IX_DoneOkDevice_DoneOkSectionsId",
                table: "DoneOkDevice",
                column: "DoneOkSectionsId");

            migrationBuilder.CreateIndex(
                name: "IX_DoorDevice_DoorSectionsId",
                table: "DoorDevice",
                column: "DoorSectionsId");

            // Unique: this index is what makes Entries one-to-one with Devices. If device 5
            // already has an entry, inserting a second one with DeviceId 5 fails with a constraint
            // error.
            migrationBuilder.CreateIndex(
                name: "IX_Entries_DeviceId",
                table: "Entries",
                column: "DeviceId",
                unique: true);

            // Unique for the same reason: a device has at most one Exits row.
            migrationBuilder.CreateIndex(
                name: "IX_Exits_DeviceId",
                table: "Exits",
                column: "DeviceId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_ExitsDevices_ExitsRaysId",
                table: "ExitsDevices",
                column: "ExitsRaysId");

            // Covers FireZone's non-leading key column, so a ray can find its sections.
            migrationBuilder.CreateIndex(
                name: "IX_FireZone_FireZonesId",
                table: "FireZone",
                column: "FireZonesId");

            // Serves the panel cascade into Groups. The two indexes that follow do the same for
            // Rays and Tactics.
            migrationBuilder.CreateIndex(
                name: "IX_Groups_ParentPanelId",
                table: "Groups",
                column: "ParentPanelId");

            // Unique: a device has at most one keyboard row.
            migrationBuilder.CreateIndex(
                name: "IX_Keyboards_DeviceId",
                table: "Keyboards",
                column: "DeviceId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_KeyDevicesToLogicalElement_KeysDevicesId",
                table: "KeyDevicesToLogicalElement",
                column: "KeysDevicesId");

            // Keys, Leds and PublicLeds each get a KeyboardId index, so the keyboard cascade
            // reaches them without full scans.
            migrationBuilder.CreateIndex(
                name: "IX_Keys_KeyboardId",
                table: "Keys",
                column: "KeyboardId");

            migrationBuilder.CreateIndex(
                name: "IX_LeakageDevice_LeakageSectionsId",
                table: "LeakageDevice",
                column: "LeakageSectionsId");

            migrationBuilder.CreateIndex(
                name: "IX_LedDevicesToLogicalElement_LedsDevicesId",
                table: "LedDevicesToLogicalElement",
                column: "LedsDevicesId");

            migrationBuilder.CreateIndex(
                name: "IX_Leds_KeyboardId",
                table: "Leds",
                column: "KeyboardId");

            migrationBuilder.CreateIndex(
                name: "IX_LedZonesToLogicalElement_ZoneLogicalElementsId",
                table: "LedZonesToLogicalElement",
                column: "ZoneLogicalElementsId");

            migrationBuilder.CreateIndex(
                name: "IX_LogicalElementPublicLed_PublicLedsId",
                table: "LogicalElementPublicLed",
                column: "PublicLedsId");

            // One index for each of the four LogicalElements references. A delete in Devices,
            // Groups, LogicalElements or Rays can then find the dependent elements without a scan.
            migrationBuilder.CreateIndex(
                name: "IX_LogicalElements_DeviceId",
                table: "LogicalElements",
                column: "DeviceId");

            migrationBuilder.CreateIndex(
                name: "IX_LogicalElements_GroupId",
                table: "LogicalElements",
                column: "GroupId");

            migrationBuilder.CreateIndex(
                name: "IX_LogicalElements_ParentId",
                table: "LogicalElements",
                column: "ParentId");

            migrationBuilder.CreateIndex(
                name: "IX_LogicalElements_RayId",
                table: "LogicalElements",
                column: "RayId");

            // Unique: a device has at most one panel row.
            migrationBuilder.CreateIndex(
                name: "IX_Panels_DeviceId",
                table: "Panels",
                column: "DeviceId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_PublicLeds_KeyboardId",
                table: "PublicLeds",
                column: "KeyboardId");

            migrationBuilder.CreateIndex(
                name: "IX_Rays_ParentPanelId",
                table: "Rays",
                column: "ParentPanelId");

            migrationBuilder.CreateIndex(
                name: "IX_ReservGroups_ReservGroupsId",
                table: "ReservGroups",
                column: "ReservGroupsId");

            migrationBuilder.CreateIndex(
                name: "IX_Sections_KeyboardId",
                table: "Sections",
                column: "KeyboardId");

            // Lets the SetNull from Groups find the affected sections when a group is deleted.
            migrationBuilder.CreateIndex(
                name: "IX_Sections_ZoneId",
                table: "Sections",
                column: "ZoneId");

            migrationBuilder.CreateIndex(
                name: "IX_ShowMsg_ShowMsgPanelsId",
                table: "ShowMsg",
                column: "ShowMsgPanelsId");

            // TacticElements gets two separate non-unique indexes, one per reference, so neither
            // indexes the pair and neither makes it unique.
            migrationBuilder.CreateIndex(
                name: "IX_TacticElements_LogicalElementId",
                table: "TacticElements",
                column: "LogicalElementId");

            migrationBuilder.CreateIndex(
                name: "IX_TacticElements_TacticId",
                table: "TacticElements",
                column: "TacticId");

            migrationBuilder.CreateIndex(
                name: "IX_Tactics_ParentPanelId",
                table: "Tactics",
                column: "ParentPanelId");

            // The last index targets another table that only exists if it was created before
            // CreateIndexes runs.
            migrationBuilder.CreateIndex(
                name: "IX_ZonesToLogicalElement_ZoneLogicalElementsId",
                table: "ZonesToLogicalElement",
                column: "ZoneLogicalElementsId");
        }
    }
}
