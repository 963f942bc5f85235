/*
 * Describes one device variant through the IDeviceInfo contract. Every member is a getter that
 * returns a fixed constant, so an instance holds no state and its members can be read in any
 * order, as often as needed. Callers get serial-number limits with their display text, input
 * masks, per-device defaults with edit and visibility switches, placement rules for rays A, B and
 * C, and a one-element device type list.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AMZ1_80Entry6 : IDeviceInfo
    {
        /// <summary>
        /// Both numeric serial bounds are 5, which makes a range of exactly one value; they are not
        /// derived from the display strings, so changing one side does not change the other.
        /// </summary>
        public int MinSerialNumber
        {
            get { return 5; }
        }
        /// <summary>
        /// Display text only: "16000000" to "16099999" share the prefix "160" that also opens
        /// NullMask.
        /// </summary>
        public string ViewMinSerialNumber
        {
            get { return "16000000"; }
        }
        public int MaxSerialNumber
        {
            get { return 5; }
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
        /// The no-address device count runs from 1 to 10; the two are separate constants, so keep
        /// Min no greater than Max when editing either.
        /// </summary>
        public int MinCountNoAddressDevice
        {
            get { return 1; }
        }
        public int MaxCountNoAddressDevice
        {
            get { return 10; }
        }

        public string TypeString {  get { return "am80"; } }
        /// <summary>
        /// SensorType is null, not an empty string, so callers must test for null before using it.
        /// </summary>
        public string SensorType {  get { return null; } }
        public string SvgSourse {  get { return "ModuleEntrySvg";  } }
        /// <summary>
        /// Mask is a regular-expression pattern for eight decimal digits; NullMask is also eight
        /// characters long and ends in 5, the same digit as the numeric serial bounds.
        /// </summary>
        public string Mask {  get { return "[0-9]{8}"; } }
        public string NullMask {  get { return "160XXXX5"; } }

        public bool EnabledState {  get { return true; } }

        public bool EditEntrySignal { get { return true; } }
        public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.TwoLineIntersect; } }
        public bool EditTypeEntry {  get { return true; } }
        public ETypeEntry DefaultTypeEntry {  get { return ETypeEntry.Technological; } }
        public bool EditExitSignal {  get { return false; } }
        public EExitTypeSignal  DefaultExitTypeSignal {  get { return EExitTypeSignal.OneLine; } }
        public bool EditDeviceActive {  get { return true; } }
        public bool DefaultDeviceActive { get { return false; } }
        public bool VisibleDeviceBreak {  get { return true; } }
        public bool VisibleDeviceShort {  get { return true; } }
        public bool EditDeviceAlarm { get { return true; } }
        public EAlarm DefaultAlarm { get { return EAlarm.Instant; } }
        public bool DefaultNoFailureIfOff {  get { return false; } }
        public bool VisibleNoFailureIfOn {  get { return false; } }
        public bool DefaultNoFailureIfOn {  get { return false; } }
        public bool DefaultEnableAlarmAfterBad { get { return false; } }

        public bool IsNeedCheckDeviceInRayA
        { get { return true; } }
        public bool DragDeviceInRayA
        { get { return true; } }
        public bool IsNeedCheckDeviceInRayB
        { get { return true; } }
        /// <summary>
        /// Checks are on for rays A, B and C, but dragging is off only for ray B.
        /// </summary>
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
        /// A new empty list is built on every read, so a caller that adds items changes only its
        /// own copy.
        /// </summary>
        public List<EExitMode> ExitModes { get { return new List<EExitMode>(); } }

        public int MaxAddress { get { return 255; } }

        public bool BlockedRay { get { return true; } }
        /// <summary>
        /// Returns a new one-element list holding AMZ_1_80_Entry_6, the enum value that links this
        /// class to its device type.
        /// </summary>
        public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType>() { EDeviceType.AMZ_1_80_Entry_6 }; } }
        public bool IsNeedCheckNoAddressDevice { get { return false; } }
        /// <summary>
        /// Minimum, maximum and default fire temperature are all 0 for this device.
        /// </summary>
        public int MinTempFire { get { return 0; } }
        public int MaxTempFire { get { return 0; } }
        public int TempFireDefault { get { return 0; } }
        public bool EditNoBadNet { get { return false; } }
        public byte SubType { get { return 0; } }
        public bool IsChildrenPanel { get { return false; } }
    }
}
