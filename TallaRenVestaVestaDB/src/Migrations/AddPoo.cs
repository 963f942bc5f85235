/*
 * Up extends the Devices table, which the model maps as one table for every device type, with
 * eight nullable columns for the PooDevice settings. It then creates a PooClient table whose PooId
 * references Devices.Id, plus an index on PooId. Down undoes these steps in reverse order,
 * dropping the new table before removing the columns.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddPoo : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each new column is nullable, even where the model property is a non-nullable bool or
            // int, because rows of other device types share this table and have no value here.
            // Existing rows get NULL. The int.MaxValue length mirrors HasMaxLength in the model,
            // and SQLite does not enforce a length on TEXT.
            migrationBuilder.AddColumn<string>(
                name: "Gate",
                table: "Devices",
                type: "TEXT",
                maxLength: 2147483647,
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "IpPoo",
                table: "Devices",
                type: "TEXT",
                maxLength: 2147483647,
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "IsDhcp",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Mask",
                table: "Devices",
                type: "TEXT",
                maxLength: 2147483647,
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "NetMode",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            // The PooDevice_ prefix is needed because Panel already maps its own CheckPower
            // property to the plain CheckPower column of this same table.
            migrationBuilder.AddColumn<bool>(
                name: "PooDevice_CheckPower",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "TimeoutMainLine",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "TimeoutReserveLine",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            // Each row holds one client endpoint tied to a device row through PooId. The
            // Sqlite:Autoincrement annotation keeps SQLite from reusing ids after rows are
            // deleted.
            migrationBuilder.CreateTable(
                name: "PooClient",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    IpClient = table.Column<string>(type: "TEXT", maxLength: 2147483647, nullable: true),
                    PortClient = table.Column<int>(type: "INTEGER", nullable: false),
                    TimeoutAnswer = table.Column<int>(type: "INTEGER", nullable: false),
                    TimeoutMessage = table.Column<int>(type: "INTEGER", nullable: false),
                    PooId = table.Column<int>(type: "INTEGER", nullable: true),
                    ElementGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_PooClient", x => x.Id);
                    // Deleting a device row also deletes its PooClient rows. A client whose PooId
                    // is null belongs to no device and is not checked by this constraint.
                    table.ForeignKey(
                        name: "FK_PooClient_Devices_PooId",
                        column: x => x.PooId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // This index matches HasIndex("PooId") in the model and serves lookups of the clients
            // that belong to one device.
            migrationBuilder.CreateIndex(
                name: "IX_PooClient_PooId",
                table: "PooClient",
                column: "PooId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The PooClient table references Devices, so it is removed first and the Devices
            // columns after it. Any data stored in the table or in the eight columns is lost.
            migrationBuilder.DropTable(
                name: "PooClient");

            migrationBuilder.DropColumn(
                name: "Gate",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "IpPoo",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "IsDhcp",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "Mask",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetMode",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "PooDevice_CheckPower",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "TimeoutMainLine",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "TimeoutReserveLine",
                table: "Devices");
        }
    }
}
