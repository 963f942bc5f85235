/*
 * Provides the extended display kind as fixed IDeviceInfo data: each property returns a literal or
 * constructs a new list, so there is no shared state and no call order. It shares every value with
 * Display_Combo except two: DeviceTypes, which lists TabloRM2 and TabloRM2_WithSensors, and
 * SubType, which is 2.
 */
using System.Collections.Generic;
using TallaRen.Tools.UiModels.Common.Devices;
using TallaRen.Tools.UiModels.Common.Entities;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class Display_Ex : IDeviceInfo
    {
        /// <summary>
        /// Serial limits as ints, 14900000 to 14999999. The View strings carry the same digits but
        /// as separate literals, so editing one pair does not update the other.
        /// </summary>
        public int MinSerialNumber =>
            14900000;

        public string ViewMinSerialNumber =>
            "14900000";

        public int MaxSerialNumber =>
            14999999;

        public string ViewMaxSerialNumber =>
            "14999999";

        public bool HasChildrenDevice =>
            true;

        /// <summary>
        /// Up to three child devices, paired with HasChildrenDevice returning true.
        /// </summary>
        public int MaxChildrenDevice =>
            3;

        /// <summary>
        /// Two enum members ORed into one value, holding the bits of both, so a single property
        /// reports both modes at once.
        /// </summary>
        public EDeviceMode Mode =>
            EDeviceMode.LocalWithServer | EDeviceMode.Server;

        public int MinCountNoAddressDevice =>
            0;

        public int MaxCountNoAddressDevice =>
            0;

        public string? TypeString =>
            null;

        public string? SensorType =>
            null;

        public string SvgSourse =>
            "TabloSvg";

        /// <summary>
        /// Eight characters, as in the serial range: for example 14912345, or 1491234X with X in
        /// the last place.
        /// </summary>
        public string Mask =>
            "[0-9]{7}[0-9X]";

        public string NullMask =>
            "149XXXXX";

        public bool EnabledState =>
            true;

        public bool EditEntrySignal =>
            false;

        public EEntryTypeSignal DefaultEntryTypeSignal =>
            EEntryTypeSignal.Normal;

        public bool EditTypeEntry =>
            false;

        public ETypeEntry DefaultTypeEntry =>
            ETypeEntry.One;

        public bool EditExitSignal =>
            true;

        public EExitTypeSignal DefaultExitTypeSignal =>
            EExitTypeSignal.Warning;

        public bool EditDeviceActive =>
            true;

        public bool DefaultDeviceActive =>
            false;

        public bool VisibleDeviceBreak =>
            false;

        public bool VisibleDeviceShort =>
            false;

        public bool EditDeviceAlarm =>
            false;

        public EAlarm DefaultAlarm =>
            EAlarm.Fire;

        public bool DefaultNoFailureIfOff =>
            false;

        public bool VisibleNoFailureIfOn =>
            false;

        public bool DefaultNoFailureIfOn =>
            false;

        public bool DefaultEnableAlarmAfterBad =>
            false;

        public bool IsNeedCheckDeviceInRayA =>
            false;

        public bool DragDeviceInRayA =>
            false;

        public bool IsNeedCheckDeviceInRayB =>
            false;

        public bool DragDeviceInRayB =>
            false;

        public bool IsNeedCheckDeviceInRayC =>
            false;

        public bool DragDeviceInRayC =>
            false;

        public bool DropDeviceInGeneralGroup =>
            true;

        public bool EntryKeyboardDevice =>
            false;

        public bool EntryAccessKeyDevice =>
            false;

        public bool ExitKeyboardDevice =>
            true;

        public bool ExitAccessKeyDevice =>
            true;

        public bool PowerKeyboardDevice =>
            false;

        public bool FailureKeyboardDevice =>
            false;

        /// <summary>
        /// An empty list on each read. MaxAddress below is 0, in contrast to the 255 of
        /// DisplaySection and DisplaySound.
        /// </summary>
        public List<EExitMode> ExitModes =>
            new();

        public int MaxAddress =>
            0;

        public bool BlockedRay =>
            true;

        /// <summary>
        /// A new two-item list on each read; these entries, together with SubType, are what set
        /// Display_Ex apart from Display_Combo.
        /// </summary>
        public List<EDeviceType> DeviceTypes =>
            new()
            {
                EDeviceType.TabloRM2,
                EDeviceType.TabloRM2_WithSensors,
            };

        public bool IsNeedCheckNoAddressDevice =>
            false;

        public int MinTempFire =>
            0;

        public int MaxTempFire =>
            0;

        public int TempFireDefault =>
            0;

        public bool EditNoBadNet =>
            false;

        /// <summary>
        /// SubType 2 falls between Display_Combo's 1 and Display_Combo_Ex's 3; DisplaySection and
        /// DisplaySound use 0.
        /// </summary>
        public byte SubType =>
            2;

        public bool IsChildrenPanel =>
            false;
    }
}
