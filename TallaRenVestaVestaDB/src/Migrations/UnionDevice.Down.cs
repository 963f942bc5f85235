using System;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;
using Microsoft.EntityFrameworkCore.Storage.ValueConversion;
using TallaRen.Vesta.Vesta.DB.Context;

#nullable disable

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    public partial class UnionDevice : Migration
    {
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            migrationBuilder.DropForeignKey(
                name: "FK_ModbusLinks_Devices_ModbusesId",
                table: "ModbusLinks");

            migrationBuilder.DropForeignKey(
                name: "FK_ModbusLinks_LogicalElements_ModbusLogicalElementsId",
                table: "ModbusLinks");

            migrationBuilder.DropForeignKey(
                name: "FK_PanelsAccessKeys_AccessKeys_AccessKeysId",
                table: "PanelsAccessKeys");

            migrationBuilder.DropForeignKey(
                name: "FK_PanelsAccessKeys_Devices_PanelsId",
                table: "PanelsAccessKeys");

            migrationBuilder.DropForeignKey(
                name: "FK_ShowMsgRoot_Devices_ShowMsgDevicesId",
                table: "ShowMsgRoot");

            migrationBuilder.DropForeignKey(
                name: "FK_ShowMsgRoot_Devices_ShowMsgRootPanelsId",
                table: "ShowMsgRoot");

            migrationBuilder.DropPrimaryKey(
                name: "PK_ShowMsgRoot",
                table: "ShowMsgRoot");

            migrationBuilder.DropPrimaryKey(
                name: "PK_PanelsAccessKeys",
                table: "PanelsAccessKeys");

            migrationBuilder.DropPrimaryKey(
                name: "PK_ModbusLinks",
                table: "ModbusLinks");

            migrationBuilder.DropColumn(
                name: "ActiveMode",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "ActiveTime",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "AlarmDelay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "AlarmOffDelay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "AutoOffIfBad",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "BaudRate",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "CheckConnectRs1",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "CheckConnectRs2",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "CheckLeakage",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "CheckLoopDev",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "CheckLoopRs",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "CheckPower",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "DataVersion",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "DeviceTypeSettings",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "EAlarm",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "EBreak",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "EShort",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "EnableAlarmAfterBad",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "EnableAutoRearm",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "EnableResetShl",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "ExitDevice_FailureDelay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "ExitDevice_FailureOffDelay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "ExitDevice_NoAnswerDelay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "ExitDevice_NoBadToZone",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "FailureDelay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "FailureOffDelay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "FireDetectorType",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "Format",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "InvertAlarm",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "IsHeating",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "KeepAttentionMsg",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "KeepBadMsg",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "LightMode",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetCheckMode1Off",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetCheckMode1On",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetCheckMode2Off",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetCheckMode2On",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetCheckModeButtonOff",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetCheckModeButtonOn",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetCheckModeOff",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NetCheckModeOn",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NoAnswerDelay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NoBadIfZoneAlarm",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NoBadNet",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NoBadToZone",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NoFailureIfOff",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NoFailureIfOn",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NoFailureIfZoneAlarm",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "NoSound",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "OldConfig",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "Parity",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "PassiveMode",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "Password2",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "Password3",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "PerformanceMode",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "PowerOff",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "PowerOn",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "PreDust",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "RiseFire",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "Signal",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "SmokeDay",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "StartStage",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "TermFire",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "ThresholdLevel",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "Tonality",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "TypeEntry",
                table: "Devices");

            migrationBuilder.DropColumn(
                name: "TypeSignal",
                table: "Devices");

            migrationBuilder.RenameTable(
                name: "ShowMsgRoot",
                newName: "ShowMsg");

            migrationBuilder.RenameTable(
                name: "PanelsAccessKeys",
                newName: "AccessKeysPanels");

            migrationBuilder.RenameTable(
                name: "ModbusLinks",
                newName: "LinkModbuses");

            migrationBuilder.RenameColumn(
                name: "ShowMsgRootPanelsId",
                table: "ShowMsg",
                newName: "ShowMsgPanelsId");

            migrationBuilder.RenameIndex(
                name: "IX_ShowMsgRoot_ShowMsgRootPanelsId",
                table: "ShowMsg",
                newName: "IX_ShowMsg_ShowMsgPanelsId");

            migrationBuilder.RenameIndex(
                name: "IX_PanelsAccessKeys_PanelsId",
                table: "AccessKeysPanels",
                newName: "IX_AccessKeysPanels_PanelsId");

            migrationBuilder.RenameColumn(
                name: "ModbusLogicalElementsId",
                table: "LinkModbuses",
                newName: "LogicalElementsId");

            migrationBuilder.RenameIndex(
                name: "IX_ModbusLinks_ModbusesId",
                table: "LinkModbuses",
                newName: "IX_LinkModbuses_ModbusesId");

            migrationBuilder.AddPrimaryKey(
                name: "PK_ShowMsg",
                table: "ShowMsg",
                columns: new[] { "ShowMsgDevicesId", "ShowMsgPanelsId" });

            migrationBuilder.AddPrimaryKey(
                name: "PK_AccessKeysPanels",
                table: "AccessKeysPanels",
                columns: new[] { "AccessKeysId", "PanelsId" });

            migrationBuilder.AddPrimaryKey(
                name: "PK_LinkModbuses",
                table: "LinkModbuses",
                columns: new[] { "LogicalElementsId", "ModbusesId" });

            migrationBuilder.CreateTable(
                name: "Entries",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ActiveMode = table.Column<int>(type: "INTEGER", nullable: false),
                    ActiveTime = table.Column<int>(type: "INTEGER", nullable: false),
                    AlarmDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    AlarmOffDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    AutoOffIfBad = table.Column<int>(type: "INTEGER", nullable: false),
                    BaudRate = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    EnableAlarmAfterBad = table.Column<bool>(type: "INTEGER", nullable: false),
                    EnableAutoRearm = table.Column<bool>(type: "INTEGER", nullable: false),
                    EnableResetShl = table.Column<bool>(type: "INTEGER", nullable: false),
                    FailureDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    FailureOffDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    FireDetectorType = table.Column<int>(type: "INTEGER", nullable: false),
                    InvertAlarm = table.Column<bool>(type: "INTEGER", nullable: false),
                    IsHeating = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoAnswerDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    NoBadIfZoneAlarm = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoBadNet = table.Column<int>(type: "INTEGER", nullable: false),
                    NoBadToZone = table.Column<bool>(type: "INTEGER", nullable: false),
                    PreDust = table.Column<int>(type: "INTEGER", nullable: false),
                    RiseFire = table.Column<int>(type: "INTEGER", nullable: false),
                    Signal = table.Column<int>(type: "INTEGER", nullable: false),
                    SmokeDay = table.Column<int>(type: "INTEGER", nullable: false),
                    TermFire = table.Column<int>(type: "INTEGER", nullable: false),
                    ThresholdLevel = table.Column<int>(type: "INTEGER", nullable: false),
                    TypeEntry = table.Column<int>(type: "INTEGER", nullable: false),
                    TypeSignal = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Entries", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Entries_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Exits",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    ActiveMode = table.Column<int>(type: "INTEGER", nullable: false),
                    ActiveTime = table.Column<int>(type: "INTEGER", nullable: false),
                    AutoOffIfBad = table.Column<int>(type: "INTEGER", nullable: false),
                    CheckPower = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeviceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    EAlarm = table.Column<int>(type: "INTEGER", nullable: false),
                    EBreak = table.Column<int>(type: "INTEGER", nullable: false),
                    EShort = table.Column<int>(type: "INTEGER", nullable: false),
                    FailureDelay = table.Column<bool>(type: "INTEGER", nullable: false),
                    FailureOffDelay = table.Column<bool>(type: "INTEGER", nullable: false),
                    KeepAttentionMsg = table.Column<bool>(type: "INTEGER", nullable: false),
                    KeepBadMsg = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoAnswerDelay = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoBadToZone = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoFailureIfOff = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoFailureIfOn = table.Column<int>(type: "INTEGER", nullable: false),
                    NoFailureIfZoneAlarm = table.Column<bool>(type: "INTEGER", nullable: false),
                    NoSound = table.Column<bool>(type: "INTEGER", nullable: true),
                    OldConfig = table.Column<bool>(type: "INTEGER", nullable: true),
                    PassiveMode = table.Column<bool>(type: "INTEGER", nullable: true),
                    PerformanceMode = table.Column<int>(type: "INTEGER", nullable: false),
                    PowerOff = table.Column<int>(type: "INTEGER", nullable: false),
                    PowerOn = table.Column<int>(type: "INTEGER", nullable: false),
                    Signal = table.Column<int>(type: "INTEGER", nullable: false),
                    StartStage = table.Column<int>(type: "INTEGER", nullable: false),
                    Tonality = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Exits", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Exits_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Modbuses",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    AlarmDelay = table.Column<int>(type: "INTEGER", nullable: false),
                    BaudRate = table.Column<int>(type: "INTEGER", nullable: false),
                    CheckConnectRs1 = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckConnectRs2 = table.Column<bool>(type: "INTEGER", nullable: false),
                    DeviceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    DeviceTypeSettings = table.Column<string>(type: "TEXT", nullable: true),
                    Parity = table.Column<int>(type: "INTEGER", nullable: false)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Modbuses", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Modbuses_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateTable(
                name: "Panels",
                columns: table => new
                {
                    Id = table.Column<int>(type: "INTEGER", nullable: false)
                        .Annotation("Sqlite:Autoincrement", true),
                    BaudRate = table.Column<int>(type: "INTEGER", nullable: false),
                    CheckConnectRs1 = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckConnectRs2 = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckLeakage = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckLoopDev = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckLoopRs = table.Column<bool>(type: "INTEGER", nullable: false),
                    CheckPower = table.Column<bool>(type: "INTEGER", nullable: false),
                    DataVersion = table.Column<DateTime>(type: "TEXT", nullable: false),
                    DeviceId = table.Column<Guid>(type: "TEXT", nullable: false),
                    Format = table.Column<uint>(type: "INTEGER", nullable: false),
                    LightMode = table.Column<int>(type: "INTEGER", nullable: false),
                    Parity = table.Column<int>(type: "INTEGER", nullable: false),
                    PassiveMode = table.Column<bool>(type: "INTEGER", nullable: false),
                    Password = table.Column<string>(type: "TEXT", nullable: true),
                    Password2 = table.Column<string>(type: "TEXT", nullable: true),
                    Password3 = table.Column<string>(type: "TEXT", nullable: true)
                },
                constraints: table =>
                {
                    table.PrimaryKey("PK_Panels", x => x.Id);
                    table.ForeignKey(
                        name: "FK_Panels_Devices_DeviceId",
                        column: x => x.DeviceId,
                        principalTable: "Devices",
                        principalColumn: "Id",
                        onDelete: ReferentialAction.Cascade);
                });

            migrationBuilder.CreateIndex(
                name: "IX_Entries_DeviceId",
                table: "Entries",
                column: "DeviceId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Exits_DeviceId",
                table: "Exits",
                column: "DeviceId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Modbuses_DeviceId",
                table: "Modbuses",
                column: "DeviceId",
                unique: true);

            migrationBuilder.CreateIndex(
                name: "IX_Panels_DeviceId",
                table: "Panels",
                column: "DeviceId",
                unique: true);

            migrationBuilder.AddForeignKey(
                name: "FK_AccessKeysPanels_AccessKeys_AccessKeysId",
                table: "AccessKeysPanels",
                column: "AccessKeysId",
                principalTable: "AccessKeys",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_AccessKeysPanels_Panels_PanelsId",
                table: "AccessKeysPanels",
                column: "PanelsId",
                principalTable: "Panels",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_LinkModbuses_LogicalElements_LogicalElementsId",
                table: "LinkModbuses",
                column: "LogicalElementsId",
                principalTable: "LogicalElements",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_LinkModbuses_Modbuses_ModbusesId",
                table: "LinkModbuses",
                column: "ModbusesId",
                principalTable: "Modbuses",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_ShowMsg_Devices_ShowMsgDevicesId",
                table: "ShowMsg",
                column: "ShowMsgDevicesId",
                principalTable: "Devices",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);

            migrationBuilder.AddForeignKey(
                name: "FK_ShowMsg_Panels_ShowMsgPanelsId",
                table: "ShowMsg",
                column: "ShowMsgPanelsId",
                principalTable: "Panels",
                principalColumn: "Id",
                onDelete: ReferentialAction.Cascade);
        }
    }
}
