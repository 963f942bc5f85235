/*
 * Adds a non-nullable LeakageSound flag to Sections and creates an AccessKeysKeyboards join table
 * linking access keys to keyboards; Down removes both again.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    public partial class AddAccessKeysKeyboards : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Existing Sections rows get false here, since a non-nullable column added to a table
            // that already has rows needs a default value.
            migrationBuilder.AddColumn<bool>(
                name: "LeakageSound",
                table: "Sections",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.CreateTable(
                name: "AccessKeysKeyboards",
                columns: table => new
                {
                    AccessKeysId = table.Column<int>(type: "INTEGER", nullable: false),
                    KeyboardsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key lets each access key and keyboard pair appear at most
                    // once.
                    table.PrimaryKey("PK_AccessKeysKeyboards", x => new { x.AccessKeysId, x.KeyboardsId });
                    // With cascade, deleting an access key or a keyboard deletes only its link
                    // rows, not the entity on the other side.
                    table.ForeignKey(
                        name: "FK_AccessKeysKeyboards_AccessKeys_AccessKeysId",
                        column: x => x.AccessKeysId,
                        principalTable: "AccessKeys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_AccessKeysKeyboards_Keyboards_KeyboardsId",
                        column: x => x.KeyboardsId,
                        principalTable: "Keyboards",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The composite key's leading column already covers lookups by AccessKeysId, so only
            // KeyboardsId gets its own index.
            migrationBuilder.CreateIndex(
                name: "IX_AccessKeysKeyboards_KeyboardsId",
                table: "AccessKeysKeyboards",
                column: "KeyboardsId");
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down drops the join table first and then the column, reversing Up; any data stored
            // in them is lost.
            migrationBuilder.DropTable(
                name: "AccessKeysKeyboards");

            migrationBuilder.DropColumn(
                name: "LeakageSound",
                table: "Sections");
        }
    }
}
