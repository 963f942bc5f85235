/*
 * Adds a many-to-many link between logical elements and Modbus records as a join table, and
 * removes it on rollback. Up creates the table with a composite key and two cascading foreign
 * keys, then indexes the Modbus column; Down drops the table.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace TallaRen.Vesta.Vesta.DB.Migrations;

/// <inheritdoc />
public partial class AddLinkModbus : Migration
{
    /// <inheritdoc />
    protected override void Up(MigrationBuilder migrationBuilder)
    {
        migrationBuilder.CreateTable(
            name: "LinkModbuses",
            columns: table => new
            {
                LogicalElementsId = table.Column<int>(type: "INTEGER", nullable: false),
                ModbusesId = table.Column<int>(type: "INTEGER", nullable: false)
            },
            constraints: table =>
            {
                // The composite key rejects a duplicate pair and is led by LogicalElementsId, so
                // it already serves lookups by logical element.
                table.PrimaryKey("PK_LinkModbuses", x => new { x.LogicalElementsId, x.ModbusesId });
                // Deleting a logical element deletes its link rows.
                table.ForeignKey(
                    name: "FK_LinkModbuses_LogicalElements_LogicalElementsId",
                    column: x => x.LogicalElementsId,
                    principalTable: "LogicalElements",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
                // Deleting a Modbus record likewise deletes its link rows.
                table.ForeignKey(
                    name: "FK_LinkModbuses_Modbuses_ModbusesId",
                    column: x => x.ModbusesId,
                    principalTable: "Modbuses",
                    principalColumn: "Id",
                    onDelete: ReferentialAction.Cascade);
            });

        // Serves lookups by Modbus id, which the key's leading column cannot.
        migrationBuilder.CreateIndex(
            name: "IX_LinkModbuses_ModbusesId",
            table: "LinkModbuses",
            column: "ModbusesId");
    }

    /// <inheritdoc />
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // The table's index goes with it.
        migrationBuilder.DropTable(
            name: "LinkModbuses");
    }
}
