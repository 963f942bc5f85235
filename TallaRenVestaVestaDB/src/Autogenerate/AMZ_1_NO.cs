/*
 * Describes one device type to whatever consumes IDeviceInfo, using only fixed values. It sets the
 * serial range 12500000 to 12999999 in both numeric and display form, the Amz mode, and the entry,
 * exit, alarm and ray-placement defaults and edit permissions. No getter reads or writes state, so
 * the properties can be read in any order and any number of times. The two list properties build a
 * fresh list on every read, so a caller that changes the returned list doesn't affect later reads.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    /// <summary>
    /// Normally open variant sharing most settings with AMZ_1_NC, but on serials 12500000 to
    /// 12999999.
    /// </summary>
    public sealed class AMZ_1_NO : IDeviceInfo
    {
        public int MinSerialNumber
        {
            // Numeric and view bounds must match; this range lies inside the 12XXXXXX mask.
            get { return 12500000; }
        }
        public string ViewMinSerialNumber
        {
            get { return "12500000"; }
        }
        public int MaxSerialNumber
        {
            get { return 12999999; }
        }
        public string ViewMaxSerialNumber
        {
            get { return "12999999"; }
        }

        public bool HasChildrenDevice
        {
            get { return false; }
        }
        /// <summary>
        /// Zero, consistent with HasChildrenDevice returning false above.
        /// </summary>
        public int MaxChildrenDevice
        {
            get { return 0; }
        }

        public EDeviceMode Mode { get { return EDeviceMode.Amz; } }
        public int MinCountNoAddressDevice
        {
            get { return 1; }
        }
        public int MaxCountNoAddressDevice
        {
            get { return 20; }
        }

        public string TypeString { get { return "amdsh"; } }
        /// <summary>
        /// Returns null rather than a string, so callers reading the sensor type must accept null
        /// for this device.
        /// </summary>
        public string SensorType { get { return null; } }
        public string SvgSourse { get { return "ModuleSvg"; } }
        /// <summary>
        /// Constrains only the format, eight digits (for example "12500000"). On its own it does
        /// not limit a serial to 12500000 to 12999999.
        /// </summary>
        public string Mask { get { return "[0-9]{8}"; } }
        public string NullMask { get { return "12XXXXXX"; } }

        public bool EnabledState { get { return true; } }

        public bool EditEntrySignal { get { return true; } }
        public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.NormallyOpen; } }
        public bool EditTypeEntry { get { return true; } }
        public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.Alarm; } }
        /// <summary>
        /// The exit signal can't be edited, so the OneLine default below is the value that stays in
        /// effect.
        /// </summary>
        public bool EditExitSignal { get { return false; } }
        public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.OneLine; } }
        /// <summary>
        /// Activity can't be edited, so the device stays at the active default of true.
        /// </summary>
        public bool EditDeviceActive { get { return false; } }
        public bool DefaultDeviceActive { get { return true; } }
        public bool VisibleDeviceBreak { get { return true; } }
        public bool VisibleDeviceShort { get { return true; } }
        /// <summary>
        /// Alarm type is editable, unlike exit signal and activity, so the TimeDepended default
        /// below is only a starting value.
        /// </summary>
        public bool EditDeviceAlarm { get { return true; } }
        /// <summary>
        /// The only class here with a time-dependent alarm default, paired with
        /// DefaultEnableAlarmAfterBad set to true.
        /// </summary>
        public EAlarm DefaultAlarm { get { return EAlarm.TimeDepended; } }
        public bool DefaultNoFailureIfOff { get { return false; } }
        public bool VisibleNoFailureIfOn { get { return false; } }
        public bool DefaultNoFailureIfOn { get { return false; } }
        public bool DefaultEnableAlarmAfterBad { get { return true; } }

        /// <summary>
        /// No placement check runs on any ray and drag is allowed on all three, unlike every other
        /// class here.
        /// </summary>
        public bool IsNeedCheckDeviceInRayA
        { get { return false; } }
        public bool DragDeviceInRayA
        { get { return true; } }
        public bool IsNeedCheckDeviceInRayB
        { get { return false; } }
        public bool DragDeviceInRayB
        { get { return true; } }
        public bool IsNeedCheckDeviceInRayC
        { get { return false; } }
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
        /// Returns a new empty list on each read: this device offers no exit modes.
        /// </summary>
        public List<EExitMode> ExitModes { get { return new List<EExitMode>(); } }

        /// <summary>
        /// 255 is the largest value a single byte holds.
        /// </summary>
        public int MaxAddress { get { return 255; } }

        public bool BlockedRay { get { return true; } }
        /// <summary>
        /// A new one-element list on each read, naming this class's own device type.
        /// </summary>
        public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType>() { EDeviceType.AMZ_1_NO }; } }
        /// <summary>
        /// True, so the 1 to 20 no-address count is enforced.
        /// </summary>
        public bool IsNeedCheckNoAddressDevice { get { return true; } }
        /// <summary>
        /// All three fire-temperature values are 0, both the bounds and the default.
        /// </summary>
        public int MinTempFire { get { return 0; } }
        public int MaxTempFire { get { return 0; } }
        public int TempFireDefault { get { return 0; } }
        public bool EditNoBadNet { get { return false; } }
        public byte SubType { get { return 0; } }
        public bool IsChildrenPanel { get { return true; } }
    }
}
