/*
 * Supplies a fixed device description through IDeviceInfo. Every member is an expression-bodied
 * property returning a literal, so the class holds no state, needs no setup, and any instance
 * answers the same. Readers get serial limits and their display strings, input masks, paired edit
 * and default settings, ray and keyboard flags, and the allowed exit modes and device types.
 * Nothing here calls other code.
 */
using System.Collections.Generic;
using TallaRen.Tools.UiModels.Common.Devices;
using TallaRen.Tools.UiModels.Common.Entities;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class DisplaySection : IDeviceInfo
    {
        /// <summary>
        /// The numeric range holds a single value: Min and Max are both 1, so a check of the form
        /// Min &lt;= n &lt;= Max accepts only 1.
        /// </summary>
        public int MinSerialNumber =>
            1;

        /// <summary>
        /// The View strings are separate literals and are not computed from MinSerialNumber or
        /// MaxSerialNumber, so editing one side leaves the other unchanged.
        /// </summary>
        public string ViewMinSerialNumber =>
            "14900000";

        public int MaxSerialNumber =>
            1;

        public string ViewMaxSerialNumber =>
            "14999999";

        public bool HasChildrenDevice =>
            false;

        public int MaxChildrenDevice =>
            0;

        public EDeviceMode Mode =>
            EDeviceMode.LocalWithServer;

        public int MinCountNoAddressDevice =>
            0;

        public int MaxCountNoAddressDevice =>
            0;

        public string? TypeString =>
            "aso";

        public string? SensorType =>
            null;

        public string SvgSourse =>
            "TabloSvg";

        public string Mask =>
            "[0-9]{8}";

        /// <summary>
        /// Eight characters, the length the Mask pattern asks for; its last character matches the
        /// value 1 used for both serial limits, where DisplaySound uses 2.
        /// </summary>
        public string NullMask =>
            "149XXXX1";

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
            true;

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
        /// A new list is built on every read, so a caller that adds or removes items changes only
        /// its own copy, and two reads never return the same reference. Three modes here, including
        /// Off.
        /// </summary>
        public List<EExitMode> ExitModes =>
            new()
            {
                EExitMode.BreakSignalAnalize,
                EExitMode.BreakAndShortSignalAnalize,
                EExitMode.Off,
            };

        /// <summary>
        /// The highest address is 255 here, while the combo and extended display kinds return 0.
        /// </summary>
        public int MaxAddress =>
            255;

        public bool BlockedRay =>
            true;

        /// <summary>
        /// Also rebuilt on each read; the single W5003 entry separates this description from
        /// DisplaySound, which returns SoundPanel.
        /// </summary>
        public List<EDeviceType> DeviceTypes =>
            new()
            {
                EDeviceType.W5003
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
        /// SubType 0 is shared with DisplaySound; Display_Combo, Display_Ex and Display_Combo_Ex
        /// use 1, 2 and 3.
        /// </summary>
        public byte SubType =>
            0;

        public bool IsChildrenPanel =>
            false;
    }
}
