/*
 * A migration that replaces each script's nullable link to the Devices table with a link to a new
 * ScriptElements table, whose rows form a tree through ParentId. Up removes the old key, index and
 * column, adds the new column and index, creates ScriptElements with its keys, links Scripts to
 * it, and then seeds one root element per existing script with raw SQL. The order matters: the key
 * from Scripts can only be added once ScriptElements exists, and the seed runs last because it
 * needs the new table and the new column. Down drops ScriptElements with all its rows and leaves
 * every script without a panel.
 */
using System;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddScriptElements : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_Scripts_Devices_PanelId",
                table: "Scripts");

            migrationBuilder.DropIndex(
                name: "IX_Scripts_PanelId",
                table: "Scripts");

            // Dropping PanelId loses every script's existing panel link. No step copies it into
            // the new structure.
            migrationBuilder.DropColumn(
                name: "PanelId",
                table: "Scripts");

            // The column is nullable so existing rows can take it before the seed SQL fills it in.
            // A script that gets no matching element keeps NULL here.
            migrationBuilder.AddColumn<int>(
                name: "OperatorScriptElementId",
                table: "Scripts",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.CreateIndex(
                name: "IX_Scripts_OperatorScriptElementId",
                table: "Scripts",
                column: "OperatorScriptElementId");

            // Type is a text column capped at 34 characters. The seed stores
            // 'LogicOperatorScriptElement' (26 characters) in it. ElementGuid is not nullable, so
            // every insert must supply one, as the seed does.
            migrationBuilder.CreateTable(
                name: "ScriptElements",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ParentId = table.Column<int>(type: "INTEGER", nullable: true),
                    ElementId = table.Column<int>(type: "INTEGER", nullable: true),
                    Type = table.Column<string>(type: "TEXT", maxLength: 34, nullable: false),
                    ActionScriptId = table.Column<int>(type: "INTEGER", nullable: true),
                    OperatorScript = table.Column<int>(type: "INTEGER", nullable: true),
                    ConditionElement = table.Column<int>(type: "INTEGER", nullable: true),
                    DeviceScriptState = table.Column<int>(type: "INTEGER", nullable: true),
                    EConditionScript = table.Column<int>(type: "INTEGER", nullable: true),
                    PanelScriptState = table.Column<int>(type: "INTEGER", nullable: true),
                    ZoneScriptState = table.Column<int>(type: "INTEGER", nullable: true),
                    EActionScript = table.Column<int>(type: "INTEGER", nullable: true),
                    ElementGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_ScriptElements", x => x.Id);
                    // Deleting a LogicalElements row also deletes the script elements that point
                    // to it through ElementId.
                    table.ForeignKey(
                        name: "FK_ScriptElements_LogicalElements_ElementId",
                        column: x => x.ElementId,
                        principalTable: "LogicalElements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Because this key points back at the same table, deleting an element also
                    // deletes its children, and their children, down the whole tree.
                    table.ForeignKey(
                        name: "FK_ScriptElements_ScriptElements_ParentId",
                        column: x => x.ParentId,
                        principalTable: "ScriptElements",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                    // Deleting a script deletes the elements attached to it through
                    // ActionScriptId.
                    table.ForeignKey(
                        name: "FK_ScriptElements_Scripts_ActionScriptId",
                        column: x => x.ActionScriptId,
                        principalTable: "Scripts",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            // Each of the three foreign key columns gets its own index, which lookups and cascades
            // from the parent side use.
            migrationBuilder.CreateIndex(
                name: "IX_ScriptElements_ActionScriptId",
                table: "ScriptElements",
                column: "ActionScriptId");

            migrationBuilder.CreateIndex(
                name: "IX_ScriptElements_ElementId",
                table: "ScriptElements",
                column: "ElementId");

            migrationBuilder.CreateIndex(
                name: "IX_ScriptElements_ParentId",
                table: "ScriptElements",
                column: "ParentId");

            // This cascade runs in the opposite direction from the one above: deleting the
            // ScriptElements row that a script points to as its operator also deletes that script.
            migrationBuilder.AddForeignKey(
                name: "FK_Scripts_ScriptElements_OperatorScriptElementId",
                table: "Scripts",
                column: "OperatorScriptElementId",
                principalTable: "ScriptElements",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
            
            // Each script gets one new root operator element. The new rows' Ids are not known
            // after the insert, so a random GUID-shaped text in the provider's uppercase form, such
            // as XXXXXXXX-XXXX-4XXX-[89AB]XXX-XXXXXXXXXXXX, is made per script in tempTable. The
            // UPDATE then uses that text to find which element belongs to which script.
            // OperatorScript is set to 0 for every root, and the temporary table is dropped at the
            // end.
            migrationBuilder.Sql("CREATE TEMPORARY TABLE tempTable (id INTEGER, guid TEXT);\r\n insert into tempTable\r\n SELECT Id, upper(hex(randomblob(4))) || '-' || upper(hex(randomblob(2))) || '-4' || substr(upper(hex(randomblob(2))),2) || '-' || substr('89AB',abs(random()) % 4 + 1, 1) || substr(upper(hex(randomblob(2))),2) || '-' || upper(hex(randomblob(6))) FROM Scripts;\r\n\r\n insert into ScriptElements (Type, OperatorScript, ElementGuid) select 'LogicOperatorScriptElement', 0, guid from tempTable;\r\n update Scripts SET OperatorScriptElementId = (select ScriptElements.Id FROM ScriptElements join tempTable on tempTable.guid=ElementGuid where Scripts.Id = tempTable.id);\r\n\r\n DROP  TABLE tempTable");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // This key references ScriptElements, so it is removed before that table is dropped.
            migrationBuilder.DropForeignKey(
                name: "FK_Scripts_ScriptElements_OperatorScriptElementId",
                table: "Scripts");

            migrationBuilder.DropTable(
                name: "ScriptElements");

            // The existing column and index are renamed back rather than recreated. The column
            // still holds script element ids, so its values are cleared before the key is added.
            migrationBuilder.RenameColumn(
                name: "OperatorScriptElementId",
                table: "Scripts",
                newName: "PanelId");

            // After the rename, the index keeps covering the same column under its old name.
            migrationBuilder.RenameIndex(
                name: "IX_Scripts_OperatorScriptElementId",
                table: "Scripts",
                newName: "IX_Scripts_PanelId");

            // Without this step, a script whose root element had Id 5 would end up linked to
            // device 5, or the new key could fail to validate.
            migrationBuilder.Sql("UPDATE Scripts SET PanelId = NULL;");

            // The restored key cascades like the original one. After the clear above, no script
            // refers to a device.
            migrationBuilder.AddForeignKey(
                name: "FK_Scripts_Devices_PanelId",
                table: "Scripts",
                column: "PanelId",
                principalTable: "Devices",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
