/*
 * Merges three Device columns into a single IPortAddr text column and undoes the merge on
 * rollback. Up adds the new column, fills it from the old ones with raw SQL, and only then drops
 * the old columns. It also removes the self-referencing DeviceCombo foreign key and its index.
 * Down re-adds the old columns and the key, then splits IPortAddr back into parts before dropping
 * it, so each step depends on the one before it.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class UnionDevice : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column is nullable so it can be added to existing rows before the UPDATE below
            // fills it.
            migrationBuilder.AddColumn<string>(
                name: "IPortAddr",
                table: "Device",
                type: "TEXT",
                maxLength: 39,
                nullable: true);

            migrationBuilder.Sql(
                @"UPDATE Device
                SET IPortAddr
                =
                    CASE
                        WHEN Port = 80 THEN concat(RoleName, ':', ipAddr)
                        ELSE concat(RoleName, ':', ipAddr, ':', Port)
                    END;"
                );

            // These drops must come after the UPDATE, since it reads these columns.
            migrationBuilder.DropColumn(
                name: "Port",
                table: "Device");

            migrationBuilder.DropColumn(
                name: "RoleName",
                table: "Device");

            migrationBuilder.DropColumn(
                name: "ipAddr",
                table: "Device");

            // isCloud is not carried into IPortAddr, so its values are not kept.
            migrationBuilder.DropColumn(
                name: "isCloud",
                table: "Device");

            // The foreign key is dropped before the index on the same column.
            migrationBuilder.DropForeignKey(
                name: "FK_DeviceCombo_DeviceCombo_ParComboId",
                table: "DeviceCombo");

            migrationBuilder.DropIndex(
                name: "IX_DeviceCombo_ParComboId",
                table: "DeviceCombo");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // The defaults only let the NOT NULL columns be added to existing rows. The UPDATE
            // below overwrites Port, RoleName and ipAddr, but isCloud stays false for every row.
            migrationBuilder.AddColumn<int>(
                name: "Port",
                table: "Device",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<string>(
                name: "RoleName",
                table: "Device",
                type: "TEXT",
                maxLength: 15,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<string>(
                name: "ipAddr",
                table: "Device",
                type: "TEXT",
                maxLength: 39,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<bool>(
                name: "isCloud",
                table: "Device",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // The index is created before the foreign key that uses its column.
            migrationBuilder.CreateIndex(
                name: "IX_DeviceCombo_ParComboId",
                table: "DeviceCombo",
                column: "ParComboId");

            migrationBuilder.AddForeignKey(
                name: "FK_DeviceCombo_DeviceCombo_ParComboId",
                table: "DeviceCombo",
                column: "ParComboId",
                principalTable: "DeviceCombo",
                principalColumn: "Id");

            migrationBuilder.Sql(
                @"UPDATE Device
                SET 
                    Port
                    =
                        CASE
                            WHEN SUBSTR(IPortAddr, INSTR(IPortAddr, ':') + 1) NOT LIKE '%:%' THEN 80
                            ELSE CAST(SUBSTR(SUBSTR(IPortAddr, INSTR(IPortAddr, ':') + 1), INSTR(SUBSTR(IPortAddr, INSTR(IPortAddr, ':') + 1), ':') + 1) AS INT)
                        END,
                    RoleName
                        =
                            CASE
                                WHEN IPortAddr LIKE '%:%' THEN substr(IPortAddr, 1, instr(IPortAddr, ':')-1)
                                ELSE ''
                            END,
                    ipAddr
                        =
                            CASE
                                WHEN SUBSTR(IPortAddr, INSTR(IPortAddr, ':') + 1) LIKE '%:%' THEN SUBSTR(SUBSTR(IPortAddr, INSTR(IPortAddr, ':') + 1), 1, INSTR(SUBSTR(IPortAddr, INSTR(IPortAddr, ':') + 1), ':') - 1)
                                ELSE SUBSTR(IPortAddr, INSTR(IPortAddr, ':') + 1)
                            END;"
                );

            // IPortAddr is dropped last because the UPDATE above reads it.
            migrationBuilder.DropColumn(
                name: "IPortAddr",
                table: "Device");
        }
    }
}
