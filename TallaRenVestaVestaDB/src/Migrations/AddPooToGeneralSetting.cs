/*
 * Adds a nullable TEXT column TextSettingPoo to GeneralSettings and fills every existing row with
 * one fixed string; Down drops that column again, discarding its values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddPooToGeneralSetting : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AddColumn<string>(
                name: "TextSettingPoo",
                table: "GeneralSettings",
                type: "TEXT",
                nullable: true);
            
            // Must follow AddColumn because it writes the new column; with no WHERE clause, every
            // row present at migration time gets the same value, and rows inserted later are not
            // covered by this statement.
            migrationBuilder.Sql("Update GeneralSettings Set TextSettingPoo = '0;1;2;3;4;5;6'",
            suppressTransaction: false);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "TextSettingPoo",
                table: "GeneralSettings");
        }
    }
}
