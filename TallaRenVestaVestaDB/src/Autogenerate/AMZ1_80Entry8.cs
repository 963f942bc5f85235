/*
 * Gives the program a constant description of one device variant by implementing IDeviceInfo. No
 * member stores or changes anything; every getter returns a literal or a newly built list, so
 * callers may read members in any order and on any instance with the same result. The settings
 * cover serial limits and display text, input masks, entry and exit defaults with their edit and
 * visibility switches, ray A, B and C rules, keyboard flags and the device type.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AMZ1_80Entry8 : IDeviceInfo
    {
        /// <summary>
        /// Min and max serial number are both 7, so the numeric range holds one value; the view
        /// strings are separate text.
        /// </summary>
        public int MinSerialNumber
        {
            get { return 7; }
        }
        /// <summary>
        /// "16000000" to "16099999" is display text with the prefix "160", matching the start of
        /// NullMask.
        /// </summary>
        public string ViewMinSerialNumber
        {
            get { return "16000000"; }
        }
        public int MaxSerialNumber
        {
            get { return 7; }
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
        /// Count of no-address devices is bounded by 1 and 10; these are independent constants.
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
        /// <summary>
        /// Returns null, so any code reading SensorType has to handle a null string.
        /// </summary>
        public string SensorType { get { return null; } }
        public string SvgSourse { get { return "ModuleEntrySvg"; } }
        public string Mask { get { return "[0-9]{8}"; } }
        /// <summary>
        /// Same eight-character length as Mask's eight digits, ending in 7 to match MinSerialNumber
        /// and MaxSerialNumber.
        /// </summary>
        public string NullMask { get { return "160XXXX7"; } }

        public bool EnabledState { get { return true; } }

        public bool EditEntrySignal { get { return true; } }
        public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.TwoLineIntersect; } }
        public bool EditTypeEntry { get { return true; } }
        public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.Technological; } }
        public bool EditExitSignal { get { return false; } }
        public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.OneLine; } }
        public bool EditDeviceActive { get { return true; } }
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
        /// <summary>
        /// Rays A, B and C all need checking, while dragging is enabled for A and C and disabled
        /// for B.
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
        /// The returned empty list is new on each call, so adding to it has no lasting effect.
        /// </summary>
        public List<EExitMode> ExitModes { get { return new List<EExitMode>(); } }

        public int MaxAddress { get { return 255; } }

        public bool BlockedRay { get { return true; } }
        /// <summary>
        /// A fresh one-element list with AMZ_1_80_Entry_8, the enum value for this class.
        /// </summary>
        public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType>() { EDeviceType.AMZ_1_80_Entry_8 }; } }
        public bool IsNeedCheckNoAddressDevice { get { return false; } }
        /// <summary>
        /// Minimum, maximum and default fire temperature are all 0.
        /// </summary>
        public int MinTempFire { get { return 0; } }
        public int MaxTempFire { get { return 0; } }
        public int TempFireDefault { get { return 0; } }
        public bool EditNoBadNet { get { return false; } }
        public byte SubType { get { return 0; } }
        public bool IsChildrenPanel { get { return false; } }
    }
}
