/*
 * Describes the extended combo display kind as constant IDeviceInfo data, with properties that
 * return literals or freshly built lists and hold no state. Its values match Display_Combo member
 * for member except SubType, which is 3 instead of 1. Among these members, SubType is therefore
 * the only way to tell the two apart.
 */
using System.Collections.Generic;
using TallaRen.Tools.UiModels.Common.Devices;
using TallaRen.Tools.UiModels.Common.Entities;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class Display_Combo_Ex : IDeviceInfo
    {
        public int MinSerialNumber => 14900000;

        public string ViewMinSerialNumber => "14900000";

        public int MaxSerialNumber => 14999999;

        public string ViewMaxSerialNumber => "14999999";

        public bool HasChildrenDevice => true;

        /// <summary>
        /// HasChildrenDevice is true with a cap of three, while the sound and section kinds pair
        /// false with 0.
        /// </summary>
        public int MaxChildrenDevice => 3;

        public EDeviceMode Mode => EDeviceMode.LocalWithServer | EDeviceMode.Server;

        public int MinCountNoAddressDevice => 0;

        public int MaxCountNoAddressDevice => 0;

        public string? TypeString => null;

        public string? SensorType => null;

        public string SvgSourse => "TabloSvg";

        /// <summary>
        /// Matches the eight-digit serial range above: seven digits and a final digit or X, for
        /// example 1499999X.
        /// </summary>
        public string Mask => "[0-9]{7}[0-9X]";

        /// <summary>
        /// Ends in five X characters, while DisplaySection and DisplaySound end in a digit after
        /// four X.
        /// </summary>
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
        /// Empty and rebuilt on each read; MaxAddress below is likewise 0.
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
        /// 3 is the only value in which this class differs from Display_Combo.
        /// </summary>
        public byte SubType => 3;

        public bool IsChildrenPanel => false;
    }
}
