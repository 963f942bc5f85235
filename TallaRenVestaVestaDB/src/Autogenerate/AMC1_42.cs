/*
 * Read-only catalogue entry for one panel-mode device type: each property returns a fixed value,
 * except the two list properties, which build a new list on every read. The type allows up to six
 * children. Its 159 serial prefix and AMC1_4_2 device-type family recur in the four AMC1_42Entry
 * classes.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AMC1_42 : IDeviceInfo
    {
        /// <summary>
        /// The numeric limits cover 15900000 through 15999999, every eight-digit number that begins
        /// with 159. The View properties repeat the same two values as text, so a change to a limit
        /// has to be made in both places.
        /// </summary>
        public int MinSerialNumber => 15900000;
        public string ViewMinSerialNumber => "15900000";
        public int MaxSerialNumber => 15999999;
        public string ViewMaxSerialNumber => "15999999";
        public bool HasChildrenDevice => true;
        public int MaxChildrenDevice => 6;
        /// <summary>
        /// Panel is one of the modes the interface's IsRootDevice default accepts, so that default
        /// returns true for this type.
        /// </summary>
        public EDeviceMode Mode => EDeviceMode.Panel;
        public int MinCountNoAddressDevice => 0;
        public int MaxCountNoAddressDevice => 0;
        public string TypeString => null;
        public string SensorType => null;
        public string SvgSourse => "ModuleSvg";
        /// <summary>
        /// This regular expression accepts seven digits followed by either a digit or the letter X,
        /// eight characters in all.
        /// </summary>
        public string Mask => "[0-9]{7}[0-9X]";
        public string NullMask => "159XXXXX";
        public bool EnabledState => true;
        public bool EditEntrySignal => true;
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.NormallyOpen;
        public bool EditTypeEntry => true;
        public ETypeEntry DefaultTypeEntry => ETypeEntry.N3;
        public bool EditExitSignal => true;
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Pressing;
        public bool EditDeviceActive => true;
        public bool DefaultDeviceActive => false;
        /// <summary>
        /// Break and short are hidden and alarm editing is off here. Each of these is turned on in
        /// the Entry classes.
        /// </summary>
        public bool VisibleDeviceBreak => false;
        public bool VisibleDeviceShort => false;
        public bool EditDeviceAlarm => false;
        public EAlarm DefaultAlarm => EAlarm.No;
        public bool DefaultNoFailureIfOff => false;
        public bool VisibleNoFailureIfOn => false;
        public bool DefaultNoFailureIfOn => false;
        public bool DefaultEnableAlarmAfterBad => false;
        /// <summary>
        /// No ray checks are made here, but dragging is allowed into ray A only.
        /// </summary>
        public bool IsNeedCheckDeviceInRayA => false;
        public bool DragDeviceInRayA => true;
        public bool IsNeedCheckDeviceInRayB => false;
        public bool DragDeviceInRayB => false;
        public bool IsNeedCheckDeviceInRayC => false;
        public bool DragDeviceInRayC => false;
        public bool DropDeviceInGeneralGroup => true;
        public bool EntryKeyboardDevice => true;
        public bool EntryAccessKeyDevice => true;
        public bool ExitKeyboardDevice => true;
        public bool ExitAccessKeyDevice => true;
        public bool PowerKeyboardDevice => false;
        public bool FailureKeyboardDevice => true;
        /// <summary>
        /// A new empty list is built on each read, so items a caller adds to it are gone on the
        /// next read.
        /// </summary>
        public List<EExitMode> ExitModes => new List<EExitMode>();
        public int MaxAddress => 0;
        public bool BlockedRay => true;
        /// <summary>
        /// This is a one-element list, rebuilt on each read, naming the AMC1_4_2 type. The Entry
        /// classes use the SH1 to SH4 members of the same family.
        /// </summary>
        public List<EDeviceType> DeviceTypes => new List<EDeviceType>{EDeviceType.AMC1_4_2};
        public bool IsNeedCheckNoAddressDevice => false;
        public int MinTempFire => 0;
        public int MaxTempFire => 0;
        public int TempFireDefault => 0;
        public bool EditNoBadNet => false;
        public byte SubType=>0;
        public bool IsChildrenPanel => false;
    }
}
