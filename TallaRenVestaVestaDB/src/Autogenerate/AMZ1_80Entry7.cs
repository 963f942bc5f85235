/*
 * Supplies the fixed description of one device variant through IDeviceInfo. Each getter returns a
 * constant, with no fields and no dependence between members, so reads need no particular order
 * and always give the same values. The values cover serial limits and their display text, masks,
 * default entry and exit settings with their edit and visibility switches, rules for rays A, B and
 * C, keyboard options, and the matching device type.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AMZ1_80Entry7 : IDeviceInfo
    {
        /// <summary>
        /// Min and max serial number are both 6, a single-value range that is independent of the
        /// eight-digit view strings below.
        /// </summary>
        public int MinSerialNumber
        {
            get { return 6; }
        }
        /// <summary>
        /// The displayed bounds "16000000" and "16099999" start with "160", the same three
        /// characters that begin NullMask.
        /// </summary>
        public string ViewMinSerialNumber
        {
            get { return "16000000"; }
        }
        public int MaxSerialNumber
        {
            get { return 6; }
        }
        public string ViewMaxSerialNumber
        {
            get { return "16099999"; }
        }

        public bool HasChildrenDevice
        {
            get { return false; }
        }
        public int MaxChildrenDevice
        {
            get { return 0; }
        }

        public EDeviceMode Mode { get { return EDeviceMode.Amz; } }
        /// <summary>
        /// Inclusive or not, the count limits are 1 and 10; keep the lower one at or below the
        /// upper one.
        /// </summary>
        public int MinCountNoAddressDevice
        {
            get { return 1; }
        }
        public int MaxCountNoAddressDevice
        {
            get { return 10; }
        }

        public string TypeString { get { return "am80"; } }
        public string SensorType { get { return null; } }
        public string SvgSourse { get { return "ModuleEntrySvg"; } }
        public string Mask { get { return "[0-9]{8}"; } }
        /// <summary>
        /// Eight characters like the eight-digit Mask; the trailing 6 repeats the numeric serial
        /// bound.
        /// </summary>
        public string NullMask { get { return "160XXXX6"; } }

        public bool EnabledState { get { return true; } }

        public bool EditEntrySignal { get { return true; } }
        /// <summary>
        /// Entry signal defaults to TwoLineIntersect and entry type to Technological, both
        /// editable; the exit signal default OneLine comes with EditExitSignal false.
        /// </summary>
        public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.TwoLineIntersect; } }
        public bool EditTypeEntry { get { return true; } }
        public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.Technological; } }
        public bool EditExitSignal { get { return false; } }
        public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.OneLine; } }
        public bool EditDeviceActive { get { return true; } }
        /// <summary>
        /// DefaultDeviceActive false pairs with EditDeviceActive true here, unlike the NC classes,
        /// which pair true with false.
        /// </summary>
        public bool DefaultDeviceActive { get { return false; } }
        public bool VisibleDeviceBreak { get { return true; } }
        public bool VisibleDeviceShort { get { return true; } }
        public bool EditDeviceAlarm { get { return true; } }
        public EAlarm DefaultAlarm { get { return EAlarm.Instant; } }
        public bool DefaultNoFailureIfOff { get { return false; } }
        public bool VisibleNoFailureIfOn { get { return false; } }
        public bool DefaultNoFailureIfOn { get { return false; } }
        public bool DefaultEnableAlarmAfterBad { get { return false; } }

        public bool IsNeedCheckDeviceInRayA
        { get { return true; } }
        public bool DragDeviceInRayA
        { get { return true; } }
        public bool IsNeedCheckDeviceInRayB
        { get { return true; } }
        public bool DragDeviceInRayB
        { get { return false; } }
        public bool IsNeedCheckDeviceInRayC
        { get { return true; } }
        public bool DragDeviceInRayC
        { get { return true; } }
        public bool DropDeviceInGeneralGroup { get { return true; } }

        public bool EntryKeyboardDevice { get { return true; } }
        public bool EntryAccessKeyDevice { get { return true; } }
        public bool ExitKeyboardDevice { get { return false; } }
        public bool ExitAccessKeyDevice { get { return false; } }
        public bool PowerKeyboardDevice { get { return false; } }
        public bool FailureKeyboardDevice { get { return true; } }

        /// <summary>
        /// Each read allocates a fresh empty list, so changes made by one caller never reach
        /// another.
        /// </summary>
        public List<EExitMode> ExitModes { get { return new List<EExitMode>(); } }

        public int MaxAddress { get { return 255; } }

        public bool BlockedRay { get { return true; } }
        /// <summary>
        /// The single entry AMZ_1_80_Entry_7 ties this class to its device type; the list is
        /// rebuilt on every read.
        /// </summary>
        public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType>() { EDeviceType.AMZ_1_80_Entry_7 }; } }
        public bool IsNeedCheckNoAddressDevice { get { return false; } }
        /// <summary>
        /// All three fire temperature values are 0.
        /// </summary>
        public int MinTempFire { get { return 0; } }
        public int MaxTempFire { get { return 0; } }
        public int TempFireDefault { get { return 0; } }
        public bool EditNoBadNet { get { return false; } }
        public byte SubType { get { return 0; } }
        public bool IsChildrenPanel { get { return false; } }
    }
}
