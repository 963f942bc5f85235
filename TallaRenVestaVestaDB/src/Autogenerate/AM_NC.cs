/*
 * Describes one device variant through IDeviceInfo using only constant getters, so an instance has
 * no state and its members can be read in any order. It follows AMZ_1_NC in its entry defaults,
 * fixed active default and children-panel flag, but covers a lower serial range, allows only one
 * no-address device, and hides the break and short settings.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AM_NC : IDeviceInfo
    {
        /// <summary>
        /// Numeric bounds equal their display text: 11000000 through 11249999 gives 11249999 -
        /// 11000000 + 1 = 250000 values.
        /// </summary>
        public int MinSerialNumber
        {
            get { return 11000000; }
        }
        public string ViewMinSerialNumber
        {
            get { return "11000000"; }
        }
        public int MaxSerialNumber
        {
            get { return 11249999; }
        }
        public string ViewMaxSerialNumber
        {
            get { return "11249999"; }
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
        /// Min and max are both 1, so exactly one no-address device is allowed.
        /// </summary>
        public int MinCountNoAddressDevice
        {
            get { return 1; }
        }
        public int MaxCountNoAddressDevice
        {
            get { return 1; }
        }

        public string TypeString { get { return "amt"; } }
        public string SensorType { get { return null; } }
        public string SvgSourse { get { return "ModuleSvg"; } }
        public string Mask { get { return "[0-9]{8}"; } }
        /// <summary>
        /// Shares "11XXXXXX" with AMZ_1_NC; both ranges start with "11", so this mask alone does
        /// not tell the two apart.
        /// </summary>
        public string NullMask { get { return "11XXXXXX"; } }

        public bool EnabledState { get { return true; } }

        public bool EditEntrySignal { get { return true; } }
        /// <summary>
        /// Entry signal defaults to NormallyClosed and entry type to Alarm, each editable.
        /// </summary>
        public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.NormallyClosed; } }
        public bool EditTypeEntry { get { return true; } }
        public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.Alarm; } }
        public bool EditExitSignal { get { return false; } }
        public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.OneLine; } }
        /// <summary>
        /// Active state is not editable and defaults to true.
        /// </summary>
        public bool EditDeviceActive { get { return false; } }
        public bool DefaultDeviceActive { get { return true; } }
        /// <summary>
        /// Break and short visibility are both false here, while the other classes in this folder
        /// set them true.
        /// </summary>
        public bool VisibleDeviceBreak { get { return false; } }
        public bool VisibleDeviceShort { get { return false; } }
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
        /// Each read returns a new empty list, so no caller sees another caller's additions.
        /// </summary>
        public List<EExitMode> ExitModes { get { return new List<EExitMode>(); } }

        public int MaxAddress { get { return 255; } }

        public bool BlockedRay { get { return true; } }
        /// <summary>
        /// One-element list with AM_NC, rebuilt on every access.
        /// </summary>
        public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType>() { EDeviceType.AM_NC }; } }
        /// <summary>
        /// The no-address check is off, although MaxCountNoAddressDevice is 1.
        /// </summary>
        public bool IsNeedCheckNoAddressDevice { get { return false; } }
        public int MinTempFire { get { return 0; } }
        public int MaxTempFire { get { return 0; } }
        public int TempFireDefault { get { return 0; } }
        public bool EditNoBadNet { get { return false; } }
        public byte SubType { get { return 0; } }
        public bool IsChildrenPanel { get { return true; } }
    }
}
