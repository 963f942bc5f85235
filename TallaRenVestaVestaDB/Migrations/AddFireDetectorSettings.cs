/*
 * Moves the schema one step forward. Up removes Devices.Name and gives every Entries row four fire
 * detector settings. Down removes those four columns and puts Devices.Name back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <summary>
    /// The step between AddDetectorTermSettings and AddSirenSettings: the target models from
    /// AddSirenSettings on hold the fire detector settings of Entries and no longer hold
    /// Devices.Name.
    /// </summary>
    [DbContext(typeof(VestaDb))]
    [Migration("20220720090000_AddFireDetectorSettings")]
    public partial class AddFireDetectorSettings : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Up deletes Devices.Name together with the values it holds. Down re-creates the
            // column but cannot bring those values back.
            migrationBuilder.DropColumn(
                name: "Name",
                table: "Devices");

            // The four new columns are non-null, so each one needs a default to fill the Entries
            // rows that already exist. The integer settings start at 0. IsHeating starts at false,
            // which is stored as 0 in an INTEGER column.
            migrationBuilder.AddColumn<int>(
                name: "FireDetectorType",
                table: "Entries",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<bool>(
                name: "IsHeating",
                table: "Entries",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<int>(
                name: "PerformanceMode",
                table: "Entries",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "ThresholdLevel",
                table: "Entries",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops exactly the four columns that Up adds, which leaves Entries as it was
            // before this step.
            migrationBuilder.DropColumn(
                name: "FireDetectorType",
                table: "Entries");

            migrationBuilder.DropColumn(
                name: "IsHeating",
                table: "Entries");

            migrationBuilder.DropColumn(
                name: "PerformanceMode",
                table: "Entries");

            migrationBuilder.DropColumn(
                name: "ThresholdLevel",
                table: "Entries");

            // Name comes back as nullable TEXT, so every existing device gets NULL here rather
            // than its old name.
            migrationBuilder.AddColumn<string>(
                name: "Name",
                table: "Devices",
                type: "TEXT",
                nullable: true);
        }
    }
}
