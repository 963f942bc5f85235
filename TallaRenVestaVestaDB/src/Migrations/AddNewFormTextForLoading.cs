/*
 * Adds three nullable TEXT columns to GeneralSettings and fills every existing row with the same
 * semicolon-separated value; Down drops those columns again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddNewFormTextForLoading : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing rows stay valid until the updates below fill them.
            migrationBuilder.AddColumn<string>(
                name: "TextSettingIC",
                table: "GeneralSettings",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TextSettingSiren",
                table: "GeneralSettings",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "TextSettingStartModule",
                table: "GeneralSettings",
                type: "TEXT",
                nullable: true);

            // These updates must run after the AddColumn calls, since the columns do not exist
            // before them. With no WHERE clause, each existing row gets '0;1;2;3;4;5;6'. Rows
            // inserted later get no value from this migration.
            migrationBuilder.Sql("Update GeneralSettings Set TextSettingIC = '0;1;2;3;4;5;6'");
            migrationBuilder.Sql("Update GeneralSettings Set TextSettingSiren = '0;1;2;3;4;5;6'");
            migrationBuilder.Sql("Update GeneralSettings Set TextSettingStartModule = '0;1;2;3;4;5;6'");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards whatever text they hold, including the backfilled
            // values.
            migrationBuilder.DropColumn(
                name: "TextSettingIC",
                table: "GeneralSettings");

            migrationBuilder.DropColumn(
                name: "TextSettingSiren",
                table: "GeneralSettings");

            migrationBuilder.DropColumn(
                name: "TextSettingStartModule",
                table: "GeneralSettings");
        }
    }
}
