/*
 * Builds the database schema for the VestaDb context when this migration is applied. Up first
 * calls a helper in the same partial class, then creates four two-column link tables, and then
 * calls helpers for more link tables and for indexes. Each link table pairs integer ids from other
 * tables under a composite primary key, with a cascading foreign key on each column. The
 * statements run in the order written, so that order is the order the schema is built. Nullable
 * reference annotations are turned off for the file.
 */
#nullable disable
using TallaRen.Vesta.Vesta.DB.Context;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    [DbContext(typeof(VestaDb))]
    [Migration("20220324070133_Initial")]
    public partial class Initial : Migration
    {
        /// <summary>
        /// EF Core calls this when applying the migration; the statements below execute top to
        /// bottom, so the helper calls fix when their tables appear relative to the four created
        /// inline.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            CreateMainTables(migrationBuilder);

            // Self-referencing link on Groups: both columns point at Groups.Id, so each row
            // relates one group to another group.
            migrationBuilder.CreateTable(
                name: "AdditionalGroups",
                columns: table => new
                {
                    AdditionalGroupsId = table.Column<int>(type: "INTEGER", nullable: false),
                    ParentAdditionalGroupsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // The composite key admits each ordered pair once: (3, 5) and (5, 3) are
                    // distinct rows, and a second (3, 5) is rejected. Nothing here stops a group
                    // from being paired with itself, as in (4, 4).
                    table.PrimaryKey("PK_AdditionalGroups", x => new { x.AdditionalGroupsId, x.ParentAdditionalGroupsId });
                    // Because both foreign keys cascade, deleting group 3 removes every row in
                    // which 3 appears, in either column.
                    table.ForeignKey(
                        name: "FK_AdditionalGroups_Groups_AdditionalGroupsId",
                        column: x => x.AdditionalGroupsId,
                        principalTable: "Groups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_AdditionalGroups_Groups_ParentAdditionalGroupsId",
                        column: x => x.ParentAdditionalGroupsId,
                        principalTable: "Groups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Same shape as AdditionalGroups, with both columns again referencing Groups.Id and
            // cascading on delete.
            migrationBuilder.CreateTable(
                name: "ReservGroups",
                columns: table => new
                {
                    ParentReservGroupsId = table.Column<int>(type: "INTEGER", nullable: false),
                    ReservGroupsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Unlike AdditionalGroups, this key lists the parent column first, so lookups
                    // by parent id use the key's leading column.
                    table.PrimaryKey("PK_ReservGroups", x => new { x.ParentReservGroupsId, x.ReservGroupsId });
                    table.ForeignKey(
                        name: "FK_ReservGroups_Groups_ParentReservGroupsId",
                        column: x => x.ParentReservGroupsId,
                        principalTable: "Groups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ReservGroups_Groups_ReservGroupsId",
                        column: x => x.ReservGroupsId,
                        principalTable: "Groups",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links Devices to Panels; deleting a device or a panel removes all of its rows here.
            migrationBuilder.CreateTable(
                name: "ShowMsg",
                columns: table => new
                {
                    ShowMsgDevicesId = table.Column<int>(type: "INTEGER", nullable: false),
                    ShowMsgPanelsId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    // Each device and panel pair can be stored only once.
                    table.PrimaryKey("PK_ShowMsg", x => new { x.ShowMsgDevicesId, x.ShowMsgPanelsId });
                    table.ForeignKey(
                        name: "FK_ShowMsg_Devices_ShowMsgDevicesId",
                        column: x => x.ShowMsgDevicesId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ShowMsg_Panels_ShowMsgPanelsId",
                        column: x => x.ShowMsgPanelsId,
                        principalTable: "Panels",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Links Devices to Rays under the same composite-key and cascade rules as the tables
            // above.
            migrationBuilder.CreateTable(
                name: "ExitsDevices",
                columns: table => new
                {
                    ExitsDevicesId = table.Column<int>(type: "INTEGER", nullable: false),
                    ExitsRaysId = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ExitsDevices", x => new { x.ExitsDevicesId, x.ExitsRaysId });
                    table.ForeignKey(
                        name: "FK_ExitsDevices_Devices_ExitsDevicesId",
                        column: x => x.ExitsDevicesId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    table.ForeignKey(
                        name: "FK_ExitsDevices_Rays_ExitsRaysId",
                        column: x => x.ExitsRaysId,
                        principalTable: "Rays",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // The remaining link tables are built by helpers in this partial class after the four
            // tables above.
            CreateLeakageAndKeyLinkTables(migrationBuilder);
            CreateLedLinkTables(migrationBuilder);
            // Indexes are created last, after every table built in this method exists.
            CreateIndexes(migrationBuilder);
        }
    }
}
