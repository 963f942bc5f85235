/*
 * Describes a second fixed device kind through IDeviceInfo, with the same constant-only shape as
 * DisplaySection: no state, no calls, and each property returns a literal or a freshly built list.
 * It differs from DisplaySection only in five places: the serial value 2, the NullMask ending,
 * DefaultDeviceActive being true, ExitModes without Off, and DeviceTypes holding SoundPanel.
 */
using System.Collections.Generic;
using TallaRen.Tools.UiModels.Common.Devices;
using TallaRen.Tools.UiModels.Common.Entities;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class DisplaySound : IDeviceInfo
    {
        /// <summary>
        /// Min and Max are both 2, so the numeric range admits only 2. The View strings show an
        /// eight-digit span that is not computed from these values.
        /// </summary>
        public int MinSerialNumber =>
            2;
        public string ViewMinSerialNumber =>
            "14900000";

        public int MaxSerialNumber => 2;

        public string ViewMaxSerialNumber => "14999999";

        public bool HasChildrenDevice => false;

        public int MaxChildrenDevice => 0;

        public EDeviceMode Mode => EDeviceMode.LocalWithServer;

        public int MinCountNoAddressDevice => 0;

        public int MaxCountNoAddressDevice => 0;

        public string? TypeString => "aso";

        public string? SensorType => null;

        public string SvgSourse => "TabloSvg";

        public string Mask => "[0-9]{8}";

        public string NullMask => "149XXXX2";

        public bool EnabledState => true;

        public bool EditEntrySignal => false;

        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Normal;

        public bool EditTypeEntry => false;

        public ETypeEntry DefaultTypeEntry => ETypeEntry.One;

        public bool EditExitSignal => true;

        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Warning;

        public bool EditDeviceActive => true;

        /// <summary>
        /// Unlike the other four display descriptions, the device-active default is true here.
        /// </summary>
        public bool DefaultDeviceActive => true;

        public bool VisibleDeviceBreak => false;

        public bool VisibleDeviceShort => false;

        public bool EditDeviceAlarm => false;

        public EAlarm DefaultAlarm => EAlarm.Fire;

        public bool DefaultNoFailureIfOff => false;

        public bool VisibleNoFailureIfOn => true;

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
        /// Built anew on every read; it holds two modes and, unlike DisplaySection, no Off entry.
        /// </summary>
        public List<EExitMode> ExitModes => new() { EExitMode.BreakSignalAnalize, EExitMode.BreakAndShortSignalAnalize };

        public int MaxAddress => 255;

        public bool BlockedRay => true;

        /// <summary>
        /// SoundPanel is the only device type listed; each read returns a new one-item list.
        /// </summary>
        public List<EDeviceType> DeviceTypes => new() { EDeviceType.SoundPanel };

        public bool IsNeedCheckNoAddressDevice => false;

        public int MinTempFire => 0;

        public int MaxTempFire => 0;

        public int TempFireDefault => 0;

        public bool EditNoBadNet => false;

        public byte SubType => 0;

        public bool IsChildrenPanel => false;
    }
}
