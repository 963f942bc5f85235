/*
 * Supplies the IDeviceInfo values for a further device kind as constants from expression-bodied
 * properties, with no fields, constructor or setup step. Except for SubType, which is 2 here,
 * every value equals the one in FDMSHA and FDMSHA_Eridan. As a result, checks by serial range,
 * mask or DeviceTypes give the same result for all three. Lists come back freshly built on each
 * read, so callers cannot change what later reads return.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
	public sealed class FDMSHA_Ex : IDeviceInfo
	{
		/// <summary>
		/// This is the shared 100000-serial range, 9500000 to 9599999. The string forms are
		/// zero-padded to eight characters, for example 09599999.
		/// </summary>
		public int MinSerialNumber => 9500000;
		public string ViewMinSerialNumber => "09500000";

		public int MaxSerialNumber => 9599999;
		public string ViewMaxSerialNumber => "09599999";

		public bool HasChildrenDevice => false;
		public int MaxChildrenDevice => 0;

		public EDeviceMode Mode => EDeviceMode.OnlyNoAddress;

		public int MinCountNoAddressDevice => 0;
		public int MaxCountNoAddressDevice => 0;

		public string TypeString => "ipr";
		public string SensorType => null;
		public string SvgSourse => "ManualCallPointSvg";

		/// <summary>
		/// Eight digits with no X, so 09512345 fits, while 9512345, which has only seven
		/// characters, does not.
		/// </summary>
		public string Mask => "[0-9]{8}";
		public string NullMask => "095XXXXX";

		public bool EnabledState => true;

		public bool EditEntrySignal => false;
		public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.Opened;

		public bool EditTypeEntry => false;
		public ETypeEntry DefaultTypeEntry => ETypeEntry.Norm;

		public bool EditExitSignal => false;
		public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Open;

		public bool EditDeviceActive => false;
		public bool DefaultDeviceActive => true;
		public bool VisibleDeviceBreak => false;
		public bool VisibleDeviceShort => false;

		public bool EditDeviceAlarm => false;
		public EAlarm DefaultAlarm => EAlarm.BadNet;
		public bool DefaultNoFailureIfOff => false;
		public bool VisibleNoFailureIfOn => false;
		public bool DefaultNoFailureIfOn => false;
		public bool DefaultEnableAlarmAfterBad => false;

		public bool IsNeedCheckDeviceInRayA => false;
		public bool DragDeviceInRayA => true;

		public bool IsNeedCheckDeviceInRayB => true;
		public bool DragDeviceInRayB => false;

		public bool IsNeedCheckDeviceInRayC => false;
		public bool DragDeviceInRayC => true;
		public bool DropDeviceInGeneralGroup => false;

		public bool EntryKeyboardDevice => true;
		public bool EntryAccessKeyDevice => true;
		public bool ExitKeyboardDevice => false;
		public bool ExitAccessKeyDevice => false;
		public bool PowerKeyboardDevice => false;
		public bool FailureKeyboardDevice => false;

		public List<EExitMode> ExitModes => new List<EExitMode>();

		public int MaxAddress => 255;

		public bool BlockedRay => true;

		/// <summary>
		/// The list names FDMSHA, FDMSHABeep and FDMSHA_Eridan, the same three that the other two
		/// classes in this group return.
		/// </summary>
		public List<EDeviceType> DeviceTypes => new List<EDeviceType>() { EDeviceType.FDMSHA, EDeviceType.FDMSHABeep, EDeviceType.FDMSHA_Eridan };

		public bool IsNeedCheckNoAddressDevice => false;
		public int MinTempFire => 0;
		public int MaxTempFire => 0;
		public int TempFireDefault => 0;
		public bool EditNoBadNet => false;
		/// <summary>
		/// The value 2 here sits between FDMSHA's 0 and FDMSHA_Eridan's 4, and it is the only
		/// property that separates this class from those two.
		/// </summary>
		public byte SubType => 2;
		public bool IsChildrenPanel => true;
	}
}
