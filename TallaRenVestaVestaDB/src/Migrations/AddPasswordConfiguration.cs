/*
 * Adds the nullable TEXT column PasswordConfig to the GeneralSettings table when applied, and
 * drops it when rolled back.
 */
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;
#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    [DbContext(typeof(VestaDb))]
    [Migration("20231013124244_AddPasswordConfiguration")]
    public partial class AddPasswordConfiguration : Migration
    {
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Nullable, so existing GeneralSettings rows need no default and read null here.
            migrationBuilder.AddColumn<string>(
                name: "PasswordConfig",
                table: "GeneralSettings",
                type: "TEXT",
                nullable: true);
        }

        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Rolling back discards every stored PasswordConfig value.
            migrationBuilder.DropColumn(
                name: "PasswordConfig",
                table: "GeneralSettings");
        }
    }
}
