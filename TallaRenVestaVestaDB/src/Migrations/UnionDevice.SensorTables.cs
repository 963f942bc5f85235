/*
 * Adds fourteen per-device sensor tables to the schema and removes them again on rollback. Up
 * creates each table with its columns. Each table gets a composite primary key of DeviceUid plus a
 * table-specific Uid, and a foreign key from DeviceGuid to DeviceEntity.DeviceGuid with restricted
 * deletes. Only after all tables exist does it add one DeviceGuid index per table. Down drops the
 * same fourteen tables and leaves DeviceEntity in place. The tables reference no one but
 * DeviceEntity, which must already exist with a DeviceGuid column when Up runs.
 */
using System;
using TallaRen.Vesta.Vesta.DB.Context;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

#nullable disable

#pragma warning disable CA1814 // Prefer jagged arrays over multidimensional

namespace TallaRen.Vesta.Vesta.DB.Migrations
{
    /// <inheritdoc />
    [DbContext(typeof(VestaDb))]
    [Migration("20240317133720_UnionDevice")]
    public partial class UnionDevice : Migration
    {
        /// <inheritdoc />
        protected override void Up(MigrationBuilder migrationBuilder)
        {
            // Column types here are only TEXT and INTEGER: decimal and Guid values go into TEXT,
            // while bool, int, short and byte go into INTEGER. Because decimals are TEXT, any
            // ordering or range check done inside the database compares strings, so "10.5" sorts
            // before "9.0". The limit columns form four sets (two high, two low) of value, enabled
            // and notifying, all nullable. A null Enabled is therefore a third state, distinct
            // from false.
            migrationBuilder.CreateTable(
                name: "AnalogSensorEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    AnalogSensorUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Unit = table.Column<string>(type: "TEXT", nullable: true),
                    Precision = table.Column<int>(type: "INTEGER", nullable: true),
                    MinValue = table.Column<decimal>(type: "TEXT", nullable: true),
                    MaxValue = table.Column<decimal>(type: "TEXT", nullable: true),
                    HighLimit1Value = table.Column<decimal>(type: "TEXT", nullable: true),
                    HighLimit1Enabled = table.Column<bool>(type: "INTEGER", nullable: true),
                    HighLimit1Notifying = table.Column<bool>(type: "INTEGER", nullable: true),
                    HighLimit2Value = table.Column<decimal>(type: "TEXT", nullable: true),
                    HighLimit2Enabled = table.Column<bool>(type: "INTEGER", nullable: true),
                    HighLimit2Notifying = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLimit1Value = table.Column<decimal>(type: "TEXT", nullable: true),
                    LowLimit1Enabled = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLimit1Notifying = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLimit2Value = table.Column<decimal>(type: "TEXT", nullable: true),
                    LowLimit2Enabled = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLimit2Notifying = table.Column<bool>(type: "INTEGER", nullable: true),
                    AnalogSensorType = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key pairs DeviceUid with AnalogSensorUid, so one AnalogSensorUid may
                    // repeat under a different DeviceUid, but inserting a pair that already exists
                    // fails; neither key column accepts null.
                    table.PrimaryKey("PK_AnalogSensorEntity", x => new { x.DeviceUid, x.AnalogSensorUid });
                    // The device link runs through DeviceGuid, not through the DeviceUid in the
                    // key, and this migration declares no constraint making the two name the same
                    // device. With Restrict, deleting a DeviceEntity row that still has analog
                    // sensor rows fails, so those rows have to be removed first.
                    table.ForeignKey(
                        name: "FK_AnalogSensorEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Uses the same range and limit layout as AnalogSensorEntity, every limit column
            // nullable, but has no sensor-type column; SensorSizeInBytes is again a required int.
            migrationBuilder.CreateTable(
                name: "GasChemicalSensorEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    GasChemicalSensorUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Unit = table.Column<string>(type: "TEXT", nullable: true),
                    Precision = table.Column<int>(type: "INTEGER", nullable: true),
                    MinValue = table.Column<decimal>(type: "TEXT", nullable: true),
                    MaxValue = table.Column<decimal>(type: "TEXT", nullable: true),
                    HighLimit1Value = table.Column<decimal>(type: "TEXT", nullable: true),
                    HighLimit1Enabled = table.Column<bool>(type: "INTEGER", nullable: true),
                    HighLimit1Notifying = table.Column<bool>(type: "INTEGER", nullable: true),
                    HighLimit2Value = table.Column<decimal>(type: "TEXT", nullable: true),
                    HighLimit2Enabled = table.Column<bool>(type: "INTEGER", nullable: true),
                    HighLimit2Notifying = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLimit1Value = table.Column<decimal>(type: "TEXT", nullable: true),
                    LowLimit1Enabled = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLimit1Notifying = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLimit2Value = table.Column<decimal>(type: "TEXT", nullable: true),
                    LowLimit2Enabled = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLimit2Notifying = table.Column<bool>(type: "INTEGER", nullable: true),
                    SensorSizeInBytes = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Uniqueness is per pair: DeviceUid "A" with GasChemicalSensorUid "g1" can sit
                    // beside "B" with "g1", while a second "A","g1" row is rejected.
                    table.PrimaryKey("PK_GasChemicalSensorEntity", x => new { x.DeviceUid, x.GasChemicalSensorUid });
                    // Restrict blocks removing a device that gas chemical sensor rows still point
                    // to; DeviceGuid is required, so every row must name an existing device.
                    table.ForeignKey(
                        name: "FK_GasChemicalSensorEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Unlike the analog tables, Precision, MaxValue and all four alarm values are
            // required, while the four alarm Enable flags stay nullable. An insert must therefore
            // supply every alarm value even when its flag is null or false. There is no MinValue
            // column. Voltage and SensorSizeInBytes are byte properties, limited to 0 through 255
            // in .NET even though the column is INTEGER.
            migrationBuilder.CreateTable(
                name: "MonitorEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    MonitorUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    MonitorTagNum = table.Column<string>(type: "TEXT", nullable: true),
                    Unit = table.Column<string>(type: "TEXT", nullable: true),
                    Precision = table.Column<int>(type: "INTEGER", nullable: false),
                    MaxValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    LowAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowAlarmValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    LowLowAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                    LowLowAlarmValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    HighAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                    HighAlarmValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    HighHighAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: true),
                    HighHighAlarmValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    ChargeType = table.Column<int>(type: "INTEGER", nullable: false),
                    MonitorSensorType = table.Column<int>(type: "INTEGER", nullable: false),
                    Voltage = table.Column<byte>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // MonitorUid only needs to be unique within one DeviceUid; the pair as a whole
                    // is the identity EF uses to track a row.
                    table.PrimaryKey("PK_MonitorEntity", x => new { x.DeviceUid, x.MonitorUid });
                    // Monitor rows, like the others, hold up a DeviceEntity delete until they are
                    // gone.
                    table.ForeignKey(
                        name: "FK_MonitorEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Follows MonitorEntity's alarm layout, except that the Enable flags are required too,
            // so every probe row holds a definite true or false for each alarm. ProbeType takes
            // the place of ChargeType, MonitorSensorType and Voltage, which this table lacks.
            migrationBuilder.CreateTable(
                name: "ProbeEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    ProbeUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    ProbeTagNum = table.Column<string>(type: "TEXT", nullable: true),
                    Unit = table.Column<string>(type: "TEXT", nullable: true),
                    Precision = table.Column<int>(type: "INTEGER", nullable: false),
                    MaxValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    LowAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                    LowAlarmValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    LowLowAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                    LowLowAlarmValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    HighAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                    HighAlarmValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    HighHighAlarmEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                    HighHighAlarmValue = table.Column<decimal>(type: "TEXT", nullable: false),
                    ProbeType = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // A row keyed DeviceUid "A", ProbeUid "p1" and another keyed "B", "p1" are
                    // distinct; a repeated "A", "p1" violates the key.
                    table.PrimaryKey("PK_ProbeEntity", x => new { x.DeviceUid, x.ProbeUid });
                    // The probe table adds one more reference that a DeviceEntity delete must
                    // clear first.
                    table.ForeignKey(
                        name: "FK_ProbeEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Holds the flow column set that the other flow tables repeat: optional tag and
            // address strings, a channel number, precision, unit codes, three point numbers and a
            // repeat-rule code. None of the int columns accept null, so an insert must give each a
            // value, zero included.
            migrationBuilder.CreateTable(
                name: "UltrasonicFlowEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    UltrasonicFlowUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    FlowMeterTagNum = table.Column<string>(type: "TEXT", nullable: true),
                    ChannelNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowMeterAddress = table.Column<string>(type: "TEXT", nullable: true),
                    FlowPrecision = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowVelocityUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRateRealtimePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRateCumulativePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowVelocityPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowCumulativeDataRepeatRuleCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key follows the same DeviceUid-plus-own-Uid pattern as every table in
                    // this migration.
                    table.PrimaryKey("PK_UltrasonicFlowEntity", x => new { x.DeviceUid, x.UltrasonicFlowUid });
                    // A restricted delete means flow rows never disappear as a side effect of
                    // deleting their device; the delete fails instead.
                    table.ForeignKey(
                        name: "FK_UltrasonicFlowEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Repeats UltrasonicFlowEntity's columns with identical names and types, then adds
            // four required heat columns: a unit code, realtime and cumulative point numbers, and
            // a repeat-rule code.
            migrationBuilder.CreateTable(
                name: "UltrasonicFlowAndHeatEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    UltrasonicFlowAndHeatUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    FlowMeterTagNum = table.Column<string>(type: "TEXT", nullable: true),
                    ChannelNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowMeterAddress = table.Column<string>(type: "TEXT", nullable: true),
                    FlowPrecision = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowVelocityUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRateRealtimePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRateCumulativePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowVelocityPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowCumulativeDataRepeatRuleCode = table.Column<int>(type: "INTEGER", nullable: false),
                    HeatUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    HeatRateRealtimePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    HeatRateCumulativePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    HeatCumulativeDataRepeatRuleCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The second key column is UltrasonicFlowAndHeatUid, so this table's
                    // identities are separate from those in UltrasonicFlowEntity even for the same
                    // device.
                    table.PrimaryKey("PK_UltrasonicFlowAndHeatEntity", x => new { x.DeviceUid, x.UltrasonicFlowAndHeatUid });
                    // The foreign key mirrors the plain flow table's, and so does its delete
                    // behavior.
                    table.ForeignKey(
                        name: "FK_UltrasonicFlowAndHeatEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Repeats the UltrasonicFlowEntity columns and adds an auxiliary-function code, three
            // columns spelled Dentisty, and two required decimals, LowerTraffic and UpperFlow.
            // Model properties and any raw SQL must use these names exactly as written, or they
            // will not match the columns.
            migrationBuilder.CreateTable(
                name: "UltrasonicSludgeFlowEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    UltrasonicSludgeFlowUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    FlowMeterTagNum = table.Column<string>(type: "TEXT", nullable: true),
                    ChannelNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowMeterAddress = table.Column<string>(type: "TEXT", nullable: true),
                    FlowPrecision = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowVelocityUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRateRealtimePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRateCumulativePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowVelocityPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowCumulativeDataRepeatRuleCode = table.Column<int>(type: "INTEGER", nullable: false),
                    AuxiliaryFunction = table.Column<int>(type: "INTEGER", nullable: false),
                    DentistyPrecision = table.Column<int>(type: "INTEGER", nullable: false),
                    DentistyUnit = table.Column<int>(type: "INTEGER", nullable: false),
                    DentistyRateRealtimePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    LowerTraffic = table.Column<decimal>(type: "TEXT", nullable: false),
                    UpperFlow = table.Column<decimal>(type: "TEXT", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The pair of DeviceUid and UltrasonicSludgeFlowUid must be unique; both parts
                    // are required strings.
                    table.PrimaryKey("PK_UltrasonicSludgeFlowEntity", x => new { x.DeviceUid, x.UltrasonicSludgeFlowUid });
                    // Sludge flow rows also keep their device from being deleted while they exist.
                    table.ForeignKey(
                        name: "FK_UltrasonicSludgeFlowEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Carries twelve required 16-bit masks: four for named states and State0 through
            // State7. As short values they range from -32768 to 32767, so a mask with its top bit
            // set reads back negative in .NET. Unit, Text and ShortText are optional; Name is
            // required, as in every table here.
            migrationBuilder.CreateTable(
                name: "DiscreteSensorEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    DiscreteSensorUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    Unit = table.Column<string>(type: "TEXT", nullable: true),
                    Text = table.Column<string>(type: "TEXT", nullable: true),
                    ShortText = table.Column<string>(type: "TEXT", nullable: true),
                    StateNormalMask = table.Column<short>(type: "INTEGER", nullable: false),
                    StateInaccessibleMask = table.Column<short>(type: "INTEGER", nullable: false),
                    StateUnknownMask = table.Column<short>(type: "INTEGER", nullable: false),
                    StateNotAvailableMask = table.Column<short>(type: "INTEGER", nullable: false),
                    State0Mask = table.Column<short>(type: "INTEGER", nullable: false),
                    State1Mask = table.Column<short>(type: "INTEGER", nullable: false),
                    State2Mask = table.Column<short>(type: "INTEGER", nullable: false),
                    State3Mask = table.Column<short>(type: "INTEGER", nullable: false),
                    State4Mask = table.Column<short>(type: "INTEGER", nullable: false),
                    State5Mask = table.Column<short>(type: "INTEGER", nullable: false),
                    State6Mask = table.Column<short>(type: "INTEGER", nullable: false),
                    State7Mask = table.Column<short>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // DiscreteSensorUid is scoped by DeviceUid, so two devices can each have a
                    // discrete sensor with the same Uid.
                    table.PrimaryKey("PK_DiscreteSensorEntity", x => new { x.DeviceUid, x.DiscreteSensorUid });
                    // Deleting a device with discrete sensors fails until those rows are removed.
                    table.ForeignKey(
                        name: "FK_DiscreteSensorEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Matches the UltrasonicFlowEntity layout with one name change: the cumulative point
            // column is FlowRate2CumulativePointNum, not FlowRateCumulativePointNum. Code that
            // maps both tables through one shape has to allow for that difference.
            migrationBuilder.CreateTable(
                name: "FlowMeterEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    FlowMeterUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    FlowMeterTagNum = table.Column<string>(type: "TEXT", nullable: true),
                    ChannelNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowMeterAddress = table.Column<string>(type: "TEXT", nullable: true),
                    FlowPrecision = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowVelocityUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRateRealtimePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRate2CumulativePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowVelocityPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowCumulativeDataRepeatRuleCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key is DeviceUid with FlowMeterUid; EF treats a change to either part as
                    // a different row, not an update.
                    table.PrimaryKey("PK_FlowMeterEntity", x => new { x.DeviceUid, x.FlowMeterUid });
                    // Flow meter rows restrict device deletion in the same way as the rest.
                    table.ForeignKey(
                        name: "FK_FlowMeterEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // A smaller flow table. Its tag and address columns carry a FuelFlowMeter prefix,
            // there are no velocity or cumulative columns, and a single FlowRatePointNum holds the
            // point number. SensorSizeInBytes is an int rather than the byte used by most of the
            // other flow tables.
            migrationBuilder.CreateTable(
                name: "FuelFlowMeterEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    FuelFlowMeterUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    FuelFlowMeterTagNum = table.Column<string>(type: "TEXT", nullable: true),
                    ChannelNum = table.Column<int>(type: "INTEGER", nullable: false),
                    FuelFlowMeterAddress = table.Column<string>(type: "TEXT", nullable: true),
                    FlowPrecision = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowUnits = table.Column<int>(type: "INTEGER", nullable: false),
                    FlowRatePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // FuelFlowMeterUid must not repeat within one DeviceUid.
                    table.PrimaryKey("PK_FuelFlowMeterEntity", x => new { x.DeviceUid, x.FuelFlowMeterUid });
                    // A device with fuel flow meter rows cannot be deleted until they are gone.
                    table.ForeignKey(
                        name: "FK_FuelFlowMeterEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Has no tag, address or text unit columns; its unit columns are int codes. Every
            // column in this table is required, including the two history enable flags. Unlike the
            // nullable flags in the analog and monitor tables, these flags always hold true or
            // false.
            migrationBuilder.CreateTable(
                name: "LevelSensorEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    LevelSensorUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    ChannelNum = table.Column<int>(type: "INTEGER", nullable: false),
                    LevelPrecision = table.Column<int>(type: "INTEGER", nullable: false),
                    LevelUnit = table.Column<int>(type: "INTEGER", nullable: false),
                    TemperaturePrecision = table.Column<int>(type: "INTEGER", nullable: false),
                    TemperatureUnit = table.Column<int>(type: "INTEGER", nullable: false),
                    AnomalyCode = table.Column<int>(type: "INTEGER", nullable: false),
                    LevelHistoryDataRepeatRuleCode = table.Column<int>(type: "INTEGER", nullable: false),
                    LevelRatePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    TemperatureRatePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    LevelHistoryFunctionEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                    Level1SlowHistoryPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    Level2SlowHistoryPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    TemperatureHistoryFunctionEnable = table.Column<bool>(type: "INTEGER", nullable: false),
                    TemperatureSlowHistoryPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // Level sensor identity is the pair of DeviceUid and LevelSensorUid, neither
                    // nullable.
                    table.PrimaryKey("PK_LevelSensorEntity", x => new { x.DeviceUid, x.LevelSensorUid });
                    // Restrict again: level sensor rows must be deleted before their device.
                    table.ForeignKey(
                        name: "FK_LevelSensorEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Follows the flow tables' pattern of optional tag and address strings with a required
            // channel number. The precision column is spelled LiquidPricisionLevel and has to be
            // referenced with that spelling. The remaining codes and point numbers are required
            // ints.
            migrationBuilder.CreateTable(
                name: "LiquidLevelEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    LiquidLevelUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    LiquidLevelTagNum = table.Column<string>(type: "TEXT", nullable: true),
                    ChannelNum = table.Column<int>(type: "INTEGER", nullable: false),
                    LiquidLevelAddress = table.Column<string>(type: "TEXT", nullable: true),
                    LiquidPricisionLevel = table.Column<int>(type: "INTEGER", nullable: false),
                    LiquidPositionUnit = table.Column<int>(type: "INTEGER", nullable: false),
                    LiquidLevelWarehouseCode = table.Column<int>(type: "INTEGER", nullable: false),
                    LiquidActualLevelPointPrecNum = table.Column<int>(type: "INTEGER", nullable: false),
                    LiquidLevelReal2MonthPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    LiquidLevelHistoryDataRepeatRuleCode = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // A duplicate DeviceUid and LiquidLevelUid pair fails on insert.
                    table.PrimaryKey("PK_LiquidLevelEntity", x => new { x.DeviceUid, x.LiquidLevelUid });
                    // Liquid level rows hold back a DeviceEntity delete just as the other sensor
                    // rows do.
                    table.ForeignKey(
                        name: "FK_LiquidLevelEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // The smallest table. Apart from its keys, Name and the device link, it stores only a
            // required AlarmSignType int and an int SensorSizeInBytes.
            migrationBuilder.CreateTable(
                name: "QualitativePointEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    QualitativePointUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    AlarmSignType = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<int>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // The key follows the shared pattern, with QualitativePointUid scoped by
                    // DeviceUid.
                    table.PrimaryKey("PK_QualitativePointEntity", x => new { x.DeviceUid, x.QualitativePointUid });
                    // Qualitative point rows restrict deleting their device as well.
                    table.ForeignKey(
                        name: "FK_QualitativePointEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Uses SwitchValueChannelNum where the other tables use ChannelNum, together with
            // required realtime and history point numbers and a SwitchFlag int.
            migrationBuilder.CreateTable(
                name: "SwitchValueSensorEntity",
                columns: table => new
                {
                    DeviceUid = table.Column<string>(type: "TEXT", nullable: false),
                    SwitchValueSensorUid = table.Column<string>(type: "TEXT", nullable: false),
                    Name = table.Column<string>(type: "TEXT", nullable: false),
                    SwitchValueChannelNum = table.Column<int>(type: "INTEGER", nullable: false),
                    SwitchValueRealtimePointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    SwitchValueHistoryPointNum = table.Column<int>(type: "INTEGER", nullable: false),
                    SwitchFlag = table.Column<int>(type: "INTEGER", nullable: false),
                    SensorSizeInBytes = table.Column<byte>(type: "INTEGER", nullable: false),
                    DeviceGuid = table.Column<Guid>(type: "TEXT", nullable: false)
                },
                constraints: table =>
                {
                    // A SwitchValueSensorUid may repeat only under a different DeviceUid.
                    table.PrimaryKey("PK_SwitchValueSensorEntity", x => new { x.DeviceUid, x.SwitchValueSensorUid });
                    // The last foreign key created; like all thirteen before it, it restricts
                    // deletes on DeviceEntity.
                    table.ForeignKey(
                        name: "FK_SwitchValueSensorEntity_DeviceEntity_DeviceGuid",
                        column: x => x.DeviceGuid,
                        principalTable: "DeviceEntity",
                        principalColumn: "DeviceGuid",
                        onDelete: ReferentialAction.Restrict);
                });

            // Indexes are added only after all fourteen tables exist. Each one covers the single
            // foreign-key column, which speeds up reading all sensors of one device and the check
            // a restricted delete on DeviceEntity makes against this table. No index is unique, so
            // many rows may share one DeviceGuid.
            migrationBuilder.CreateIndex(
                name: "IX_AnalogSensorEntity_DeviceGuid",
                table: "AnalogSensorEntity",
                column: "DeviceGuid");

            // Gas chemical sensors get the same non-unique DeviceGuid index, named by the
            // IX_table_column pattern used throughout.
            migrationBuilder.CreateIndex(
                name: "IX_GasChemicalSensorEntity_DeviceGuid",
                table: "GasChemicalSensorEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_MonitorEntity_DeviceGuid",
                table: "MonitorEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_ProbeEntity_DeviceGuid",
                table: "ProbeEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_UltrasonicFlowEntity_DeviceGuid",
                table: "UltrasonicFlowEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_UltrasonicFlowAndHeatEntity_DeviceGuid",
                table: "UltrasonicFlowAndHeatEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_UltrasonicSludgeFlowEntity_DeviceGuid",
                table: "UltrasonicSludgeFlowEntity",
                column: "DeviceGuid");

            // Discrete sensors are indexed on DeviceGuid only; the mask columns carry no index.
            migrationBuilder.CreateIndex(
                name: "IX_DiscreteSensorEntity_DeviceGuid",
                table: "DiscreteSensorEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_FlowMeterEntity_DeviceGuid",
                table: "FlowMeterEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_FuelFlowMeterEntity_DeviceGuid",
                table: "FuelFlowMeterEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_LevelSensorEntity_DeviceGuid",
                table: "LevelSensorEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_LiquidLevelEntity_DeviceGuid",
                table: "LiquidLevelEntity",
                column: "DeviceGuid");

            migrationBuilder.CreateIndex(
                name: "IX_QualitativePointEntity_DeviceGuid",
                table: "QualitativePointEntity",
                column: "DeviceGuid");

            // The fourteenth and last index; every table created in Up now has exactly one index
            // on DeviceGuid besides its primary key.
            migrationBuilder.CreateIndex(
                name: "IX_SwitchValueSensorEntity_DeviceGuid",
                table: "SwitchValueSensorEntity",
                column: "DeviceGuid");
        }

        /// <inheritdoc />
        protected override void Down(MigrationBuilder migrationBuilder)
        {
            // Reverses Up by dropping the fourteen tables. Their indexes and foreign keys go with
            // them, so no separate DropIndex calls are needed, and every row in these tables is
            // lost. The drop order among them does not matter because none references another.
            // DeviceEntity stays, since this migration did not create it.
            migrationBuilder.DropTable(
                name: "AnalogSensorEntity");

            migrationBuilder.DropTable(
                name: "GasChemicalSensorEntity");

            migrationBuilder.DropTable(
                name: "MonitorEntity");

            migrationBuilder.DropTable(
                name: "ProbeEntity");

            migrationBuilder.DropTable(
                name: "UltrasonicFlowEntity");

            migrationBuilder.DropTable(
                name: "UltrasonicFlowAndHeatEntity");

            // Dropping the sludge table also removes its LowerTraffic and UpperFlow values;
            // nothing else in the schema holds them.
            migrationBuilder.DropTable(
                name: "UltrasonicSludgeFlowEntity");

            migrationBuilder.DropTable(
                name: "DiscreteSensorEntity");

            migrationBuilder.DropTable(
                name: "FlowMeterEntity");

            migrationBuilder.DropTable(
                name: "FuelFlowMeterEntity");

            migrationBuilder.DropTable(
                name: "LevelSensorEntity");

            migrationBuilder.DropTable(
                name: "LiquidLevelEntity");

            migrationBuilder.DropTable(
                name: "QualitativePointEntity");

            // After this last drop, DeviceEntity rows can be deleted without the restrict checks
            // these tables imposed.
            migrationBuilder.DropTable(
                name: "SwitchValueSensorEntity");
        }
    }
}
