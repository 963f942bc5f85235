/*
 * Implements IDeviceInfo for one device variant as a set of getters that each return a constant,
 * holding no state, so members can be read in any order and repeatedly with the same result.
 * Unlike the entry classes in this folder, its numeric serial bounds match its display strings
 * exactly. It also allows more no-address devices, starts its entry settings as NormallyClosed and
 * Alarm, and turns on the no-address check.
 */
using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AMZ_1_NC : IDeviceInfo
    {
        /// <summary>
        /// Numeric and displayed serial bounds agree: 11500000 through 11999999 gives 11999999 -
        /// 11500000 + 1 = 500000 values.
        /// </summary>
        public int MinSerialNumber
        {
            get { return 11500000; }
        }
        public string ViewMinSerialNumber
        {
            get { return "11500000"; }
        }
        public int MaxSerialNumber
        {
            get { return 11999999; }
        }
        public string ViewMaxSerialNumber
        {
            get { return "11999999"; }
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
        /// The no-address device count ranges from 1 to 20, the widest limits among these classes.
        /// </summary>
        public int MinCountNoAddressDevice
        {
            get { return 1; }
        }
        public int MaxCountNoAddressDevice
        {
            get { return 20; }
        }

        public string TypeString { get { return "amtsh"; } }
        public string SensorType { get { return null; } }
        public string SvgSourse { get { return "ModuleSvg"; } }
        public string Mask { get { return "[0-9]{8}"; } }
        /// <summary>
        /// Every serial in the range begins with "11", the fixed prefix of this NullMask; the other
        /// six positions are X.
        /// </summary>
        public string NullMask { get { return "11XXXXXX"; } }

        public bool EnabledState { get { return true; } }

        public bool EditEntrySignal { get { return true; } }
        /// <summary>
        /// Entry defaults are NormallyClosed signal and Alarm type, both editable; the exit signal
        /// stays OneLine and is not editable.
        /// </summary>
        public EEntryTypeSignal DefaultEntryTypeSignal { get { return EEntryTypeSignal.NormallyClosed; } }
        public bool EditTypeEntry { get { return true; } }
        public ETypeEntry DefaultTypeEntry { get { return ETypeEntry.Alarm; } }
        public bool EditExitSignal { get { return false; } }
        public EExitTypeSignal DefaultExitTypeSignal { get { return EExitTypeSignal.OneLine; } }
        /// <summary>
        /// EditDeviceActive false with DefaultDeviceActive true: the default stands as the only
        /// value offered here.
        /// </summary>
        public bool EditDeviceActive { get { return false; } }
        public bool DefaultDeviceActive { get { return true; } }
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
        /// A new empty list on each read, so callers can't share changes through it.
        /// </summary>
        public List<EExitMode> ExitModes { get { return new List<EExitMode>(); } }

        public int MaxAddress { get { return 255; } }

        public bool BlockedRay { get { return true; } }
        public List<EDeviceType> DeviceTypes { get { return new List<EDeviceType>() { EDeviceType.AMZ_1_NC }; } }
        /// <summary>
        /// The no-address check is on here, unlike the entry classes and AM_NC.
        /// </summary>
        public bool IsNeedCheckNoAddressDevice { get { return true; } }
        public int MinTempFire { get { return 0; } }
        public int MaxTempFire { get { return 0; } }
        public int TempFireDefault { get { return 0; } }
        public bool EditNoBadNet { get { return false; } }
        public byte SubType { get { return 0; } }
        /// <summary>
        /// IsChildrenPanel is true while HasChildrenDevice is false and MaxChildrenDevice is 0;
        /// these are separate members and neither is derived from another.
        /// </summary>
        public bool IsChildrenPanel { get { return true; } }
    }
}
