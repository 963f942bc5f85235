/*
 * Restructures the Devices table so that settings held in the separate Entries, Exits, Modbuses
 * and Panels tables become columns on each Devices row. Up first adds the new columns, all
 * nullable except DeviceTypeSettings. It then fills DeviceTypeSettings from each row's Type code
 * and its Entries or Exits references, and copies each side table's values into the Devices row
 * whose Id equals that table's DeviceId. Three link tables are created and filled with pairs that
 * refer to device Ids instead of side-table Ids. The steps must run in this order: columns before
 * the updates that write them, and every copy before the DropTable call that removes its source.
 */
using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    [DbContext(typeof(VestaDb))]
    [Migration("20240317133720_UnionDevice")]
    public partial class UnionDevice : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Every column added here except DeviceTypeSettings is nullable, so existing Devices
            // rows gain it without a default. Each holds NULL until one of the UPDATE statements
            // below copies a value in, and a device with no matching side-table row keeps NULL.
            migrationBuilder.AddColumn<int>(
                name: "ActiveMode",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ActiveTime",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "AlarmDelay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "AlarmOffDelay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            // Boolean settings use INTEGER storage, the same as the int columns; only the CLR type
            // given to AddColumn differs.
            migrationBuilder.AddColumn<bool>(
                name: "AutoOffIfBad",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "BaudRate",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "CheckConnectRs1",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "CheckConnectRs2",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "CheckLeakage",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "CheckLoopDev",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "CheckLoopRs",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "CheckPower",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            // DataVersion is a DateTime kept as TEXT; only the Panels update further down fills
            // it.
            migrationBuilder.AddColumn<DateTime>(
                name: "DataVersion",
                table: "Devices",
                type: "TEXT",
                nullable: true);

            // DeviceTypeSettings is the only non-nullable column added. The empty-string default
            // gives existing rows a value when the column is created, and the CASE update below
            // then overwrites every row, since its ELSE branch leaves none unset. The longest
            // labels it writes, PowerSupplyDevice and DetectorIprDevice, have 17 characters,
            // inside the 21-character limit.
            migrationBuilder.AddColumn<string>(
                name: "DeviceTypeSettings",
                table: "Devices",
                type: "TEXT",
                maxLength: 21,
                nullable: false,
                defaultValue: "");

            migrationBuilder.AddColumn<int>(
                name: "EAlarm",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "EBreak",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "EShort",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "EnableAlarmAfterBad",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "EnableAutoRearm",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "EnableResetShl",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            // The ExitDevice_ columns receive the Exits values whose names clash with columns
            // filled from Entries (FailureDelay, FailureOffDelay, NoBadToZone). One Devices row
            // can therefore hold both sets without the Exits update overwriting the Entries
            // values.
            migrationBuilder.AddColumn<int>(
                name: "ExitDevice_FailureDelay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ExitDevice_FailureOffDelay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ExitDevice_NoAnswerDelay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "ExitDevice_NoBadToZone",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "FailureDelay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "FailureOffDelay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "FireDetectorType",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            // Format is declared as uint but stored in a plain INTEGER column; it is copied from
            // Panels.
            migrationBuilder.AddColumn<uint>(
                name: "Format",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "InvertAlarm",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "IsHeating",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "KeepAttentionMsg",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "KeepBadMsg",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "LightMode",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NetCheckMode1Off",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NetCheckMode1On",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NetCheckMode2Off",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NetCheckMode2On",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NetCheckModeButtonOff",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NetCheckModeButtonOn",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NetCheckModeOff",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NetCheckModeOn",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            // NoAnswerDelay has no prefix, yet the Exits update writes the same Exits value into
            // both it and ExitDevice_NoAnswerDelay. After migration the two columns match for
            // every device that had an Exits row.
            migrationBuilder.AddColumn<int>(
                name: "NoAnswerDelay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NoBadIfZoneAlarm",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "NoBadNet",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NoBadToZone",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NoFailureIfOff",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NoFailureIfOn",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NoFailureIfZoneAlarm",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<bool>(
                name: "NoSound",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            // OldConfig, CheckConnectRs1 and CheckConnectRs2 are written by both the Modbuses and
            // the Panels update. The Panels update runs later, so for a device referenced by both
            // tables the Panels values are the ones kept.
            migrationBuilder.AddColumn<string>(
                name: "OldConfig",
                table: "Devices",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Parity",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PassiveMode",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Password2",
                table: "Devices",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<string>(
                name: "Password3",
                table: "Devices",
                type: "TEXT",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PerformanceMode",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PowerOff",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PowerOn",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "PreDust",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "RiseFire",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Signal",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "SmokeDay",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "StartStage",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "TermFire",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "ThresholdLevel",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "Tonality",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "TypeEntry",
                table: "Devices",
                type: "INTEGER",
                nullable: true);

            migrationBuilder.AddColumn<int>(
                name: "TypeSignal",
                table: "Devices",
                type: "INTEGER",
                nullable: true);
            
            // The CASE takes the first WHEN that matches, so Type codes are checked before the
            // Entries and Exits lookups. A row with Type 3 becomes DetectorDevice even if an
            // Entries row references it. A row whose Type is in no list but which an Entries row
            // references becomes EntryDevice, and if both Entries and Exits reference it,
            // EntryDevice wins because that branch comes first. Rows matching nothing get Device.
            // This must run before Entries and Exits are dropped.
            migrationBuilder.Sql(
                "UPDATE Devices SET DeviceTypeSettings = CASE " +
                "WHEN Type in (13, 64) THEN 'AMKDevice' " +
                
                "WHEN Type in (1, 3, 4) THEN 'DetectorDevice' " +
                
                "WHEN Type in (2, 53, 100, 65)" +
                " THEN 'DetectorIprDevice' " +
                
                "WHEN Type in (68, 96) THEN 'IPTDevice' " +
                "WHEN Type in (69, 70) THEN 'IPFDevice' " +
                "WHEN Type in (95) THEN 'IPDDevice' " +
                
                "WHEN Type in (72, 73, 74, 99)" +
                " THEN 'SirenDevice' " +
                "WHEN Type in (55, 56, 58, 59, 57, 6) THEN 'PowerSupplyDevice' " +
                "WHEN Type in (97) THEN 'Modbus' " +
                "WHEN Type in (94, 0) THEN 'Panel' " +
                
                "WHEN (SELECT Id FROM Entries WHERE Entries.DeviceId = Devices.Id) is not NULL THEN 'EntryDevice' " +
                "WHEN (SELECT Id FROM Exits WHERE Exits.DeviceId = Devices.Id) is not NULL THEN 'ExitDevice' ELSE 'Device' END");

            // Copies each Entries row's settings into the Devices row whose Id equals its
            // DeviceId, using the UPDATE ... FROM form. Column names carry over unchanged here,
            // and devices with no Entries row are not touched and keep NULL in these columns.
            migrationBuilder.Sql(
                @"UPDATE Devices SET TypeSignal = a.TypeSignal, TypeEntry = a.TypeEntry, ThresholdLevel = a.ThresholdLevel, TermFire = a.TermFire, SmokeDay = a.SmokeDay, RiseFire = a.RiseFire, PreDust = a.PreDust, PerformanceMode = a.PerformanceMode, NoBadToZone = a.NoBadToZone, NoBadNet = a.NoBadNet, NoBadIfZoneAlarm = a.NoBadIfZoneAlarm, IsHeating = a.IsHeating, InvertAlarm = a.InvertAlarm, FireDetectorType = a.FireDetectorType, FailureOffDelay = a.FailureOffDelay, FailureDelay = a.FailureDelay, EnableResetShl  = a.EnableResetShl , EnableAutoRearm = a.EnableAutoRearm, EnableAlarmAfterBad = a.EnableAlarmAfterBad, EShort = a.EShort, EBreak = a.EBreak, EAlarm = a.EAlarm, AlarmDelay = a.AlarmDelay, AlarmOffDelay = a.AlarmOffDelay FROM (SELECT * FROM Entries) AS a WHERE a.DeviceId = Devices.Id");
            
            // Copies Exits settings into Devices. Some source names differ from the target:
            // Passive goes to PassiveMode and Active to ActiveMode. Four values go to ExitDevice_
            // prefixed columns to stay apart from the Entries values written just before.
            migrationBuilder.Sql(
                @"UPDATE Devices SET Tonality = a.Tonality, StartStage = a.StartStage, Signal = a.Signal, PowerOn = a.PowerOn, PowerOff = a.PowerOff, PassiveMode = a.Passive, NoFailureIfZoneAlarm = a.NoFailureIfZoneAlarm, NoFailureIfOn = a.NoFailureIfOn, NoFailureIfOff = a.NoFailureIfOff, NoAnswerDelay = a.NoAnswerDelay, NetCheckModeOn = a.NetCheckModeOn, NetCheckModeOff = a.NetCheckModeOff, NetCheckModeButtonOn = a.NetCheckModeButtonOn, NetCheckModeButtonOff = a.NetCheckModeButtonOff, NetCheckMode2On = a.NetCheckMode2On, NetCheckMode2Off = a.NetCheckMode2Off, NetCheckMode1On = a.NetCheckMode1On, NetCheckMode1Off = a.NetCheckMode1Off, LightMode = a.LightMode, ExitDevice_NoBadToZone = a.NoBadToZone, ExitDevice_NoAnswerDelay = a.NoAnswerDelay, ExitDevice_FailureOffDelay = a.FailureOffDelay, ExitDevice_FailureDelay = a.FailureDelay, ActiveMode = a.Active, ActiveTime = a.ActiveTime, AutoOffIfBad = a.AutoOffIfBad FROM (SELECT * FROM Exits) AS a WHERE a.DeviceId = Devices.Id");
            
            // Copies serial settings from Modbuses into the matching Devices row. It must precede
            // the ModbusLinks fill and the drop of Modbuses.
            migrationBuilder.Sql(@"UPDATE Devices SET Parity = a.Parity, OldConfig = a.OldConfig, CheckConnectRs2 = a.CheckConnectRs2, CheckConnectRs1 = a.CheckConnectRs1, BaudRate = a.BaudRate FROM (SELECT * FROM Modbuses) AS a WHERE a.DeviceId = Devices.Id");

            // ModbusLinks takes over the pairs from LinkModbuses, but its second column holds the
            // device Id of the Modbus rather than its Modbuses row Id.
            migrationBuilder.CreateTable(
                name: "ModbusLinks",
                columns: table => new
                {
                    ModbusLogicalElementsId = table.Column<int>(type: "INTEGER", nullable: false),
                    ModbusesId = table.Column<int>(type: "INTEGER", nullable: false)
                });

            // The index covers ModbusesId, the column that after the copy below holds Devices Ids.
            migrationBuilder.CreateIndex(
                name: "IX_ModbusLinks_ModbusesId",
                table: "ModbusLinks",
                column: "ModbusesId");
            
            // Translates each LinkModbuses pair by joining on Modbuses.Id and writing
            // Modbuses.DeviceId instead. For example, a pair (LogicalElementsId 5, ModbusesId 2)
            // where Modbuses row 2 has DeviceId 40 is stored as (5, 40). Because the join is
            // INNER, a pair whose ModbusesId matches no Modbuses row is not carried over.
            migrationBuilder.Sql(
                "INSERT INTO ModbusLinks (ModbusLogicalElementsId, ModbusesId) SELECT  LinkModbuses.LogicalElementsId, Modbuses.DeviceId FROM LinkModbuses INNER JOIN Modbuses ON LinkModbuses.ModbusesId = Modbuses.Id");
            
            // Copies panel settings into Devices, including DataVersion and the two password
            // columns. It runs after the Modbuses update, so its OldConfig and CheckConnectRs
            // values replace any written there for the same device.
            migrationBuilder.Sql(@"UPDATE Devices SET CheckLeakage = a.CheckLeakage, CheckLoopDev = a.CheckLoopDev, CheckLoopRs = a.CheckLoopRs, CheckPower = a.CheckPower, DataVersion = a.DataVersion, Format = a.Format, KeepAttentionMsg = a.KeepAttentionMsg, KeepBadMsg = a.KeepBadMsg, NoSound = a.NoSound, Password2 = a.Password2, Password3 = a.Password3, OldConfig = a.OldConfig, CheckConnectRs2 = a.CheckConnectRs2, CheckConnectRs1 = a.CheckConnectRs1 FROM (SELECT * FROM Panels) AS a WHERE a.DeviceId = Devices.Id");

            // PanelsAccessKeys and ShowMsgRoot take over from AccessKeysPanels and ShowMsg, with
            // the panel column holding the panel's device Id.
            migrationBuilder.CreateTable(
                name: "PanelsAccessKeys",
                columns: table => new
                {
                    AccessKeysId = table.Column<int>(type: "INTEGER", nullable: false),
                    PanelsId = table.Column<int>(type: "INTEGER", nullable: false)
                });

            migrationBuilder.CreateIndex(
                name: "IX_PanelsAccessKeys_PanelsId",
                table: "PanelsAccessKeys",
                column: "PanelsId");

            migrationBuilder.CreateTable(
                name: "ShowMsgRoot",
                columns: table => new
                {
                    ShowMsgDevicesId = table.Column<int>(type: "INTEGER", nullable: false),
                    ShowMsgRootPanelsId = table.Column<int>(type: "INTEGER", nullable: false)
                });

            migrationBuilder.CreateIndex(
                name: "IX_ShowMsgRoot_ShowMsgRootPanelsId",
                table: "ShowMsgRoot",
                column: "ShowMsgRootPanelsId");
            
            // Maps Panels.Id to Panels.DeviceId through an inner join, the same way as the
            // ModbusLinks copy. A ShowMsg pair whose ShowMsgPanelsId is 7, where Panels row 7 has
            // DeviceId 12, is stored with 12 as ShowMsgRootPanelsId. Pairs with no matching Panels
            // row are left out, and this must run before Panels is dropped.
            migrationBuilder.Sql("INSERT INTO ShowMsgRoot(ShowMsgDevicesId, ShowMsgRootPanelsId) SELECT ShowMsgDevicesId, Panels.DeviceId FROM ShowMsg INNER JOIN Panels ON ShowMsg.ShowMsgPanelsId = Panels.Id");
            // AccessKeysId is copied unchanged; only the panel side is rewritten to a device Id
            // through the same Panels join.
            migrationBuilder.Sql("INSERT INTO PanelsAccessKeys(AccessKeysId, PanelsId) SELECT AccessKeysId, Panels.DeviceId FROM AccessKeysPanels INNER JOIN Panels ON AccessKeysPanels.PanelsId = Panels.Id");
            
            // The old tables are dropped only after every statement that reads them has run.
            // Moving any DropTable above those copies would make the SQL fail on a missing table
            // and leave the copied columns empty.
            migrationBuilder.DropTable(
                name: "Panels");

            migrationBuilder.DropTable(
                name: "ShowMsg");

            migrationBuilder.DropTable(
                name: "AccessKeysPanels");

            migrationBuilder.DropTable(
                name: "LinkModbuses");

            migrationBuilder.DropTable(
                name: "Modbuses");

            migrationBuilder.DropTable(
                name: "Entries");

            migrationBuilder.DropTable(
                name: "Exits");
        }
    }
}
