/*
 * Classifies EDeviceType values and builds device entities from them. Static lists and boolean
 * extension predicates sort types into groups: child inputs of multi-input modules, power
 * supplies, placeholder module types, drag rules within a zone, and detector families.
 * GetParentModule links each child input to its possible module types, and GetNextDevice with
 * GetPreviousDevice walks the RGB display inputs in a fixed order. CreateDevice turns a type into
 * a new entity, and GetDeviceType turns a raw serial number and type byte into a type using the
 * serial ranges in DeviceInfoHelper.DeviceInfos. No member keeps state apart from the readonly
 * list fields.
 */
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Helpers;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

/// <summary>
/// Most members are extension methods on EDeviceType, so they are called as type.IsPowerSupply().
/// CreateDevice and GetDeviceType take their argument as an ordinary static parameter.
/// </summary>
public static class DeviceTypeHelper
{
    #region Add Devices

    /// <summary>
    /// Holds the same eight Amz180 child types that GetParentModule maps to Amz180Module and that
    /// IsMultiInputModule reports as true. If a type is added here, it must also be added to both
    /// switches, or GetParentModule will throw for it.
    /// </summary>
    internal static readonly List<EDeviceType> Amz180AddDeviceList = [EDeviceType.Amz180DetectorLeft, EDeviceType.Amz180DetectorTop, EDeviceType.Amz180DetectorRight,EDeviceType.Amz180TamperTop,
                                                                    EDeviceType.Amz180TamperMiddle,EDeviceType.Amz180TamperBottom,EDeviceType.Amz180bDetectorLeft,EDeviceType.Amz180bDetectorRight];
    /// <summary>
    /// Holds the four Amr104 child inputs, and every one of them has Amr104Module as its parent in
    /// GetParentModule.
    /// </summary>
    internal static readonly List<EDeviceType> Amr104AddDeviceList = [EDeviceType.Amr104DetectorLeft, EDeviceType.Amr104DetectorTop, EDeviceType.Amr104DetectorRight, EDeviceType.Amr104TamperLeft];
    /// <summary>
    /// Holds three mode inputs and three tamper panels, and all six resolve to Amc142Module.
    /// CreateDevice makes EntryDevice for the first four and ExitDevice for the two side tamper
    /// panels.
    /// </summary>
    internal static readonly List<EDeviceType> Amc142AddDeviceList = [EDeviceType.Amc142Mode1, EDeviceType.Amc142Mode2, EDeviceType.Amc142Mode3,
                                                                    EDeviceType.Amc142TamperUpPanel, EDeviceType.Amc142TamperRightPanel, EDeviceType.Amc142TamperLeftPanel];
    /// <summary>
    /// Holds the eight Amz144 inputs under Amz144Module. CreateDevice splits them four EntryDevice
    /// and four ExitDevice, in the order listed here.
    /// </summary>
    internal static readonly List<EDeviceType> Amz144AddDeviceList = [EDeviceType.Amz144Det1AlarmLeft, EDeviceType.Amz144Det2AlarmLeft, EDeviceType.Amz144Det3AlarmLeft, EDeviceType.Amz144Det1AlarmRight,
                                                                    EDeviceType.Amz144Det2AlarmRight, EDeviceType.Amz144Det3AlarmRight, EDeviceType.Amz144Det1Tamper, EDeviceType.Amz144Det2Tamper];
    /// <summary>
    /// Matches the set tested by IsAMPC, and all three members have AMPCPort as their parent.
    /// </summary>
    internal static readonly List<EDeviceType> AMPCAddDeviceList = [EDeviceType.AmpcMode1, EDeviceType.AmpcMode2, EDeviceType.AmpcMode3];
    /// <summary>
    /// These three inputs can sit under any of Display through Display4, so GetParentModule returns
    /// four candidates for them rather than one.
    /// </summary>
    internal static readonly List<EDeviceType> DisplayDeviceList = [EDeviceType.DisplayError, EDeviceType.DisplayBattery, EDeviceType.DisplayOccupation];
    /// <summary>
    /// The order here is the chain that GetNextDevice and GetPreviousDevice follow, from
    /// RDisplayError through to BDisplayBattery. If you reorder this list, update those two
    /// switches to match.
    /// </summary>
    internal static readonly List<EDeviceType> DisplayRGBDeviceList = [EDeviceType.RDisplayError, EDeviceType.RDisplayBattery,EDeviceType.RDisplayOccupation,EDeviceType.RDisplayArm,
                                                                    EDeviceType.GDisplayError, EDeviceType.GDisplayBattery, EDeviceType.GDisplayOccupation, EDeviceType.GDisplayArm,
                                                                    EDeviceType.BDisplayError, EDeviceType.BDisplayBattery];
    /// <summary>
    /// Matches exactly the five types tested by IsPowerSupply, and CreateDevice builds a
    /// PowerSupplyDevice for each of them.
    /// </summary>
    internal static readonly List<EDeviceType> PSDeviceList = [EDeviceType.BatteryCharger, EDeviceType.Svps, EDeviceType.DdUps, EDeviceType.DdUpsFull, EDeviceType.DdUpsLite];

