/*
 * Gives each device type an int value and puts a DeviceGroupAttribute on every field, naming one
 * of the EDeviceGroup groups; no attribute here passes a priority, so Priority is 0 throughout. A
 * member written as Name = Other takes Other's number when compiled, even if Other is declared
 * further down, so many numbers carry two to four names. Explicit values lie between 0 and 255,
 * and some numbers in that range, such as 7 and 12, belong to no member. Since names can share a
 * value, a switch cannot give two of them separate cases, and turning a value back into a name
 * returns only one of its names.
 */
using TallaRen.Vesta.Common.Attribute;

namespace TallaRen.Vesta.Common.Enums;

/// <summary>
/// Device types. Stored as an int in Devices.Type; the values pinned by the migrations' data (UnionDevice, UDPTypeEntry, AVOFix, UpdateAMRSetings, MovePS, AddLedStartStop) keep those numbers.
/// </summary>
public enum EDeviceType
{
    /// <summary>
    /// MasterPanel, AMC1_4_2 and Panel are all 0, so an unset EDeviceType field, or
    /// default(EDeviceType), compares equal to each of the three.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    MasterPanel = 0,
    [DeviceGroup(EDeviceGroup.None)]
    AMC1_4_2 = MasterPanel,
    [DeviceGroup(EDeviceGroup.None)]
    Panel = MasterPanel,
    [DeviceGroup(EDeviceGroup.None)]
    Dtu = 1,
    [DeviceGroup(EDeviceGroup.None)]
    DtuIpr = 2,
    [DeviceGroup(EDeviceGroup.None)]
    DtuLongRange = 3,
    [DeviceGroup(EDeviceGroup.None)]
    DtuShortRange = 4,
    [DeviceGroup(EDeviceGroup.BPCS)]
    PowerSupply485 = 5,
    [DeviceGroup(EDeviceGroup.BPCS)]
    Pse = 6,
    /// <summary>
    /// The four SH names and the AMC1_42_Exit1 and AMC1_42_Exit2 names below point at Amc142
    /// members declared further down, so they hold 189, 190, 191, 188, 192 and 193. The numbers 7
    /// to 10, 12 and 14 between them belong to no member, so (EDeviceType)7 is a value without a
    /// name.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    AMC1_4_2_SH1 = Amc142Mode1,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMC1_4_2_SH2 = Amc142Mode2,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMC1_4_2_SH3 = Amc142Mode3,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMC1_4_2_SH4 = Amc142TamperUpPanel,
    [DeviceGroup(EDeviceGroup.None)]
    ExitPanelAmr10 = 11,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMC1_42_Exit1 = Amc142TamperRightPanel,
    [DeviceGroup(EDeviceGroup.None)]
    SwingReset = 13,
    [DeviceGroup(EDeviceGroup.None)]
    AMK = SwingReset,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMC1_42_Exit2 = Amc142TamperLeftPanel,
    [DeviceGroup(EDeviceGroup.Modules)]
    OutputModule_AVO = 15,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMU = 16,
    /// <summary>
    /// AM_04_Exit1 to AM_04_Exit4 are 28 to 31 in order, taken from the Amr104 members declared
    /// further down, which carry the same Modules group.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    AM_04_Exit1 = Amr104DetectorLeft,
    [DeviceGroup(EDeviceGroup.Modules)]
    AM_04_Exit2 = Amr104DetectorTop,
    [DeviceGroup(EDeviceGroup.Modules)]
    AM_04_Exit3 = Amr104DetectorRight,
    [DeviceGroup(EDeviceGroup.Modules)]
    AM_04_Exit4 = Amr104TamperLeft,
    /// <summary>
    /// The AMZ1_44 and Am1_OutExit names take Amz144 numbers that do not follow their suffixes.
    /// AMZ1_44InvEntry1 is 195 but AMZ1_44InvEntry4 is 194, Am1_OutExit4 is 198, below Am1_OutExit3
    /// at 201, and AMZ1X44 is the module itself at 172. Adding 1 to one of these values therefore
    /// does not give the next name in the list.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ1_44InvEntry1 = Amz144Det1AlarmLeft,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ1_44InvEntry2 = Amz144Det2AlarmLeft,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ1_44InvEntry3 = Amz144Det3AlarmLeft,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ1_44InvEntry4 = Amz144Det1AlarmRight,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ1X44 = Amz144Module,
    [DeviceGroup(EDeviceGroup.Modules)]
    Am1_OutExit1 = Amz144Det2AlarmRight,
    [DeviceGroup(EDeviceGroup.Modules)]
    Am1_OutExit2 = Amz144Det3AlarmRight,
    /// <summary>
    /// These four explicit values are the ones the AM_04_Exit aliases above resolve to; renumbering
    /// one here renumbers its alias as well.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    Amr104DetectorLeft = 28,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amr104DetectorTop = 29,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amr104DetectorRight = 30,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amr104TamperLeft = 31,
    [DeviceGroup(EDeviceGroup.Modules)]
    Am1_OutExit3 = Amz144Det1Tamper,
    [DeviceGroup(EDeviceGroup.Modules)]
    Am1_OutExit4 = Amz144Det2Tamper,
    /// <summary>
    /// ControllerAm1 is Amz180Module at 169, and Modul_Entry1 to AMZ_1_80_Entry_8 take 181, 182,
    /// 183, 180, 185, 186, 187 and 184, so Modul_Entry4 sits below Modul_Entry1 and the eighth
    /// entry sits below the sixth.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    ControllerAm1 = Amz180Module,
    [DeviceGroup(EDeviceGroup.Modules)]
    Modul_Entry1 = Amz180DetectorLeft,
    [DeviceGroup(EDeviceGroup.Modules)]
    Modul_Entry2 = Amz180DetectorTop,
    [DeviceGroup(EDeviceGroup.Modules)]
    Modul_Entry3 = Amz180DetectorRight,
    [DeviceGroup(EDeviceGroup.Modules)]
    Modul_Entry4 = Amz180TamperTop,
    [DeviceGroup(EDeviceGroup.Modules)]
    Modul_Entry5 = Amz180TamperMiddle,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ_1_80_Entry_6 = Amz180TamperBottom,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ_1_80_Entry_7 = Amz180bDetectorLeft,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ_1_80_Entry_8 = Amz180bDetectorRight,
    /// <summary>
    /// 43 to 46 are explicit; 32 to 42 just before them have no member.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ_1_NC = 43,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMZ_1_NO = 44,
    [DeviceGroup(EDeviceGroup.Modules)]
    AM_NC = 45,
    [DeviceGroup(EDeviceGroup.Modules)]
    ModuleDetectionArmlinkA = 46,
    /// <summary>
    /// ModuleFault shares 173 with AMPCPort and AmpC. The next three take AmpcMode1, AmpcMode3 and
    /// AmpcMode2, so ModuleFaultPower is 202, ModuleDirectionFaultPower is 204 and
    /// ModuleDirectionFault is 203, out of declaration order. These three fields carry Modules,
    /// while the AmpcMode fields that share their values carry None, so the group found for 202,
    /// 203 or 204 depends on which field name the lookup goes through.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    ModuleFault = AMPCPort,
    [DeviceGroup(EDeviceGroup.Modules)]
    ModuleFaultPower = AmpcMode1,
    [DeviceGroup(EDeviceGroup.Modules)]
    ModuleDirectionFaultPower = AmpcMode3,
    [DeviceGroup(EDeviceGroup.Modules)]
    ModuleDirectionFault = AmpcMode2,
    /// <summary>
    /// 51 is shared by Keyboard, DCWFTKDoor and DCWF; 47 to 50 before it have no member.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    Keyboard = 51,
    [DeviceGroup(EDeviceGroup.None)]
    DCWFTKDoor = Keyboard,
    [DeviceGroup(EDeviceGroup.None)]
    DCWF = Keyboard,
    [DeviceGroup(EDeviceGroup.Sirens)]
    SirenCombo_Normal = 52,
    [DeviceGroup(EDeviceGroup.None)]
    Txb = 53,
    /// <summary>
    /// UdpSha and UDPSHA differ only in letter case and share 54, as Ipt and IPT share 68 and Ipf
    /// and IPF share 69, so parsing either spelling yields the same value.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    UdpSha = 54,
    [DeviceGroup(EDeviceGroup.None)]
    UDPSHA = UdpSha,
    [DeviceGroup(EDeviceGroup.BPCS)]
    BatteryCharger = 55,
    [DeviceGroup(EDeviceGroup.BPCS)]
    Svps = 56,
    [DeviceGroup(EDeviceGroup.DD)]
    DdUps = 57,
    [DeviceGroup(EDeviceGroup.DD)]
    DdUpsLite = 58,
    [DeviceGroup(EDeviceGroup.DD)]
    DdUpsFull = 59,
    [DeviceGroup(EDeviceGroup.Sirens)]
    SirenCombo_Fire = 60,
    [DeviceGroup(EDeviceGroup.Sirens)]
    SirenCombo_FireAndGuard = 61,
    [DeviceGroup(EDeviceGroup.Sirens)]
    SirenCombo_Off = 62,
    [DeviceGroup(EDeviceGroup.None)]
    Display = 63,
    [DeviceGroup(EDeviceGroup.None)]
    MagicDustcap = 64,
    [DeviceGroup(EDeviceGroup.None)]
    AM_KALAN = MagicDustcap,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142Panel = 65,
    [DeviceGroup(EDeviceGroup.None)]
    UdpVirtual = 66,
    [DeviceGroup(EDeviceGroup.None)]
    Slave = 67,
    [DeviceGroup(EDeviceGroup.None)]
    Ipt = 68,
    [DeviceGroup(EDeviceGroup.None)]
    IPT = Ipt,
    [DeviceGroup(EDeviceGroup.None)]
    Ipf = 69,
    [DeviceGroup(EDeviceGroup.None)]
    IPF = Ipf,
    [DeviceGroup(EDeviceGroup.None)]
    IpfBypass = 70,
    [DeviceGroup(EDeviceGroup.BPCS)]
    PowerSupplyMonitor485 = 71,
    [DeviceGroup(EDeviceGroup.Sirens)]
    WirelessReceiver = 72,
    [DeviceGroup(EDeviceGroup.Sirens)]
    WirelessRepeater = 73,
    [DeviceGroup(EDeviceGroup.Sirens)]
    AmsSiren = 74,
    /// <summary>
    /// These eight display names borrow numbers from the 205 to 217 block further down. For
    /// example, W5003 is DisplayError at 205 and Display_RS8 is BDisplayBattery at 217, which
    /// leaves 75 to 82 without a member.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    DisplayLight = DisplayOccupation,
    [DeviceGroup(EDeviceGroup.None)]
    Display_RS485 = RDisplayError,
    [DeviceGroup(EDeviceGroup.None)]
    Display_RS8 = BDisplayBattery,
    [DeviceGroup(EDeviceGroup.None)]
    Display_ASO_1A = RDisplayBattery,
    [DeviceGroup(EDeviceGroup.None)]
    Display_ASO_3 = RDisplayOccupation,
    [DeviceGroup(EDeviceGroup.None)]
    Display_Pult = RDisplayArm,
    [DeviceGroup(EDeviceGroup.None)]
    W5003 = DisplayError,
    [DeviceGroup(EDeviceGroup.None)]
    SoundPanel = DisplayBattery,
    [DeviceGroup(EDeviceGroup.None)]
    TabloCombo = 83,
    [DeviceGroup(EDeviceGroup.None)]
    TabloCombo_WithSensors = 84,
    [DeviceGroup(EDeviceGroup.None)]
    TabloRM2 = 85,
    [DeviceGroup(EDeviceGroup.None)]
    TabloRM2_WithSensors = 86,
    /// <summary>
    /// Display_RGB_Ex is 179 and Display_RGB is 178, shared with RgbDisplay2 and RgbDisplay; 87 and
    /// 88 have no member.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    Display_RGB_Ex = RgbDisplay2,
    [DeviceGroup(EDeviceGroup.None)]
    Display_RGB = RgbDisplay,
    [DeviceGroup(EDeviceGroup.None)]
    FDMSHABeep = 89,
    [DeviceGroup(EDeviceGroup.None)]
    FDMSHA_Eridan = 90,
    [DeviceGroup(EDeviceGroup.None)]
    FDMSHA = 91,
    /// <summary>
    /// The DT155XXXX names map onto the GDisplay and BDisplay members: US_BLACK is 213, US_WHITE
    /// 214, LED1_WHITE_9x5 215, LED1_WHITE_12x3 212 and LED2_2x4 216. The numbers 92, 93, 98, 102
    /// and 103 stay unnamed.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    DT155XXXXUS_BLACK = GDisplayError,
    [DeviceGroup(EDeviceGroup.None)]
    DT155XXXXUS_WHITE = GDisplayBattery,
    [DeviceGroup(EDeviceGroup.None)]
    SwingPanel = 94,
    [DeviceGroup(EDeviceGroup.None)]
    DisplayAmz180Right = 95,
    [DeviceGroup(EDeviceGroup.None)]
    IptBypass = 96,
    [DeviceGroup(EDeviceGroup.Sirens)]
    Siren = 97,
    [DeviceGroup(EDeviceGroup.None)]
    DT155XXXXLED1_WHITE_9x5 = GDisplayOccupation,
    [DeviceGroup(EDeviceGroup.Sirens)]
    Graphalarm = 99,
    [DeviceGroup(EDeviceGroup.None)]
    WiremapControl = 100,
    [DeviceGroup(EDeviceGroup.None)]
    UdpRealTime = 101,
    [DeviceGroup(EDeviceGroup.None)]
    DT155XXXXLED1_WHITE_12x3 = GDisplayArm,
    [DeviceGroup(EDeviceGroup.None)]
    DT155XXXXLED2_2x4 = BDisplayError,
    /// <summary>
    /// IP_T has its own value, 104. IP_018T, IP_T_94, IP_F and IP_F_A1_IP_R1 alias Ipt (68),
    /// IptBypass (96), Ipf (69) and IpfBypass (70), so IP_T == Ipt is false while IP_018T == Ipt is
    /// true. 105 to 108 have no member.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    IP_T = 104,
    [DeviceGroup(EDeviceGroup.None)]
    IP_018T = Ipt,
    [DeviceGroup(EDeviceGroup.None)]
    IP_T_94 = IptBypass,
    [DeviceGroup(EDeviceGroup.None)]
    IP_F = Ipf,
    [DeviceGroup(EDeviceGroup.None)]
    IP_F_A1_IP_R1 = IpfBypass,
    [DeviceGroup(EDeviceGroup.Modules)]
    Module = 109,
    [DeviceGroup(EDeviceGroup.BPCS)]
    PS12 = 110,
    [DeviceGroup(EDeviceGroup.BPCS)]
    Expander_v2 = 111,
    [DeviceGroup(EDeviceGroup.BPCS)]
    BPR_Akb = 112,
    [DeviceGroup(EDeviceGroup.BPCS)]
    BPR_All = 113,
    [DeviceGroup(EDeviceGroup.BPCS)]
    BPR_Out = 114,
    [DeviceGroup(EDeviceGroup.BPCS)]
    BPR_Vzlom = 115,
    [DeviceGroup(EDeviceGroup.None)]
    SmokeChamber = 116,
    [DeviceGroup(EDeviceGroup.None)]
    SmokeOpenSpace = 117,
    [DeviceGroup(EDeviceGroup.None)]
    Combined = 118,
    [DeviceGroup(EDeviceGroup.None)]
    HeadAdapter = 119,
    /// <summary>
    /// These four reuse the Dtu numbers 2, 3, 4 and 1, so, for example, (EDeviceType)2 equals both
    /// ManualStation and DtuIpr; 120 to 123 have no member.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    ManualStation = DtuIpr,
    [DeviceGroup(EDeviceGroup.None)]
    NormalOpenDanger = DtuLongRange,
    [DeviceGroup(EDeviceGroup.None)]
    VentilationStart = DtuShortRange,
    [DeviceGroup(EDeviceGroup.None)]
    NormalCloseStopSignal = Dtu,
    /// <summary>
    /// ic_mb, io102 and io102_ex, 124 to 126, are the only members carrying
    /// IndividualCommandsModule.
    /// </summary>
    [DeviceGroup(EDeviceGroup.IndividualCommandsModule)]
    ic_mb = 124,
    [DeviceGroup(EDeviceGroup.IndividualCommandsModule)]
    io102 = 125,
    [DeviceGroup(EDeviceGroup.IndividualCommandsModule)]
    io102_ex = 126,
    /// <summary>
    /// ipd and ipda alias IPD (248) and Ipda (225) and differ from them only in letter case; 127
    /// and 128 have no member.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    ipd = IPD,
    [DeviceGroup(EDeviceGroup.None)]
    ipda = Ipda,
    [DeviceGroup(EDeviceGroup.None)]
    fp_01_d = 129,
    [DeviceGroup(EDeviceGroup.None)]
    fp_01_d_ex = 130,
    [DeviceGroup(EDeviceGroup.None)]
    Zone = 131,
    [DeviceGroup(EDeviceGroup.Modules)]
    MultiInputModule = 132,
    [DeviceGroup(EDeviceGroup.Modules)]
    MultiInputRelayModule = 133,
    [DeviceGroup(EDeviceGroup.None)]
    Group = 134,
    [DeviceGroup(EDeviceGroup.None)]
    ZoneGroup = 135,
    [DeviceGroup(EDeviceGroup.None)]
    TypeEntryTwo = 136,
    [DeviceGroup(EDeviceGroup.None)]
    TypeEntry = 137,
    [DeviceGroup(EDeviceGroup.None)]
    ZoneTwo = 138,
    [DeviceGroup(EDeviceGroup.None)]
    GSM = 139,
    [DeviceGroup(EDeviceGroup.None)]
    IPF6 = 140,
    /// <summary>
    /// 141 has four names: MC64X2, KeypadDC64, D_64 and PIN, all in group None.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    MC64X2 = 141,
    [DeviceGroup(EDeviceGroup.None)]
    KeypadDC64 = MC64X2,
    [DeviceGroup(EDeviceGroup.None)]
    D_64 = MC64X2,
    [DeviceGroup(EDeviceGroup.None)]
    PIN = MC64X2,
    [DeviceGroup(EDeviceGroup.None)]
    CC32AndKeys = 142,
    [DeviceGroup(EDeviceGroup.None)]
    DC3232TKDoor = CC32AndKeys,
    [DeviceGroup(EDeviceGroup.None)]
    DC3232 = CC32AndKeys,
    [DeviceGroup(EDeviceGroup.None)]
    FireKeyboards = 143,
    [DeviceGroup(EDeviceGroup.None)]
    DCFTKDoor = FireKeyboards,
    [DeviceGroup(EDeviceGroup.None)]
    DCF = FireKeyboards,
    [DeviceGroup(EDeviceGroup.None)]
    ELDT1 = 144,
    [DeviceGroup(EDeviceGroup.None)]
    EKR = 145,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMR055 = 146,
    [DeviceGroup(EDeviceGroup.None)]
    TermClassA1 = 147,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMR057 = 148,
    [DeviceGroup(EDeviceGroup.BPCS)]
    CaseOpenedSupplyMonitor = 149,
    /// <summary>
    /// AmpC takes AMPCPort's 173 and leaves 150 unnamed. AMPC further down is a separate value,
    /// 244, so matching these two names without regard to case confuses 173 with 244.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    AmpC = AMPCPort,
    [DeviceGroup(EDeviceGroup.BPCS)]
    PowerSupplyAmr057 = 151,
    [DeviceGroup(EDeviceGroup.BPCS)]
    PowerSupplyAmr055 = 152,
    [DeviceGroup(EDeviceGroup.None)]
    First = 153,
    [DeviceGroup(EDeviceGroup.None)]
    SecondXbus = 154,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc141X5Result = 155,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc144Xr = 156,
    /// <summary>
    /// Amc142, Amr104, Amz144 and Amz180 alias the module members at 171, 170, 172 and 169. Mdt108,
    /// MdtB and Mdt104 take Display2 to Display4 (175 to 177), and MdtRgb108 and MdtRgbB take 178
    /// and 179, leaving 157 to 163, 166 and 167 unnamed. These five Mdt aliases carry Modules,
    /// while Display2, Display3, Display4, RgbDisplay, RgbDisplay2, Display_RGB and Display_RGB_Ex
    /// carry None.
    /// </summary>
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142 = Amc142Module,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amr104 = Amr104Module,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144 = Amz144Module,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180 = Amz180Module,
    [DeviceGroup(EDeviceGroup.Modules)]
    Mdt108 = Display2,
    [DeviceGroup(EDeviceGroup.Modules)]
    MdtB = Display3,
    [DeviceGroup(EDeviceGroup.Modules)]
    Mdt104 = Display4,
    [DeviceGroup(EDeviceGroup.Modules)]
    MdtA = 164,
    [DeviceGroup(EDeviceGroup.Modules)]
    Mdt2w = 165,
    [DeviceGroup(EDeviceGroup.Modules)]
    MdtRgb108 = RgbDisplay,
    [DeviceGroup(EDeviceGroup.Modules)]
    MdtRgbB = RgbDisplay2,
    /// <summary>
    /// From IprVirtual at 168 up to LedIndicator at 255, each number has an explicit member, and
    /// many aliases above point into this block.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    IprVirtual = 168,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180Module = 169,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amr104Module = 170,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142Module = 171,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Module = 172,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMPCPort = 173,
    [DeviceGroup(EDeviceGroup.None)]
    IprVirtual2 = 174,
    [DeviceGroup(EDeviceGroup.None)]
    Display2 = 175,
    [DeviceGroup(EDeviceGroup.None)]
    Display3 = 176,
    [DeviceGroup(EDeviceGroup.None)]
    Display4 = 177,
    [DeviceGroup(EDeviceGroup.None)]
    RgbDisplay = 178,
    [DeviceGroup(EDeviceGroup.None)]
    RgbDisplay2 = 179,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180TamperTop = 180,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180DetectorLeft = 181,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180DetectorTop = 182,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180DetectorRight = 183,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180bDetectorRight = 184,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180TamperMiddle = 185,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180TamperBottom = 186,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz180bDetectorLeft = 187,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142TamperUpPanel = 188,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142Mode1 = 189,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142Mode2 = 190,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142Mode3 = 191,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142TamperRightPanel = 192,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amc142TamperLeftPanel = 193,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Det1AlarmRight = 194,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Det1AlarmLeft = 195,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Det2AlarmLeft = 196,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Det3AlarmLeft = 197,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Det2Tamper = 198,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Det2AlarmRight = 199,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Det3AlarmRight = 200,
    [DeviceGroup(EDeviceGroup.Modules)]
    Amz144Det1Tamper = 201,
    [DeviceGroup(EDeviceGroup.None)]
    AmpcMode1 = 202,
    [DeviceGroup(EDeviceGroup.None)]
    AmpcMode2 = 203,
    [DeviceGroup(EDeviceGroup.None)]
    AmpcMode3 = 204,
    [DeviceGroup(EDeviceGroup.None)]
    DisplayError = 205,
    [DeviceGroup(EDeviceGroup.None)]
    DisplayBattery = 206,
    [DeviceGroup(EDeviceGroup.None)]
    DisplayOccupation = 207,
    [DeviceGroup(EDeviceGroup.None)]
    RDisplayError = 208,
    [DeviceGroup(EDeviceGroup.None)]
    RDisplayBattery = 209,
    [DeviceGroup(EDeviceGroup.None)]
    RDisplayOccupation = 210,
    [DeviceGroup(EDeviceGroup.None)]
    RDisplayArm = 211,
    [DeviceGroup(EDeviceGroup.None)]
    GDisplayArm = 212,
    [DeviceGroup(EDeviceGroup.None)]
    GDisplayError = 213,
    [DeviceGroup(EDeviceGroup.None)]
    GDisplayBattery = 214,
    [DeviceGroup(EDeviceGroup.None)]
    GDisplayOccupation = 215,
    [DeviceGroup(EDeviceGroup.None)]
    BDisplayError = 216,
    [DeviceGroup(EDeviceGroup.None)]
    BDisplayBattery = 217,
    [DeviceGroup(EDeviceGroup.None)]
    EntryPanelAmz14Set = 218,
    [DeviceGroup(EDeviceGroup.None)]
    EntrancePanel = 219,
    [DeviceGroup(EDeviceGroup.None)]
    EntryPanelAmz18 = 220,
    [DeviceGroup(EDeviceGroup.None)]
    EntryPanelAmr10 = 221,
    [DeviceGroup(EDeviceGroup.None)]
    ExitPanel = 222,
    [DeviceGroup(EDeviceGroup.None)]
    ExitPanelAmz18 = 223,
    [DeviceGroup(EDeviceGroup.None)]
    ExitPanelAmz14Set = 224,
    [DeviceGroup(EDeviceGroup.None)]
    Ipda = 225,
    [DeviceGroup(EDeviceGroup.None)]
    MemsGyro = 226,
    [DeviceGroup(EDeviceGroup.BPCS)]
    PsdReader = 227,
    [DeviceGroup(EDeviceGroup.None)]
    NvrtVirtual4 = 228,
    [DeviceGroup(EDeviceGroup.None)]
    NvrtVirtual = 229,
    [DeviceGroup(EDeviceGroup.None)]
    NvrtVirtual2 = 230,
    [DeviceGroup(EDeviceGroup.None)]
    NvrtVirtual3 = 231,
    [DeviceGroup(EDeviceGroup.None)]
    LtgEntryPanel = 232,
    [DeviceGroup(EDeviceGroup.None)]
    EntryPanelMiddleAmz180 = 233,
    [DeviceGroup(EDeviceGroup.None)]
    IpdVirtual2 = 234,
    [DeviceGroup(EDeviceGroup.None)]
    PooVirtual2 = 235,
    [DeviceGroup(EDeviceGroup.None)]
    ExitPanelMiddleAmz180 = 236,
    [DeviceGroup(EDeviceGroup.None)]
    ExitPanelMiddleRamp = 237,
    [DeviceGroup(EDeviceGroup.None)]
    ExitPanelMiddleRampMerkeset = 238,
    [DeviceGroup(EDeviceGroup.None)]
    Keyboard_KeysBoardType = 239,
    [DeviceGroup(EDeviceGroup.None)]
    RadioKeyboardSensors = 240,
    [DeviceGroup(EDeviceGroup.None)]
    WirelessDetectors = 241,
    [DeviceGroup(EDeviceGroup.None)]
    WirelessRadioSign = 242,
    [DeviceGroup(EDeviceGroup.None)]
    WirelessRadioSign2 = 243,
    [DeviceGroup(EDeviceGroup.Modules)]
    AMPC = 244,
    [DeviceGroup(EDeviceGroup.None)]
    POINT_TT = 245,
    [DeviceGroup(EDeviceGroup.None)]
    POINT_SHL = 246,
    [DeviceGroup(EDeviceGroup.None)]
    IPS = 247,
    [DeviceGroup(EDeviceGroup.None)]
    IPD = 248,
    [DeviceGroup(EDeviceGroup.None)]
    IPDL = 249,
    [DeviceGroup(EDeviceGroup.None)]
    IPR = 250,
    [DeviceGroup(EDeviceGroup.None)]
    IPDS = 251,
    [DeviceGroup(EDeviceGroup.None)]
    UDPSA = 252,
    [DeviceGroup(EDeviceGroup.None)]
    CardReader = 253,
    [DeviceGroup(EDeviceGroup.None)]
    LeakageKeyboard = 254,
    /// <summary>
    /// 255 is the largest value, so every member lies between 0 and 255.
    /// </summary>
    [DeviceGroup(EDeviceGroup.None)]
    LedIndicator = 255
}
