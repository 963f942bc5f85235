/*
 * Builds four many-to-many link tables, each holding only a pair of integer ids with a composite
 * primary key and two cascading foreign keys. LeakageDevice links Devices to Sections. Two tables
 * link AccessKeys to LogicalElements, one for the device side and one for the zone side.
 * KeyDevicesToLogicalElement links Keys to LogicalElements.
 */
#nullable disable

using TallaRen.Vesta.Vesta.DB.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    public partial class Initial : Migration
    {
        /// <summary>
        /// Part of Up: the link tables of leakage devices, access keys and keys.
        /// </summary>
        private static void CreateLeakageAndKeyLinkTables(MigrationBuilder migrationBuilder)
        {
            // Devices and Sections are created earlier in Up (CreateMainTables), so both tables
            // exist here, or the foreign keys cannot be added.
            migrationBuilder.CreateTable(
                name: "LeakageDevice",
                columns: table => new
                {
                    LeakageDevicesId = table.Column<int>(type: "INTEGER", nullable: false),
                    LeakageSectionsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key makes each device-section pair unique: inserting (3, 7)
                    // twice is rejected, while device 3 may still appear with sections 7 and 8.
                    table.PrimaryKey("PK_LeakageDevice", x => new { x.LeakageDevicesId, x.LeakageSectionsId });
                    // Cascade means deleting Devices row 3 removes every LeakageDevice row with
                    // LeakageDevicesId 3 but leaves the linked Sections rows in place.
                    table.ForeignKey(
                        name: "FK_LeakageDevice_Devices_LeakageDevicesId",
                        column: x => x.LeakageDevicesId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a section likewise drops only its link rows, so neither side of the
                    // link can point at a row that is gone.
                    table.ForeignKey(
                        name: "FK_LeakageDevice_Sections_LeakageSectionsId",
                        column: x => x.LeakageSectionsId,
                        principalTable: "Sections",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links an access key to logical elements on its device side. The zone side uses a
            // separate table with the same shape, so one (key, element) pair can be stored in both
            // tables without conflict.
            migrationBuilder.CreateTable(
                name: "AccessKeysDevicesToLogicalElement",
                columns: table => new
                {
                    AccessKeysDevicesId = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceLogicalElementsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The key leads with the access key id, so rows for one access key sit
                    // together in the primary key's index.
                    table.PrimaryKey("PK_AccessKeysDevicesToLogicalElement", x => new { x.AccessKeysDevicesId, x.DeviceLogicalElementsId });
                    table.ForeignKey(
                        name: "FK_AccessKeysDevicesToLogicalElement_AccessKeys_AccessKeysDevicesId",
                        column: x => x.AccessKeysDevicesId,
                        principalTable: "AccessKeys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a LogicalElements row removes its rows here and, through the
                    // foreign key in the next table, in the zone table as well.
                    table.ForeignKey(
                        name: "FK_AccessKeysDevicesToLogicalElement_LogicalElements_DeviceLogicalElementsId",
                        column: x => x.DeviceLogicalElementsId,
                        principalTable: "LogicalElements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same structure as the device-side table, but the column names differ, so the two
            // tables are never interchangeable in queries.
            migrationBuilder.CreateTable(
                name: "AccessKeysZonesToLogicalElement",
                columns: table => new
                {
                    AccessKeysZonesId = table.Column<int>(type: "INTEGER", nullable: false),
                    ZoneLogicalElementsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Each access key and zone element pair can be stored only once.
                    table.PrimaryKey("PK_AccessKeysZonesToLogicalElement", x => new { x.AccessKeysZonesId, x.ZoneLogicalElementsId });
                    table.ForeignKey(
                        name: "FK_AccessKeysZonesToLogicalElement_AccessKeys_AccessKeysZonesId",
                        column: x => x.AccessKeysZonesId,
                        principalTable: "AccessKeys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_AccessKeysZonesToLogicalElement_LogicalElements_ZoneLogicalElementsId",
                        column: x => x.ZoneLogicalElementsId,
                        principalTable: "LogicalElements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Unlike the other tables, the logical element column is declared first here and also
            // leads the primary key.
            migrationBuilder.CreateTable(
                name: "KeyDevicesToLogicalElement",
                columns: table => new
                {
                    DeviceLogicalElementsId = table.Column<int>(type: "INTEGER", nullable: false),
                    KeysDevicesId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Because DeviceLogicalElementsId leads the key, the key's index serves
                    // lookups by element. A search by KeysDevicesId alone cannot use it as a
                    // prefix.
                    table.PrimaryKey("PK_KeyDevicesToLogicalElement", x => new { x.DeviceLogicalElementsId, x.KeysDevicesId });
                    table.ForeignKey(
                        name: "FK_KeyDevicesToLogicalElement_Keys_KeysDevicesId",
                        column: x => x.KeysDevicesId,
                        principalTable: "Keys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting either the key or the logical element removes the pair, as in the
                    // other three tables.
                    table.ForeignKey(
                        name: "FK_KeyDevicesToLogicalElement_LogicalElements_DeviceLogicalElementsId",
                        column: x => x.DeviceLogicalElementsId,
                        principalTable: "LogicalElements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });
        }
    }
}