    #endregion Add Devices

    /// <summary>
    /// Returns true for the 42 types in the seven module child lists above: Amz180, Amr104, Amc142,
    /// Amz144, AMPC, Display and RGB display. It does not cover PSDeviceList. These are exactly the
    /// types for which GetParentModule returns a value instead of throwing.
    /// </summary>
    public static bool IsMultiInputModule(this EDeviceType type) => type switch
    {
        EDeviceType.Amz180DetectorLeft => true,
        EDeviceType.Amz180DetectorRight => true,
        EDeviceType.Amz180DetectorTop => true,
        EDeviceType.Amz180TamperTop => true,
        EDeviceType.Amz180TamperMiddle => true,
        EDeviceType.Amz180TamperBottom => true,
        EDeviceType.Amz180bDetectorLeft => true,
        EDeviceType.Amz180bDetectorRight => true,

        EDeviceType.Amr104DetectorLeft => true,
        EDeviceType.Amr104DetectorRight => true,
        EDeviceType.Amr104DetectorTop => true,
        EDeviceType.Amr104TamperLeft => true,

        EDeviceType.Amc142Mode1 => true,
        EDeviceType.Amc142Mode2 => true,
        EDeviceType.Amc142Mode3 => true,
        EDeviceType.Amc142TamperUpPanel => true,
        EDeviceType.Amc142TamperRightPanel => true,
        EDeviceType.Amc142TamperLeftPanel => true,

        EDeviceType.Amz144Det1AlarmLeft => true,
        EDeviceType.Amz144Det2AlarmLeft => true,
        EDeviceType.Amz144Det3AlarmLeft => true,
        EDeviceType.Amz144Det1AlarmRight => true,
        EDeviceType.Amz144Det2AlarmRight => true,
        EDeviceType.Amz144Det3AlarmRight => true,
        EDeviceType.Amz144Det1Tamper => true,
        EDeviceType.Amz144Det2Tamper => true,

        EDeviceType.AmpcMode1 => true,
        EDeviceType.AmpcMode2 => true,
        EDeviceType.AmpcMode3 => true,

        EDeviceType.DisplayError => true,
        EDeviceType.DisplayBattery => true,
        EDeviceType.DisplayOccupation => true,
        EDeviceType.RDisplayError => true,
        EDeviceType.RDisplayBattery => true,
        EDeviceType.RDisplayOccupation => true,
        EDeviceType.RDisplayArm => true,
        EDeviceType.GDisplayError => true,
        EDeviceType.GDisplayBattery => true,
        EDeviceType.GDisplayOccupation => true,
        EDeviceType.GDisplayArm => true,
        EDeviceType.BDisplayError => true,
        EDeviceType.BDisplayBattery => true,

        _ => false
    };

    /// <summary>
    /// Is a pattern test that gives the same answer as PSDeviceList.Contains(type), without a list
    /// lookup.
    /// </summary>
    public static bool IsPowerSupply(this EDeviceType type) => type is EDeviceType.BatteryCharger or EDeviceType.Svps or EDeviceType.DdUps or EDeviceType.DdUpsFull or EDeviceType.DdUpsLite;

    public static bool IsAMPC(this EDeviceType type) => type is EDeviceType.AmpcMode1 or EDeviceType.AmpcMode2 or EDeviceType.AmpcMode3;

