/*
 * Adds an unsigned integer Version column to the Keyboards and Devices tables, and Down drops both
 * columns again to undo it.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddRootVersion : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is non-nullable, so the default of 0 fills it for Keyboards rows that
            // already exist.
            migrationBuilder.AddColumn<uint>(
                name: "Version",
                table: "Keyboards",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0u);

            // This one is nullable, so existing Devices rows get null instead of 0.
            migrationBuilder.AddColumn<uint>(
                name: "Version",
                table: "Devices",
                type: "INTEGER",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any stored version values.
            migrationBuilder.DropColumn(
                name: "Version",
                table: "Keyboards");

            migrationBuilder.DropColumn(
                name: "Version",
                table: "Devices");
        }
    }
}
