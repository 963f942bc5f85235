using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    /// <inheritdoc />
    public sealed class Vesta_S : IDeviceInfo
    {
        /// <inheritdoc />
        public int MinSerialNumber => 1;
        /// <inheritdoc />
        public string ViewMinSerialNumber => "1";
        /// <inheritdoc />
        public int MaxSerialNumber => 60;
        /// <inheritdoc />
        public string ViewMaxSerialNumber => "60";
        /// <inheritdoc />
        public bool HasChildrenDevice => false;
        /// <inheritdoc />
        public int MaxChildrenDevice => 0;
        /// <inheritdoc />
        public EDeviceMode Mode => EDeviceMode.OnGroup;
        /// <inheritdoc />
        public int MinCountNoAddressDevice => 0;
        /// <inheritdoc />
        public int MaxCountNoAddressDevice => 0;
        /// <inheritdoc />
        public string TypeString => "mc2_leo";
        /// <inheritdoc />
        public string SensorType => "smoke";
        /// <inheritdoc />
        public string SvgSourse => "SmokeDetectorSvg";
        /// <inheritdoc />
        public string Mask => "[1-9][0-9]{0,1}";
        /// <inheritdoc />
        public string NullMask => "XX";
        /// <inheritdoc />
        public bool EnabledState => true;
        /// <inheritdoc />
        public bool EditEntrySignal => false;
        /// <inheritdoc />
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Close;
        /// <inheritdoc />
        public bool EditTypeEntry => false;
        /// <inheritdoc />
        public ETypeEntry DefaultTypeEntry => ETypeEntry.TypeEntry1;
        /// <inheritdoc />
        public bool EditExitSignal => false;
        /// <inheritdoc />
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.No;
        /// <inheritdoc />
        public bool EditDeviceActive => false;
        /// <inheritdoc />
        public bool DefaultDeviceActive => true;
        /// <inheritdoc />
        public bool VisibleDeviceBreak => false;
        /// <inheritdoc />
        public bool VisibleDeviceShort => false;
        /// <inheritdoc />
        public bool EditDeviceAlarm => false;
        /// <inheritdoc />
        public EAlarm DefaultAlarm => EAlarm.Alarm;
        /// <inheritdoc />
        public bool DefaultNoFailureIfOff => false;
        /// <inheritdoc />
        public bool VisibleNoFailureIfOn => false;
        /// <inheritdoc />
        public bool DefaultNoFailureIfOn => false;
        /// <inheritdoc />
        public bool DefaultEnableAlarmAfterBad => false;
        /// <inheritdoc />
        public bool IsNeedCheckDeviceInRayA => false;
        /// <inheritdoc />
        public bool DragDeviceInRayA => true;
        /// <inheritdoc />
        public bool IsNeedCheckDeviceInRayB => false;
        /// <inheritdoc />
        public bool DragDeviceInRayB => true;
        /// <inheritdoc />
        public bool IsNeedCheckDeviceInRayC => false;
        /// <inheritdoc />
        public bool DragDeviceInRayC => true;
        /// <inheritdoc />
        public bool DropDeviceInGeneralGroup => false;
        /// <inheritdoc />
        public bool EntryKeyboardDevice => true;
        /// <inheritdoc />
        public bool EntryAccessKeyDevice => true;
        /// <inheritdoc />
        public bool ExitKeyboardDevice => false;
        /// <inheritdoc />
        public bool ExitAccessKeyDevice => false;
        /// <inheritdoc />
        public bool PowerKeyboardDevice => false;
        /// <inheritdoc />
        public bool FailureKeyboardDevice => false;
        /// <inheritdoc />
        public List<EExitMode> ExitModes => new List<EExitMode>();
        /// <inheritdoc />
        public int MaxAddress => 255;
        /// <inheritdoc />
        public bool BlockedRay => true;
        /// <inheritdoc />
        public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.NormalCloseStopSignal, EDeviceType.NormalOpenDanger, EDeviceType.VentilationStart};
        /// <inheritdoc />
        public bool IsNeedCheckNoAddressDevice => false;
        /// <inheritdoc />
        public int MinTempFire => 0;
        /// <inheritdoc />
        public int MaxTempFire => 0;
        /// <inheritdoc />
        public int TempFireDefault => 0;
        /// <inheritdoc />
        public bool EditNoBadNet => false;
        /// <inheritdoc />
        public byte SubType => 0;
        /// <inheritdoc />
        public bool IsChildrenPanel => false;
    }
}