    /// <summary>
    /// Covers the 13 module and virtual container types. The inputs of these types are separate
    /// child types. Every parent that GetParentModule can return is in this set, along with
    /// IprVirtual and IprVirtual2. GetDeviceType uses this test to decide whether to look for a
    /// matching child input by serial number.
    /// </summary>
    public static bool IsFakeDevice(this EDeviceType type) => type switch
    {
        EDeviceType.IprVirtual => true,
        EDeviceType.Amz180Module => true,
        EDeviceType.Amr104Module => true,
        EDeviceType.Amc142Module => true,
        EDeviceType.Amz144Module => true,
        EDeviceType.AMPCPort => true,
        EDeviceType.IprVirtual2 => true,
        EDeviceType.Display => true,
        EDeviceType.Display2 => true,
        EDeviceType.Display3 => true,
        EDeviceType.Display4 => true,
        EDeviceType.RgbDisplay => true,
        EDeviceType.RgbDisplay2 => true,
        _ => false
    };

    /// <summary>
    /// Is the fake set without AMPCPort, RgbDisplay and RgbDisplay2. For example, IprVirtual gives
    /// true and RgbDisplay gives false.
    /// </summary>
    public static bool IsEditDeviceConfig(this EDeviceType type) =>
        type is EDeviceType.IprVirtual or EDeviceType.Amz180Module or EDeviceType.Amr104Module or EDeviceType.Amc142Module or EDeviceType.Amz144Module or EDeviceType.IprVirtual2
            or EDeviceType.Display or EDeviceType.Display2 or EDeviceType.Display3 or EDeviceType.Display4;

    /// <summary>
    /// Together with IsDragDeviceAndChildren, this divides the 13 fake types with no overlap: ten
    /// are here, along with Pse, and the other three are in IsDragDeviceAndChildren.
    /// </summary>
    public static bool IsNoDragDeviceInZone(this EDeviceType type) =>
        type is EDeviceType.Pse or EDeviceType.Amz180Module or EDeviceType.Amr104Module or EDeviceType.Amc142Module or EDeviceType.Amz144Module
            or EDeviceType.Display or EDeviceType.Display2 or EDeviceType.Display3 or EDeviceType.Display4 or EDeviceType.RgbDisplay or EDeviceType.RgbDisplay2;
    /// <summary>
    /// Holds the three fake types left out of IsNoDragDeviceInZone: the two IPR virtual containers
    /// and AMPCPort.
    /// </summary>
    public static bool IsDragDeviceAndChildren(this EDeviceType type) => type is EDeviceType.IprVirtual or EDeviceType.AMPCPort or EDeviceType.IprVirtual2;
    /// <summary>
    /// Returns every module type that may own the given child input. Display-family inputs have
    /// more than one possible parent; for example, DisplayBattery gives four and GDisplayArm gives
    /// two. Call it only for types where IsMultiInputModule is true, because any other type throws
    /// ArgumentOutOfRangeException. A new list is built on each call.
    /// </summary>
    public static List<EDeviceType> GetParentModule(this EDeviceType type) => type switch
    {
        EDeviceType.Amz180DetectorLeft or EDeviceType.Amz180DetectorTop or EDeviceType.Amz180DetectorRight or EDeviceType.Amz180TamperTop or
        EDeviceType.Amz180TamperMiddle or EDeviceType.Amz180TamperBottom or EDeviceType.Amz180bDetectorLeft or EDeviceType.Amz180bDetectorRight
        => [EDeviceType.Amz180Module],
        EDeviceType.Amr104DetectorLeft or EDeviceType.Amr104DetectorTop or EDeviceType.Amr104DetectorRight or EDeviceType.Amr104TamperLeft
        => [EDeviceType.Amr104Module],
        EDeviceType.Amc142Mode1 or EDeviceType.Amc142Mode2 or EDeviceType.Amc142Mode3 or EDeviceType.Amc142TamperUpPanel or
        EDeviceType.Amc142TamperRightPanel or EDeviceType.Amc142TamperLeftPanel => [EDeviceType.Amc142Module],
        EDeviceType.Amz144Det1AlarmLeft or EDeviceType.Amz144Det2AlarmLeft or EDeviceType.Amz144Det3AlarmLeft or EDeviceType.Amz144Det1AlarmRight or
        EDeviceType.Amz144Det2AlarmRight or EDeviceType.Amz144Det3AlarmRight or EDeviceType.Amz144Det1Tamper or EDeviceType.Amz144Det2Tamper
        => [EDeviceType.Amz144Module],
        EDeviceType.AmpcMode1 or EDeviceType.AmpcMode2 or EDeviceType.AmpcMode3 => [EDeviceType.AMPCPort],
        EDeviceType.DisplayError or EDeviceType.DisplayBattery or EDeviceType.DisplayOccupation
        => [EDeviceType.Display, EDeviceType.Display2, EDeviceType.Display3, EDeviceType.Display4],
        EDeviceType.RDisplayError or EDeviceType.RDisplayBattery or EDeviceType.RDisplayOccupation or
        EDeviceType.GDisplayError or EDeviceType.GDisplayBattery or EDeviceType.GDisplayOccupation or EDeviceType.RDisplayArm or EDeviceType.GDisplayArm
        or EDeviceType.BDisplayError or EDeviceType.BDisplayBattery => [EDeviceType.RgbDisplay, EDeviceType.RgbDisplay2],
        _ => throw new ArgumentOutOfRangeException(nameof(type), type, null),
    };

