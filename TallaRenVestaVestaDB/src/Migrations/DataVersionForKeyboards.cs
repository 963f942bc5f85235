/*
 * Adds a required DataVersion date column to the Keyboards table on upgrade and drops it on
 * downgrade.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Infrastructure;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class DataVersionForKeyboards : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is NOT NULL, so rows already in Keyboards get DateTime's minimum value,
            // year 1 January 1, as their default.
            migrationBuilder.AddColumn<DateTime>(
                name: "DataVersion",
                table: "Keyboards",
                type: "TEXT",
                nullable: false,
                defaultValue: new DateTime(1, 1, 1, 0, 0, 0, 0, DateTimeKind.Unspecified));
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping discards stored DataVersion values, and reapplying Up resets every row to
            // that default.
            migrationBuilder.DropColumn(
                name: "DataVersion",
                table: "Keyboards");
        }
    }
}
