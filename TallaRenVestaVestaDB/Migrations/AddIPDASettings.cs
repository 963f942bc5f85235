using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <summary>
    /// VestaDb maps IPDADevice (discriminator value in OnModelCreating), so every query on Devices
    /// reads its two settings; no earlier migration adds them. Both are nullable, as for every
    /// column that only one device class fills.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20260528090000_AddIPDASettings")]
    public class AddIPDASettings : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<int>(
                name: "FlowRate",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<double>(
                name: "FlowSensitivity",
                table: "Devices",
                type: "REAL",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "FlowRate",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "FlowSensitivity",
                table: "Devices");
        }
    }
}