    /// <summary>
    /// Is a fixed mix of entrance panel types, four Amc142 inputs, the four left/right Det alarm
    /// inputs of the Amz144 and DdUps. It does not follow any single module list.
    /// </summary>
    public static bool IsFailureDevice(this EDeviceType type) =>
        type is EDeviceType.EntrancePanel or EDeviceType.EntryPanelAmz18 or EDeviceType.EntryPanelAmr10 or EDeviceType.EntryPanelAmz14Set
            or EDeviceType.Amc142Mode1 or EDeviceType.Amc142Mode2 or EDeviceType.Amc142Mode3 or EDeviceType.Amc142TamperUpPanel
            or EDeviceType.Amz144Det1AlarmLeft or EDeviceType.Amz144Det2AlarmLeft or EDeviceType.Amz144Det3AlarmLeft or EDeviceType.Amz144Det1AlarmRight
            or EDeviceType.DdUps;

    /// <summary>
    /// Steps forward one place along the DisplayRGBDeviceList order. BDisplayBattery, the last
    /// entry, returns null, and so does any type outside the list. For example, RDisplayArm gives
    /// GDisplayError, so the chain crosses from the R group into the G group.
    /// </summary>
    public static EDeviceType? GetNextDevice(this EDeviceType type) => type switch
    {
        EDeviceType.RDisplayError => EDeviceType.RDisplayBattery,
        EDeviceType.RDisplayBattery => EDeviceType.RDisplayOccupation,
        EDeviceType.RDisplayOccupation => EDeviceType.RDisplayArm,
        EDeviceType.RDisplayArm => EDeviceType.GDisplayError,
        EDeviceType.GDisplayError => EDeviceType.GDisplayBattery,
        EDeviceType.GDisplayBattery => EDeviceType.GDisplayOccupation,
        EDeviceType.GDisplayOccupation => EDeviceType.GDisplayArm,
        EDeviceType.GDisplayArm => EDeviceType.BDisplayError,
        EDeviceType.BDisplayError => EDeviceType.BDisplayBattery,
        _ => null
    };

    /// <summary>
    /// Is the exact inverse of GetNextDevice over the ten RGB inputs:
    /// GetPreviousDevice(GetNextDevice(t)) == t for every t except BDisplayBattery. RDisplayError,
    /// the first entry, returns null.
    /// </summary>
    public static EDeviceType? GetPreviousDevice(this EDeviceType type) => type switch
    {
        EDeviceType.RDisplayBattery => EDeviceType.RDisplayError,
        EDeviceType.RDisplayOccupation => EDeviceType.RDisplayBattery,
        EDeviceType.RDisplayArm => EDeviceType.RDisplayOccupation,
        EDeviceType.GDisplayError => EDeviceType.RDisplayArm,
        EDeviceType.GDisplayBattery => EDeviceType.GDisplayError,
        EDeviceType.GDisplayOccupation => EDeviceType.GDisplayBattery,
        EDeviceType.GDisplayArm => EDeviceType.GDisplayOccupation,
        EDeviceType.BDisplayError => EDeviceType.GDisplayArm,
        EDeviceType.BDisplayBattery => EDeviceType.BDisplayError,
        _ => null
    };

