/*
 * Replaces four integer columns on ScriptElements (EConditionScript and the device, panel and zone
 * state columns) with a single ConditionType column. Up adds the new column, fills it with one raw
 * SQL UPDATE per combination of old values, drops the old columns, and then sets ConditionElement
 * from the new ConditionType and from EActionScript. The statements run in the listed order, so
 * every one that reads an old column has to come before the DropColumn calls. Down restores the
 * old schema but not the old values.
 */
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    public partial class AddConditionType : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Declared NOT NULL with default 0 so existing rows get a value as soon as the column
            // exists. A ConditionType of 0 then marks a condition row that no mapping below
            // matched, and the EConditionScript=6 fallback further down relies on that marker.
            migrationBuilder.AddColumn<int>(
                name: "ConditionType",
                table: "ScriptElements",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            // Each statement below maps one combination of old column values to one ConditionType
            // value, and only touches rows whose Type is 'ConditionScriptElement'. The
            // combinations differ pairwise, so apart from the EConditionScript=6 pair their
            // relative order does not change the result. Example: a row with EConditionScript=4
            // and DeviceScriptState=9 matches only the third statement and ends with
            // ConditionType=3, while a row with EConditionScript=4 and DeviceScriptState=1 matches
            // none and keeps 0.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=1 WHERE Type='ConditionScriptElement' AND EConditionScript=4 AND DeviceScriptState=0");
            // For EConditionScript=0, and likewise for 2, 8, 16, 18, 20 and 22 to 28, the mapping
            // ignores the state columns, so every state value maps to the same ConditionType.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=2 WHERE Type='ConditionScriptElement' AND EConditionScript=0");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=3 WHERE Type='ConditionScriptElement' AND EConditionScript=4 AND DeviceScriptState=9");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=4 WHERE Type='ConditionScriptElement' AND EConditionScript=2");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=5 WHERE Type='ConditionScriptElement' AND EConditionScript=4 AND DeviceScriptState=3");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=6 WHERE Type='ConditionScriptElement' AND EConditionScript=4 AND DeviceScriptState=5");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=7 WHERE Type='ConditionScriptElement' AND EConditionScript=4 AND DeviceScriptState=4");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=8 WHERE Type='ConditionScriptElement' AND EConditionScript=4 AND DeviceScriptState=14");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=9 WHERE Type='ConditionScriptElement' AND EConditionScript=4 AND DeviceScriptState=12");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=10 WHERE Type='ConditionScriptElement' AND EConditionScript=16");            
            // EConditionScript=14 rows are split by PanelScriptState into 11 to 28. The numbers
            // follow statement order, not state order: PanelScriptState=15 gives 19, while 13
            // gives 20.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=11 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=0");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=12 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=1");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=13 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=7");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=14 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=8");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=15 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=9");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=16 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=10");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=17 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=11");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=18 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=12");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=19 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=15");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=20 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=13");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=21 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=14");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=22 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=16");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=23 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=17");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=24 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=2");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=25 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=3");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=26 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=4");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=27 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=6");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=28 WHERE Type='ConditionScriptElement' AND EConditionScript=14 AND PanelScriptState=5");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=29 WHERE Type='ConditionScriptElement' AND EConditionScript=18");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=30 WHERE Type='ConditionScriptElement' AND EConditionScript=20");
            // Uses the UPDATE ... FROM join form. A row with EConditionScript=6 gets 32 only when
            // its ElementId matches a LogicalElements Id whose GroupId is set. Rows with a null
            // ElementId, no matching LogicalElements row, or a null GroupId are left untouched
            // here.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType = 32 FROM LogicalElements le WHERE ScriptElements.ElementId = le.Id AND ScriptElements.Type='ConditionScriptElement' AND ScriptElements.EConditionScript = 6 AND ScriptElements.ElementId IS NOT NULL AND le.GroupId IS NOT NULL");
            // The ConditionType=0 filter selects exactly the EConditionScript=6 rows that the join
            // left at 0, since no other statement handles that value. Those rows get 31, and the
            // 32s set by the join are not overwritten.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=31 WHERE Type='ConditionScriptElement' AND EConditionScript=6 AND ConditionType=0");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=33 WHERE Type='ConditionScriptElement' AND EConditionScript=8");
            // EConditionScript=12 rows are split by ZoneScriptState into 34 to 46. As with the
            // panel mapping, the states are not in numeric order: ZoneScriptState=13 gives 43 and
            // 7 gives 44.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=34 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=0");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=35 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=4");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=36 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=10");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=37 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=9");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=38 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=1");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=39 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=2");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=40 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=3");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=41 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=5");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=42 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=6");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=43 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=13");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=44 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=7");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=45 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=11");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=46 WHERE Type='ConditionScriptElement' AND EConditionScript=12 AND ZoneScriptState=12");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=47 WHERE Type='ConditionScriptElement' AND EConditionScript=22");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=48 WHERE Type='ConditionScriptElement' AND EConditionScript=23");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=49 WHERE Type='ConditionScriptElement' AND EConditionScript=24");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=50 WHERE Type='ConditionScriptElement' AND EConditionScript=25");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=51 WHERE Type='ConditionScriptElement' AND EConditionScript=26");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=52 WHERE Type='ConditionScriptElement' AND EConditionScript=27");
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionType=53 WHERE Type='ConditionScriptElement' AND EConditionScript=28");

            // The old columns are dropped only after every mapping statement, because each UPDATE
            // above reads at least one of them. Once they are dropped, their information survives
            // only as ConditionType.
            migrationBuilder.DropColumn(
                name: "DeviceScriptState",
                table: "ScriptElements");

            migrationBuilder.DropColumn(
                name: "EConditionScript",
                table: "ScriptElements");

            migrationBuilder.DropColumn(
                name: "PanelScriptState",
                table: "ScriptElements");

            migrationBuilder.DropColumn(
                name: "ZoneScriptState",
                table: "ScriptElements");

            // From here on ConditionElement is derived from ConditionType rather than from the
            // dropped columns. Example: a row with EConditionScript=12 and ZoneScriptState=1
            // received 38 above and now gets ConditionElement=6. Rows with other ConditionType
            // values keep whatever ConditionElement they already held.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionElement=6 WHERE Type='ConditionScriptElement' AND ConditionType in(32,38,39,41,42,43,44)");
            // Covers ConditionType 45 and 46, which come from ZoneScriptState 11 and 12 in the
            // zone mapping above.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionElement=7 WHERE Type='ConditionScriptElement' AND ConditionType in(45,46)");
            // Applies to action rows, selected by EActionScript alone, so it does not depend on
            // any of the ConditionType values set above.
            migrationBuilder.Sql("UPDATE ScriptElements SET ConditionElement=6 WHERE Type='ActionScriptElement' AND EActionScript in(1,4,5)");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Down removes ConditionType first and then re-adds the four old columns as NOT NULL
            // with default 0. Nothing maps ConditionType back, so every row holds 0 in all four
            // restored columns. ConditionElement also keeps the values Up wrote.
            migrationBuilder.DropColumn(
                name: "ConditionType",
                table: "ScriptElements");

            // Each restored column uses the same INTEGER type, NOT NULL setting and default as the
            // others. The order of the four AddColumn calls does not affect the data, since all of
            // them start at 0.
            migrationBuilder.AddColumn<int>(
                name: "DeviceScriptState",
                table: "ScriptElements",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "ZoneScriptState",
                table: "ScriptElements",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "EConditionScript",
                table: "ScriptElements",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);

            migrationBuilder.AddColumn<int>(
                name: "PanelScriptState",
                table: "ScriptElements",
                type: "INTEGER",
                nullable: false,
                defaultValue: 0);
        }
    }
}
