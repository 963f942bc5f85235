/*
 * Adds two required boolean columns and one optional text column to the Modbuses table, and Down
 * removes them again so the schema matches the model before this step.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional
#pragma warning disable CA1861 // Prefer 'static readonly' fields over constant array arguments if the called method is called repeatedly and is not compile-time evaluable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    public partial class ModbusCheckConnectRs : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // A non-null column added to a table that may already hold rows needs a value for
            // them, so each existing Modbus row gets false here and for CheckConnectRs2.
            migrationBuilder.AddColumn<bool>(
                name: "CheckConnectRs1",
                table: "Modbuses",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            migrationBuilder.AddColumn<bool>(
                name: "CheckConnectRs2",
                table: "Modbuses",
                type: "INTEGER",
                nullable: false,
                defaultValue: false);

            // Nullable, so existing rows simply get null and no default is needed.
            migrationBuilder.AddColumn<string>(
                name: "OldConfig",
                table: "Modbuses",
                type: "TEXT",
                nullable: true);
        }

        /// <summary>
        /// Dropping the columns discards any values stored in them.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropColumn(
                name: "CheckConnectRs1",
                table: "Modbuses");

            migrationBuilder.DropColumn(
                name: "CheckConnectRs2",
                table: "Modbuses");

            migrationBuilder.DropColumn(
                name: "OldConfig",
                table: "Modbuses");
        }
    }
}
