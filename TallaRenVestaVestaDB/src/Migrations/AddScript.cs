/*
 * Adds a Scripts table to the SQLite schema, where each row can be tied to at most one panel row
 * in Devices. Up creates the table and then a unique index on PanelId, and Down removes it again.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddScript : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Id autoincrements in SQLite. Name, Code and PanelId may be null, while ElementGuid
            // is required and stored as TEXT.
            migrationBuilder.CreateTable(
                name: "Scripts",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    Name = table.Column<string>(type: "TEXT", nullable: true),
                    Code = table.Column<string>(type: "TEXT", nullable: true),
                    PanelId = table.Column<int>(type: "INTEGER", nullable: true),
                    ElementGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Scripts", x => x.Id);
                    // Deleting a Devices row also deletes its script through this cascade. A null
                    // PanelId leaves the script unattached.
                    table.ForeignKey(
                        name: "FK_Scripts_Devices_PanelId",
                        column: x => x.PanelId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The unique index lets each panel own at most one script, matching the one-to-one
            // Panel–Script mapping. SQLite still allows several rows with a null PanelId.
            migrationBuilder.CreateIndex(
                name: "IX_Scripts_PanelId",
                table: "Scripts",
                column: "PanelId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table also removes its index and foreign key, so no separate drop step
            // is needed.
            migrationBuilder.DropTable(
                name: "Scripts");
        }
    }
}