    /// <summary>
    /// Covers the four Dtu variants plus Pse.
    /// </summary>
    public static bool IsVestaDetector(this EDeviceType type) => type is EDeviceType.Dtu or EDeviceType.DtuIpr or EDeviceType.DtuLongRange or
        EDeviceType.DtuShortRange or EDeviceType.Pse;

    /// <summary>
    /// Is the same as IsVestaDetector without Pse, so a Pse counts as a detector but not as a child
    /// detector.
    /// </summary>
    public static bool IsVestaDetectorChild(this EDeviceType type) => type is EDeviceType.Dtu or EDeviceType.DtuIpr or EDeviceType.DtuLongRange or EDeviceType.DtuShortRange;

    /// <summary>
    /// Creates a new, empty entity of the concrete Device subclass that belongs to the given type.
    /// Module containers, virtual types and display parents get a plain Device, while child inputs
    /// get EntryDevice or ExitDevice. Any type that is not listed throws
    /// ArgumentOutOfRangeException, so each new EDeviceType member needs its own arm here before it
    /// can be created.
    /// </summary>
    public static Device CreateDevice(EDeviceType deviceType) => deviceType switch
    {
        EDeviceType.MasterPanel or EDeviceType.SwingPanel => new Panel(),
        EDeviceType.Dtu or EDeviceType.DtuLongRange or EDeviceType.DtuShortRange => new DetectorDevice(),
        EDeviceType.DtuIpr or EDeviceType.Txb or EDeviceType.Amc142Panel or EDeviceType.WiremapControl => new DetectorIprDevice(),
        EDeviceType.IprVirtual or EDeviceType.IprVirtual2 => new Device(),
        EDeviceType.Pse => new PowerSupplyDevice(),
        EDeviceType.EntrancePanel => new EntryDevice(),
        EDeviceType.EntryPanelAmz18 => new EntryDevice(),
        EDeviceType.EntryPanelAmr10 => new EntryDevice(),
        EDeviceType.EntryPanelAmz14Set => new EntryDevice(),
        EDeviceType.ExitPanel => new ExitDevice(),
        EDeviceType.ExitPanelAmz18 => new ExitDevice(),
        EDeviceType.SwingReset or EDeviceType.MagicDustcap => new AMKDevice(),
        EDeviceType.ExitPanelAmr10 => new ExitDevice(),
        EDeviceType.ExitPanelAmz14Set => new ExitDevice(),
        EDeviceType.Amz180Module => new Device(),
        EDeviceType.Amr104Module => new Device(),
        EDeviceType.Amc142Module => new Device(),
        EDeviceType.Amz144Module => new Device(),

        EDeviceType.Amz180DetectorLeft => new EntryDevice(),
        EDeviceType.Amz180DetectorTop => new EntryDevice(),
        EDeviceType.Amz180DetectorRight => new EntryDevice(),
        EDeviceType.Amz180TamperTop => new EntryDevice(),
        EDeviceType.Amz180TamperMiddle => new EntryDevice(),
        EDeviceType.Amz180TamperBottom => new EntryDevice(),
        EDeviceType.Amz180bDetectorLeft => new EntryDevice(),
        EDeviceType.Amz180bDetectorRight => new EntryDevice(),

        EDeviceType.Amr104DetectorLeft => new ExitDevice(),
        EDeviceType.Amr104DetectorTop => new ExitDevice(),
        EDeviceType.Amr104DetectorRight => new ExitDevice(),
        EDeviceType.Amr104TamperLeft => new ExitDevice(),

        EDeviceType.Amc142Mode1 => new EntryDevice(),
        EDeviceType.Amc142Mode2 => new EntryDevice(),
        EDeviceType.Amc142Mode3 => new EntryDevice(),
        EDeviceType.Amc142TamperUpPanel => new EntryDevice(),
        EDeviceType.Amc142TamperRightPanel => new ExitDevice(),
        EDeviceType.Amc142TamperLeftPanel => new ExitDevice(),

        EDeviceType.Amz144Det1AlarmLeft => new EntryDevice(),
        EDeviceType.Amz144Det2AlarmLeft => new EntryDevice(),
        EDeviceType.Amz144Det3AlarmLeft => new EntryDevice(),
        EDeviceType.Amz144Det1AlarmRight => new EntryDevice(),
        EDeviceType.Amz144Det2AlarmRight => new ExitDevice(),
        EDeviceType.Amz144Det3AlarmRight => new ExitDevice(),
        EDeviceType.Amz144Det1Tamper => new ExitDevice(),
        EDeviceType.Amz144Det2Tamper => new ExitDevice(),

        EDeviceType.Ipda => new IPDADevice(),
        EDeviceType.MemsGyro => new Device(),
        EDeviceType.PsdReader => new Device(),
        EDeviceType.NvrtVirtual or EDeviceType.NvrtVirtual2 or EDeviceType.NvrtVirtual3 or EDeviceType.NvrtVirtual4 => new Device(),
        EDeviceType.UdpSha => new UDPSHADevice(),
        EDeviceType.BatteryCharger or EDeviceType.Svps or EDeviceType.DdUps or EDeviceType.DdUpsLite or EDeviceType.DdUpsFull => new PowerSupplyDevice(),
        EDeviceType.AMPCPort => new Device(),
        EDeviceType.AmpcMode1 => new AMPCEntryDevice(),
        EDeviceType.AmpcMode2 => new AMPCEntryDevice(),
        EDeviceType.AmpcMode3 => new AMPCExitDevice(),
        EDeviceType.UdpVirtual => new UDPDevice(),
        EDeviceType.LtgEntryPanel => new EntryDevice(),
        EDeviceType.Ipt or EDeviceType.IptBypass => new IPTDevice(),
        EDeviceType.Ipf or EDeviceType.IpfBypass => new IPFDevice(),
        EDeviceType.WirelessReceiver or EDeviceType.WirelessRepeater or EDeviceType.AmsSiren or EDeviceType.Graphalarm => new SirenDevice(),
        EDeviceType.Display => new Device(),
        EDeviceType.Display2 => new Device(),
        EDeviceType.Display3 => new Device(),
        EDeviceType.Display4 => new Device(),
        EDeviceType.DisplayError => new ExitDevice(),
        EDeviceType.DisplayBattery => new ExitDevice(),
        EDeviceType.DisplayOccupation => new ExitDevice(),
        EDeviceType.RgbDisplay => new Device(),
        EDeviceType.RgbDisplay2 => new Device(),
        EDeviceType.RDisplayError => new ExitDevice(),
        EDeviceType.RDisplayBattery => new ExitDevice(),
        EDeviceType.RDisplayOccupation => new ExitDevice(),
        EDeviceType.RDisplayArm => new ExitDevice(),
        EDeviceType.GDisplayError => new ExitDevice(),
        EDeviceType.GDisplayBattery => new ExitDevice(),
        EDeviceType.GDisplayOccupation => new ExitDevice(),
        EDeviceType.GDisplayArm => new ExitDevice(),
        EDeviceType.BDisplayError => new ExitDevice(),
        EDeviceType.BDisplayBattery => new ExitDevice(),
        EDeviceType.DisplayAmz180Right => new IPDDevice(),
        EDeviceType.Siren => new Modbus(),
        EDeviceType.EntryPanelMiddleAmz180 => new EntryDevice(),
        EDeviceType.UdpRealTime => new UDPDevice(),
        EDeviceType.IpdVirtual2 => new IPDLDevice(),
        EDeviceType.PooVirtual2 => new PooDevice(),
        EDeviceType.ExitPanelMiddleAmz180 => new ExitDevice(),
        EDeviceType.ExitPanelMiddleRamp => new ExitDevice(),
        EDeviceType.ExitPanelMiddleRampMerkeset => new ExitDevice(),
        EDeviceType.D_64 or EDeviceType.DC3232 or EDeviceType.DCWF or EDeviceType.DCF => new Device(),
        EDeviceType.AMZ_1_NC or EDeviceType.AMZ_1_NO or EDeviceType.AM_NC or EDeviceType.ModuleDetectionArmlinkA or EDeviceType.io102 or EDeviceType.io102_ex => new EntryDevice(),
        EDeviceType.AMU or EDeviceType.OutputModule_AVO => new ExitDevice(),
        EDeviceType.SirenCombo_Off or EDeviceType.SirenCombo_Normal or EDeviceType.SirenCombo_Fire or EDeviceType.SirenCombo_FireAndGuard => new SirenDevice(),
        EDeviceType.FDMSHA or EDeviceType.FDMSHABeep or EDeviceType.FDMSHA_Eridan => new DetectorIprDevice(),
        EDeviceType.SmokeChamber or EDeviceType.SmokeOpenSpace or EDeviceType.Combined => new DetectorDevice(),
        EDeviceType.IPD => new IPDDevice(),
        EDeviceType.IP_T => new IPDLDevice(),
        EDeviceType.PS12 or EDeviceType.Expander_v2 or EDeviceType.BPR_Akb or EDeviceType.BPR_All or EDeviceType.BPR_Out or EDeviceType.BPR_Vzlom => new PowerSupplyDevice(),
        EDeviceType.Slave or EDeviceType.TabloCombo or EDeviceType.TabloCombo_WithSensors or EDeviceType.TabloRM2 or EDeviceType.TabloRM2_WithSensors
            or EDeviceType.Module or EDeviceType.HeadAdapter or EDeviceType.fp_01_d or EDeviceType.fp_01_d_ex or EDeviceType.ic_mb => new Device(),
        _ => throw new ArgumentOutOfRangeException(nameof(deviceType), deviceType, null)
    };

