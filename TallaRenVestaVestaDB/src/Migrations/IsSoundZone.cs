/*
 * Renames a column of the Groups table in an Entity Framework Core migration, and Down undoes Up.
 */
#nullable disable

using Microsoft.EntityFrameworkCore.Migrations;

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class IsSoundZone : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Only the name changes and no type change is issued, so existing values keep their
            // stored form under the new name.
            migrationBuilder.RenameColumn(
                name: "GroupType",
                table: "Groups",
                newName: "IsSoundZone");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Restores the old name so that a rollback leaves the table as it was before Up ran.
            migrationBuilder.RenameColumn(
                name: "IsSoundZone",
                table: "Groups",
                newName: "GroupType");
        }
    }
}
