/*
 * Switches the GroupId and RayId indexes on LogicalElements between unique and non-unique forms.
 * Up makes both unique, so each group and each ray maps to at most one logical element; Down
 * restores the non-unique form. Each index is dropped and then recreated under the same name,
 * which is how its uniqueness changes here.
 */
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class OneToOneZone : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_LogicalElements_GroupId",
                table: "LogicalElements");

            migrationBuilder.DropIndex(
                name: "IX_LogicalElements_RayId",
                table: "LogicalElements");

            // Creating this unique index fails if existing rows already repeat a GroupId value, so
            // such duplicates must be resolved before Up runs.
            migrationBuilder.CreateIndex(
                name: "IX_LogicalElements_GroupId",
                table: "LogicalElements",
                column: "GroupId",
                unique: true);

            // The same duplicate-value precondition applies to RayId.
            migrationBuilder.CreateIndex(
                name: "IX_LogicalElements_RayId",
                table: "LogicalElements",
                column: "RayId",
                unique: true);
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropIndex(
                name: "IX_LogicalElements_GroupId",
                table: "LogicalElements");

            migrationBuilder.DropIndex(
                name: "IX_LogicalElements_RayId",
                table: "LogicalElements");

            // Once this non-unique index is back, several logical elements may again reference one
            // group. The RayId index below restores the same freedom for rays.
            migrationBuilder.CreateIndex(
                name: "IX_LogicalElements_GroupId",
                table: "LogicalElements",
                column: "GroupId",
                unique: false);

            migrationBuilder.CreateIndex(
                name: "IX_LogicalElements_RayId",
                table: "LogicalElements",
                column: "RayId",
                unique: false);
        }
    }
}
