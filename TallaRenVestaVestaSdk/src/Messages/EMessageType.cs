/*
 * Implicit values run from None = 0 to EvDevcfgChange = 10.
 */
namespace TallaRen.Vesta.VestaSdk.Messages
{
	public enum EMessageType
	{
		None,
		EvSystemChange,
		EvDeviceChange,
		EvLineChange,
		EvPn3232Change,
		EvIbutton,
		EvZoneChange,
		EvDefenceChange,
		EvAnalogChange,
		EvPanelChange,
		EvDevcfgChange,
	}
}
