/*
 * An EF Core migration that adds two required integer columns, StartDelay2 and StartDelay3, to the
 * Groups table, and drops them again when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddDelayStartGroup : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The default of 0 lets rows already in Groups get a value for this non-nullable
            // column. Without it, the column could not be added to a table that holds data.
            migrationBuilder.AddColumn<int>(
                name: "StartDelay2",
                table: "Groups",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "StartDelay3",
                table: "Groups",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back removes both columns and loses any delays stored in them.
            migrationBuilder.DropColumn(
                name: "StartDelay2",
                table: "Groups");

            migrationBuilder.DropColumn(
                name: "StartDelay3",
                table: "Groups");
        }
    }
}
