/*
 * Gives the combo display kind as constant IDeviceInfo data: every property returns a literal or a
 * new list, with no state and no call order. Unlike the single-value kinds, it spans the full
 * numeric serial range that its View strings show and allows up to three child devices. It also
 * combines two EDeviceMode values, returns no exit modes and a MaxAddress of 0, and lists
 * TabloCombo and TabloCombo_WithSensors.
 */
using System.Collections.Generic;
using TallaRen.Tools.UiModels.Common.Devices;
using TallaRen.Tools.UiModels.Common.Entities;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class Display_Combo : IDeviceInfo
    {
        /// <summary>
        /// Here the ints and View strings agree: 14900000 to 14999999, all eight-digit numbers. So
        /// 14950000 falls inside and 15000000 falls outside.
        /// </summary>
        public int MinSerialNumber => 14900000;

        public string ViewMinSerialNumber => "14900000";

        public int MaxSerialNumber => 14999999;

        public string ViewMaxSerialNumber => "14999999";

        public bool HasChildrenDevice => true;

        public int MaxChildrenDevice => 3;

        /// <summary>
        /// Bitwise OR of two members, so the value carries the bits of both LocalWithServer and
        /// Server; a bit test with &amp; or HasFlag finds either one.
        /// </summary>
        public EDeviceMode Mode => EDeviceMode.LocalWithServer | EDeviceMode.Server;

        public int MinCountNoAddressDevice => 0;

        public int MaxCountNoAddressDevice => 0;

        public string? TypeString => null;

        public string? SensorType => null;

        public string SvgSourse => "TabloSvg";

        /// <summary>
        /// Eight positions: seven digits, then a digit or X. So 14912345 and 1491234X both fit the
        /// pattern.
        /// </summary>
        public string Mask => "[0-9]{7}[0-9X]";

        public string NullMask => "149XXXXX";

        public bool EnabledState => true;

        public bool EditEntrySignal => false;

        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Normal;

        public bool EditTypeEntry => false;

        public ETypeEntry DefaultTypeEntry => ETypeEntry.One;

        public bool EditExitSignal => true;

        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Warning;

        public bool EditDeviceActive => true;

        public bool DefaultDeviceActive => false;

        public bool VisibleDeviceBreak => false;

        public bool VisibleDeviceShort => false;

        public bool EditDeviceAlarm => false;

        public EAlarm DefaultAlarm => EAlarm.Fire;

        public bool DefaultNoFailureIfOff => false;

        public bool VisibleNoFailureIfOn => false;

        public bool DefaultNoFailureIfOn => false;

        public bool DefaultEnableAlarmAfterBad => false;

        public bool IsNeedCheckDeviceInRayA => false;

        public bool DragDeviceInRayA => false;

        public bool IsNeedCheckDeviceInRayB => false;

        public bool DragDeviceInRayB => false;

        public bool IsNeedCheckDeviceInRayC => false;

        public bool DragDeviceInRayC => false;

        public bool DropDeviceInGeneralGroup => true;

        public bool EntryKeyboardDevice => false;

        public bool EntryAccessKeyDevice => false;

        public bool ExitKeyboardDevice => true;

        public bool ExitAccessKeyDevice => true;

        public bool PowerKeyboardDevice => false;

        public bool FailureKeyboardDevice => false;

        /// <summary>
        /// An empty list, rebuilt on each read, so callers get zero exit modes to choose from.
        /// </summary>
        public List<EExitMode> ExitModes => new();

        public int MaxAddress => 0;

        public bool BlockedRay => true;

        public List<EDeviceType> DeviceTypes => new() { EDeviceType.TabloCombo, EDeviceType.TabloCombo_WithSensors };

        public bool IsNeedCheckNoAddressDevice => false;

        public int MinTempFire => 0;

        public int MaxTempFire => 0;

        public int TempFireDefault => 0;

        public bool EditNoBadNet => false;

        /// <summary>
        /// SubType 1 is the only value that separates this class from Display_Combo_Ex, which
        /// returns 3; every other member is the same.
        /// </summary>
        public byte SubType => 1;

        public bool IsChildrenPanel => false;
    }
}
