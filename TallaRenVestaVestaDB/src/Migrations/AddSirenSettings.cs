/*
 * Adds three required integer columns, LightMode, Radiate and Tonality, to the Exits table in Up,
 * and Down drops the same three columns to undo it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddSirenSettings : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each new column is non-nullable, so rows already in Exits need a value; the default
            // of 0 fills them, and the same holds for Radiate and Tonality below.
            migrationBuilder.AddColumn<int>(
                name: "LightMode",
                table: "Exits",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "Radiate",
                table: "Exits",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "Tonality",
                table: "Exits",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards whatever values were stored in them, so a later Up
            // starts them again at 0.
            migrationBuilder.DropColumn(
                name: "LightMode",
                table: "Exits");

            migrationBuilder.DropColumn(
                name: "Radiate",
                table: "Exits");

            migrationBuilder.DropColumn(
                name: "Tonality",
                table: "Exits");
        }
    }
}
