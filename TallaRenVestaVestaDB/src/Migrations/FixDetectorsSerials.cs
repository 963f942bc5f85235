/*
 * Migration that strips a leading zero from two-character serial numbers of devices whose Type is
 * 1, 2, 3 or 4; Down is empty, so rolling back leaves the rewritten serials as they are.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(VestaDb))]
    [Migration("20260527125359_FixDetectorsSerials")]
    public partial class FixDetectorsSerials : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column names come from nameof, and the braces insert plain integers into the SQL.
            // LIKE '0_' matches exactly two characters starting with zero, and SUBSTRING keeps the
            // second one, so '07' becomes '7' while '7' and '107' are left unchanged.
            migrationBuilder.Sql(@$"UPDATE Devices SET {nameof(Device.SerialNumber)} = SUBSTRING({nameof(Device.SerialNumber)}, 2, 1)
WHERE {nameof(Device.Type)} IN ( 
{4}, {3}, {1},{2}) 
AND {nameof(Device.SerialNumber)} LIKE '0_' AND LENGTH({nameof(Device.SerialNumber)}) > 1;");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {

        }
    }
}