    /// <summary>
    /// Turns a device's serial number into an EDeviceType. The type byte is only read for the
    /// ExitPanelMiddleAmz180 range. Every path in the loop body returns, so only the first
    /// DeviceInfos entry whose range contains the serial decides the result, and the enumeration
    /// order of DeviceInfos matters when ranges overlap.
    /// </summary>
    public static EDeviceType GetDeviceType(uint serialNumber, byte type)
    {

        // Both range bounds are inclusive, so a serial equal to MinSerialNumber or MaxSerialNumber
        // counts as a match.
        foreach (var deviceInfo in DeviceInfoHelper.DeviceInfos.Where(deviceInfo => serialNumber >= deviceInfo.Value.MinSerialNumber && serialNumber <= deviceInfo.Value.MaxSerialNumber))
        {
            switch (deviceInfo.Key)
            {
                // Inside the Pse range, only serials that are multiples of 100 stay Pse. For
                // example, a serial ending in 00 falls through to the IsFakeDevice test and
                // returns Pse, while one ending in 45 returns DtuShortRange.
                case EDeviceType.Pse when serialNumber % 100 != 0:
                    return EDeviceType.DtuShortRange;
                // The same serial range serves three types, and the type byte chooses between
                // them.
                case EDeviceType.ExitPanelMiddleAmz180:
                    // Type 27 gives ExitPanelMiddleRamp and type 28 gives
                    // ExitPanelMiddleRampMerkeset; every other value keeps ExitPanelMiddleAmz180.
                    return type switch
                    {
                        27 => EDeviceType.ExitPanelMiddleRamp,
                        28 => EDeviceType.ExitPanelMiddleRampMerkeset,
                        _ => EDeviceType.ExitPanelMiddleAmz180
                    };
            }

            // Any type that is not a module container or virtual type is returned as the range
            // owner with no further checks.
            if (!deviceInfo.Key.IsFakeDevice())
                return deviceInfo.Key;

            // Looks up the fake type's child list through DeviceHelper.GetMultiModulesList, using
            // Display2 in place of Display. It keeps the children whose own MinSerialNumber in
            // DeviceInfos equals the last decimal digit of the serial. For example, a serial
            // ending in 3 matches the child whose MinSerialNumber is 3.
            foreach (var device in DeviceHelper.GetMultiModulesList(deviceInfo.Key == EDeviceType.Display ? EDeviceType.Display2 : deviceInfo.Key, false)
                         .Where(device => serialNumber % 10 == DeviceInfoHelper.DeviceInfos[device].MinSerialNumber))
            {
                // The first child that matches is returned, in list order, and the rest are
                // ignored.
                return device;
            }

            // If no child's MinSerialNumber matches the last digit, the container type itself is
            // returned.
            return deviceInfo.Key;
        }

        // A serial outside every range in DeviceInfos falls back to SwingPanel rather than
        // throwing.
        return EDeviceType.SwingPanel;
    }
}
