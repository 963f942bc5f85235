/*
 * Removes the EntryCategory and ExitCategory integer columns from the GeneralSettings table when
 * applied, and adds both back when rolled back.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class EntryExitTabsParameters : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Dropping discards whatever values these columns held, and rolling back cannot bring
            // them back.
            migrationBuilder.DropColumn(
                name: "EntryCategory",
                table: "GeneralSettings");

            migrationBuilder.DropColumn(
                name: "ExitCategory",
                table: "GeneralSettings");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The re-added columns are non-nullable, so every existing row gets the default 0
            // rather than its earlier value.
            migrationBuilder.AddColumn<int>(
                name: "EntryCategory",
                table: "GeneralSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "ExitCategory",
                table: "GeneralSettings",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }
    }
}
