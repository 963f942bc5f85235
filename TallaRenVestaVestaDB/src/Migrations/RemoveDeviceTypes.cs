/*
 * Up turns each device's link to a DeviceTypes row into a plain integer Type column on Devices,
 * then drops the link, its index, its column and the DeviceTypes table. Down rebuilds the table,
 * the nullable column, the index and the foreign key, but copies no data back.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class RemoveDeviceTypes : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "Type",
                table: "Devices",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Runs before the table is dropped because it reads EDeviceType from it; e.g.
            // DeviceTypeId 5 whose row has EDeviceType 3 gives Type 3, while a null or unmatched
            // DeviceTypeId keeps the default 0 through COALESCE.
            migrationBuilder.Sql("UPDATE Devices SET Type = COALESCE((SELECT EDeviceType FROM DeviceTypes WHERE Id = DeviceTypeId), Type)");

            // Clears every reference so no device still points at a DeviceTypes row when the key
            // and table are removed.
            migrationBuilder.Sql("UPDATE Devices SET DeviceTypeId = NULL");

            migrationBuilder.DropForeignKey(
                name: "FK_Devices_DeviceTypes_DeviceTypeId",
                table: "Devices");

            migrationBuilder.DropTable(
                name: "DeviceTypes");

            // The index is removed before the column it is built on.
            migrationBuilder.DropIndex(
                name: "IX_Devices_DeviceTypeId",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "DeviceTypeId",
                table: "Devices");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Type is dropped first, so its values are gone and every device ends with a null
            // DeviceTypeId and an empty DeviceTypes table.
            migrationBuilder.DropColumn(
                name: "Type",
                table: "Devices");

            migrationBuilder.AddColumn<int>(
                name: "DeviceTypeId",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.CreateTable(
                name: "DeviceTypes",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Address = table.Column<int>(type: "INTEGER", nullable: false),
                    Diagnostics = table.Column<bool>(type: "INTEGER", nullable: false),
                    EDeviceType = table.Column<int>(type: "INTEGER", nullable: false),
                    FirmwareVersion = table.Column<int>(type: "INTEGER", nullable: false),
                    Number = table.Column<int>(type: "INTEGER", nullable: false),
                    Power = table.Column<int>(type: "INTEGER", nullable: false),
                    Time = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_DeviceTypes", x => x.Id);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Devices_DeviceTypeId",
                table: "Devices",
                column: "DeviceTypeId");

            // No delete rule is given here, unlike the cascade or set-null rules in the model
            // snapshot.
            migrationBuilder.AddForeignKey(
                name: "FK_Devices_DeviceTypes_DeviceTypeId",
                table: "Devices",
                column: "DeviceTypeId",
                principalTable: "DeviceTypes",
                principalColumn: "Id");
        }
    }
}
