/*
 * Entity Framework Core migration that adds a required unsigned-integer Format column to the
 * Panels and Keyboards tables; Down removes both columns again.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Предпочитать использование многомерных массивов сложным массивам

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddFormatXML : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Because the column is non-nullable, every existing Panels row is filled with 3.
            migrationBuilder.AddColumn<uint>(
                name: "Format",
                table: "Panels",
                type: "INTEGER",
                nullable: false,
                defaultValue: 3u);

            // Keyboards rows get a different default of 2, not the Panels value.
            migrationBuilder.AddColumn<uint>(
                name: "Format",
                table: "Keyboards",
                type: "INTEGER",
                nullable: false,
                defaultValue: 2u);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Dropping the columns discards any Format values stored since Up ran.
            migrationBuilder.DropColumn(
                name: "Format",
                table: "Panels");

            migrationBuilder.DropColumn(
                name: "Format",
                table: "Keyboards");
        }
    }
}
