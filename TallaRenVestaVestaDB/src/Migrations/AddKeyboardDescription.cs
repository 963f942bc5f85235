/*
 * Up adds a nullable TEXT column named Description to the Leds and Keys tables, and Down drops
 * both columns again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddKeyboardDescription : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing Leds rows get null and need no default value.
            migrationBuilder.AddColumn<string>(
                name: "Description",
                table: "Leds",
                type: "TEXT",
                nullable: true);

            // Same nullable shape for Keys, matching the Description property in the target model.
            migrationBuilder.AddColumn<string>(
                name: "Description",
                table: "Keys",
                type: "TEXT",
                nullable: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the column discards any descriptions already stored on Leds.
            migrationBuilder.DropColumn(
                name: "Description",
                table: "Leds");

            // Keys descriptions are lost the same way when rolling back.
            migrationBuilder.DropColumn(
                name: "Description",
                table: "Keys");
        }
    }
}
