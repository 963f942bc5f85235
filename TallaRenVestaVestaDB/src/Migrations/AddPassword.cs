/*
 * EF Core migration that retypes the Password2 and Password3 columns of the Panels table from
 * required INTEGER to nullable TEXT, with Down restoring the earlier shape.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    public partial class AddPassword : Migration
    {
        /// <summary>
        /// Applied when migrating forward; afterwards both columns accept null and string values.
        /// </summary>
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.AlterColumn<string>(
                name: "Password3",
                table: "Panels",
                type: "TEXT",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");

            migrationBuilder.AlterColumn<string>(
                name: "Password2",
                table: "Panels",
                type: "TEXT",
                nullable: true,
                oldClrType: typeof(int),
                oldType: "INTEGER");
        }

        /// <summary>
        /// Reverses Up for both columns, making them non-nullable INTEGER again.
        /// </summary>
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Because the column becomes required, defaultValue 0 gives it a value to use where
            // none is supplied.
            migrationBuilder.AlterColumn<int>(
                name: "Password3",
                table: "Panels",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldNullable: true);

            migrationBuilder.AlterColumn<int>(
                name: "Password2",
                table: "Panels",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0,
                oldClrType: typeof(string),
                oldType: "TEXT",
                oldNullable: true);
        }
    }
}
