/*
 * Rewrites rows of the Devices table with raw SQL. It first resets the entry and signal settings
 * of devices with three Type codes. It then changes the discriminator of two of those codes so EF
 * Core loads them as UDPDevice.
 */
#pragma warning disable CS8632
using System;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class UDPTypeEntry : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // The column names come from nameof, so renaming those properties changes this SQL.
            // The only rows left unchanged are those that already have TypeEntry 1 and a Signal of
            // 2 or 3.
            migrationBuilder.Sql($"UPDATE Devices SET {nameof(Device.TypeEntry)} = 1, {nameof(Device.TypeSignal)} = 2" +
                $" WHERE Type IN (101, 66, 54) AND ({nameof(Device.TypeEntry)} != 1" +
                $" OR Signal NOT IN (2, 3))");
            
            // DeviceTypeSettings is the discriminator column, so this controls which device class
            // EF Core creates for each row. Rows with Type 54 keep their current discriminator.
            migrationBuilder.Sql($"UPDATE Devices SET DeviceTypeSettings = \"UDPDevice\" WHERE Type IN (101, 66)");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            
        }
    }
}
