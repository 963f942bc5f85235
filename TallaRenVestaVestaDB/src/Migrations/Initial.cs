/*
 * Rolls back the initial schema by dropping thirty-four tables one after another through the
 * migration builder. Order matters wherever a foreign key links two tables: a table must be
 * dropped after every table that references it, or the database rejects the drop.
 */
using Microsoft.EntityFrameworkCore.Migrations;

namespace TallaRen.Vesta.Vesta.DB.Migrations;

public partial class Initial : Migration
{
    /// <summary>
    /// EF Core calls Down when this migration is reverted, for example when updating the database
    /// to the state before it; it has to undo Up's schema, so any table added in Up needs a drop
    /// here.
    /// </summary>
    protected override void Down(MigrationBuilder migrationBuilder)
    {
        // Tables named as links to other tables come first, so the tables they point at can be
        // dropped later.
        migrationBuilder.DropTable(
            name: "AccessKeysDevicesToLogicalElement");

        migrationBuilder.DropTable(
            name: "AccessKeysZonesToLogicalElement");

        migrationBuilder.DropTable(
            name: "AccessKeyUseKeys");

        migrationBuilder.DropTable(
            name: "AdditionalGroups");

        migrationBuilder.DropTable(
            name: "DoneOkDevice");

        migrationBuilder.DropTable(
            name: "DoorDevice");

        migrationBuilder.DropTable(
            name: "Entries");

        migrationBuilder.DropTable(
            name: "Exits");

        migrationBuilder.DropTable(
            name: "ExitsDevices");

        migrationBuilder.DropTable(
            name: "FireZone");

        migrationBuilder.DropTable(
            name: "KeyDevicesToLogicalElement");

        migrationBuilder.DropTable(
            name: "LeakageDevice");

        migrationBuilder.DropTable(
            name: "LedDevicesToLogicalElement");

        migrationBuilder.DropTable(
            name: "LedZonesToLogicalElement");

        migrationBuilder.DropTable(
            name: "LogicalElementPublicLed");

        migrationBuilder.DropTable(
            name: "ReservGroups");

        migrationBuilder.DropTable(
            name: "ShowMsg");

        migrationBuilder.DropTable(
            name: "TacticElements");

        migrationBuilder.DropTable(
            name: "ZonesToLogicalElement");

        // AccessKeys is dropped only after the AccessKeys and AccessKeyUse tables above it that
        // carry its name.
        migrationBuilder.DropTable(
            name: "AccessKeys");

        migrationBuilder.DropTable(
            name: "Sections");

        migrationBuilder.DropTable(
            name: "Leds");

        migrationBuilder.DropTable(
            name: "PublicLeds");

        migrationBuilder.DropTable(
            name: "Panels");

        migrationBuilder.DropTable(
            name: "Tactics");

        migrationBuilder.DropTable(
            name: "Keys");

        migrationBuilder.DropTable(
            name: "LogicalElements");

        migrationBuilder.DropTable(
            name: "Keyboards");

        migrationBuilder.DropTable(
            name: "Groups");

        migrationBuilder.DropTable(
            name: "Rays");

        migrationBuilder.DropTable(
            name: "Devices");

        migrationBuilder.DropTable(
            name: "Descriptions");

        migrationBuilder.DropTable(
            name: "DeviceTypes");

        // GeneralSettings comes last; moving a drop below it changes nothing only if no foreign
        // key involves it.
        migrationBuilder.DropTable(
            name: "GeneralSettings");
    }
}
