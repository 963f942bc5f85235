/*
 * Adds a join table that links access keys to panels many-to-many, and removes it on rollback. Up
 * creates the table with a composite key and two cascading foreign keys, then indexes the panel
 * column; Down drops the table.
 */
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(VestaDb))]
    [Migration("20230329080251_AddAccessKeysPanels")]
    public partial class AddAccessKeysPanels : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Each row pairs one access key with one panel, and both columns are required.
            migrationBuilder.CreateTable(
                name: "AccessKeysPanels",
                columns: table => new
                {
                    AccessKeysId = table.Column<int>(type: "INTEGER", nullable: false),
                    PanelsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key stops the same pair from being stored twice, and because
                    // it leads with AccessKeysId it also serves lookups by access key.
                    table.PrimaryKey("PK_AccessKeysPanels", x => new { x.AccessKeysId, x.PanelsId });
                    // Deleting an access key deletes its link rows.
                    table.ForeignKey(
                        name: "FK_AccessKeysPanels_AccessKeys_AccessKeysId",
                        column: x => x.AccessKeysId,
                        principalTable: "AccessKeys",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a panel also removes its link rows.
                    table.ForeignKey(
                        name: "FK_AccessKeysPanels_Panels_PanelsId",
                        column: x => x.PanelsId,
                        principalTable: "Panels",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // PanelsId is not the leading key column, so this separate index serves lookups by
            // panel.
            migrationBuilder.CreateIndex(
                name: "IX_AccessKeysPanels_PanelsId",
                table: "AccessKeysPanels",
                column: "PanelsId");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the table removes every stored link between access keys and panels.
            migrationBuilder.DropTable(
                name: "AccessKeysPanels");
        }
    }
}
