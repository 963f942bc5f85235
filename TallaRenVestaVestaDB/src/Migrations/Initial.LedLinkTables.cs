/*
 * Builds the link tables of the initial schema, each joining LogicalElements to one other table.
 * Every link table has exactly two non-null integer columns, and those two columns together form
 * its primary key. Each column is a foreign key to the Id of one principal table and uses cascade
 * delete. Deleting either side of a link therefore removes the link row, and the same pair of ids
 * can be stored only once per table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    public partial class Initial : Migration
    {
        /// <summary>
        /// Part of Up: creates only the many-to-many link tables; the principal tables LogicalElements,
        /// PublicLeds, Leds and Keys must already exist when this runs, or the foreign keys cannot
        /// be created.
        /// </summary>
        private static void CreateLedLinkTables(MigrationBuilder migrationBuilder)
        {
			// Links logical elements to public LEDs; DevicesId holds a LogicalElements id, not a
			// device table's id.
			migrationBuilder.CreateTable(
				name: "LogicalElementPublicLed",
				columns: table => new
				{
					DevicesId = table.Column<int>(type: "INTEGER", nullable: false),
					PublicLedsId = table.Column<int>(type: "INTEGER", nullable: false)
				},
				constraints: table =>
				{
					// The composite key rejects a second row with the same pair, for example
					// inserting (3, 7) twice fails.
					table.PrimaryKey("PK_LogicalElementPublicLed", x => new { x.DevicesId, x.PublicLedsId });
					// With cascade, deleting LogicalElements row 3 removes every link row whose
					// DevicesId is 3, so no link points at a missing element.
					table.ForeignKey(
						name: "FK_LogicalElementPublicLed_LogicalElements_DevicesId",
						column: x => x.DevicesId,
						principalTable: "LogicalElements",
						principalColumn: "Id",
						onDelete: ReferentialAction.Cascade);
					table.ForeignKey(
						name: "FK_LogicalElementPublicLed_PublicLeds_PublicLedsId",
						column: x => x.PublicLedsId,
						principalTable: "PublicLeds",
						principalColumn: "Id",
						onDelete: ReferentialAction.Cascade);
				});

			// Relates Leds rows to logical elements, separately from LedZonesToLogicalElement,
			// which links the same two tables, so one pair may appear in both.
			migrationBuilder.CreateTable(
				name: "LedDevicesToLogicalElement",
				columns: table => new
				{
					DeviceLogicalElementsId = table.Column<int>(type: "INTEGER", nullable: false),
					LedsDevicesId = table.Column<int>(type: "INTEGER", nullable: false)
				},
				constraints: table =>
				{
					// The key lists the logical element column first, unlike the other three
					// tables, which put the non-LogicalElements column first.
					table.PrimaryKey("PK_LedDevicesToLogicalElement", x => new { x.DeviceLogicalElementsId, x.LedsDevicesId });
					table.ForeignKey(
						name: "FK_LedDevicesToLogicalElement_Leds_LedsDevicesId",
						column: x => x.LedsDevicesId,
						principalTable: "Leds",
						principalColumn: "Id",
						onDelete: ReferentialAction.Cascade);
					table.ForeignKey(
						name: "FK_LedDevicesToLogicalElement_LogicalElements_DeviceLogicalElementsId",
						column: x => x.DeviceLogicalElementsId,
						principalTable: "LogicalElements",
						principalColumn: "Id",
						onDelete: ReferentialAction.Cascade);
				});

			// Joins Leds to LogicalElements a second time, held apart from the device links by its
			// own table.
			migrationBuilder.CreateTable(
				name: "LedZonesToLogicalElement",
				columns: table => new
				{
					LedsZonesId = table.Column<int>(type: "INTEGER", nullable: false),
					ZoneLogicalElementsId = table.Column<int>(type: "INTEGER", nullable: false)
				},
				constraints: table =>
				{
					table.PrimaryKey("PK_LedZonesToLogicalElement", x => new { x.LedsZonesId, x.ZoneLogicalElementsId });
					table.ForeignKey(
						name: "FK_LedZonesToLogicalElement_Leds_LedsZonesId",
						column: x => x.LedsZonesId,
						principalTable: "Leds",
						principalColumn: "Id",
						onDelete: ReferentialAction.Cascade);
					table.ForeignKey(
						name: "FK_LedZonesToLogicalElement_LogicalElements_ZoneLogicalElementsId",
						column: x => x.ZoneLogicalElementsId,
						principalTable: "LogicalElements",
						principalColumn: "Id",
						onDelete: ReferentialAction.Cascade);
				});

			// Although the table is named for zones, KeysZonesId references the Keys table.
			migrationBuilder.CreateTable(
				name: "ZonesToLogicalElement",
				columns: table => new
				{
					KeysZonesId = table.Column<int>(type: "INTEGER", nullable: false),
					ZoneLogicalElementsId = table.Column<int>(type: "INTEGER", nullable: false)
				},
				constraints: table =>
				{
					table.PrimaryKey("PK_ZonesToLogicalElement", x => new { x.KeysZonesId, x.ZoneLogicalElementsId });
					table.ForeignKey(
						name: "FK_ZonesToLogicalElement_Keys_KeysZonesId",
						column: x => x.KeysZonesId,
						principalTable: "Keys",
						principalColumn: "Id",
						onDelete: ReferentialAction.Cascade);
					// Deleting a LogicalElements row cascades into all four link tables, each of
					// which has a column pointing at LogicalElements.
					table.ForeignKey(
						name: "FK_ZonesToLogicalElement_LogicalElements_ZoneLogicalElementsId",
						column: x => x.ZoneLogicalElementsId,
						principalTable: "LogicalElements",
						principalColumn: "Id",
						onDelete: ReferentialAction.Cascade);
				});
		}


	}

}
