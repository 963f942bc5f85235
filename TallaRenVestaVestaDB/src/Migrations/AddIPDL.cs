/*
 * Adds two non-nullable integer columns, Sensitivity and SlowComp, to the Devices table when the
 * migration is applied. Rolling it back drops both columns, so the schema returns to its prior
 * shape.
 */
#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddIPDL : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 fills this column in rows that already exist, because the column
            // cannot be null.
            migrationBuilder.AddColumn<int>(
                name: "Sensitivity",
                table: "Devices",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "SlowComp",
                table: "Devices",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards their stored values. Applying Up again would recreate
            // them with 0 in every row.
            migrationBuilder.DropColumn(
                name: "Sensitivity",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "SlowComp",
                table: "Devices");
        }
    }
}
