/*
 * Byte device-type codes from 0x00 to 0x43 with no gaps, each tied to display text through
 * DataAnnotations' DisplayAttribute. Most members name a resource key looked up on ResManager, so
 * renaming a key means changing the resource too. None uses a literal name, and IPDA and VESA
 * carry no attribute at all. Numbered members such as AMZ_8Entry1 to AMZ_8Entry8 take consecutive
 * codes.
 */
using System.ComponentModel.DataAnnotations;
using TallaRen.Vesta.Common;

namespace TallaRen.Vesta.VestaSdk.Elements.State;

/// <summary>
/// The byte base type lets a raw device-type byte be cast directly, for example
/// (EPollerDeviceType)0x19 gives IPD.
/// </summary>
public enum EPollerDeviceType : byte
{
	/// <summary>
	/// With no ResourceType, the name is the literal single space, not a resource key.
	/// </summary>
	[Display(Name = " ")] None = 0x00,
	[Display(Name = "AMNOName", ResourceType = typeof(ResManager))] AMNO = 0x01,
	[Display(Name = "AMZ1NOName", ResourceType = typeof(ResManager))] AMZNO = 0x02,
	[Display(Name = "AMNCName", ResourceType = typeof(ResManager))] AMNC = 0x03,
	[Display(Name = "AMZ1NCName", ResourceType = typeof(ResManager))] AMZNC = 0x04,
	/// <summary>
	/// 0x5 and 0x6 equal 0x05 and 0x06; the short hex form changes nothing.
	/// </summary>
	[Display(Name = "AMR1Name", ResourceType = typeof(ResManager))] AMR = 0x5,
	[Display(Name = "AMS1Name", ResourceType = typeof(ResManager))] AMS = 0x6,
	[Display(Name = "AVOName", ResourceType = typeof(ResManager))] AVO = 0x7,
	[Display(Name = "AMC113Name", ResourceType = typeof(ResManager))] AMC = 0x08,
	/// <summary>
	/// Values are unrelated to EAnalogType: AMK is 0x09 here but 4 there, IPDL is 0x20 against 5,
	/// and SHU is 0x23 against 9, so casting between the two enums mismatches.
	/// </summary>
	[Display(Name = "AMC22AName", ResourceType = typeof(ResManager))] AMK = 0x09,
	[Display(Name = "AMZ180Name", ResourceType = typeof(ResManager))] AMZ_8 = 0x0A,
	[Display(Name = "AMC44EntryName", ResourceType = typeof(ResManager))] AMC_44Entry = 0x0B,
	[Display(Name = "AMC44ExitName", ResourceType = typeof(ResManager))] AMC_44Exit = 0x0C,
	[Display(Name = "AMR104Name", ResourceType = typeof(ResManager))] AMR_4 = 0x0D,
	[Display(Name = "AMC42EntryName", ResourceType = typeof(ResManager))] AMC_42Entry = 0x0E,
	[Display(Name = "AMC42ExitName", ResourceType = typeof(ResManager))] AMC_42Exit = 0x0F,
	/// <summary>
	/// Display text follows the key, not the member: AMPC_Power is keyed AM_PC_220Name and
	/// AMPC_Exit is keyed AM_PC_GeneralName.
	/// </summary>
	[Display(Name = "AM_PC_220Name", ResourceType = typeof(ResManager))] AMPC_Power = 0x10,
	[Display(Name = "AM_PC_GeneralName", ResourceType = typeof(ResManager))] AMPC_Exit = 0x11,
	[Display(Name = "AM_PC_OutName", ResourceType = typeof(ResManager))] AMPC_General = 0x12,
	[Display(Name = "PS_220Name", ResourceType = typeof(ResManager))] PS_Power = 0x13,
	[Display(Name = "PS_AKBName", ResourceType = typeof(ResManager))] PS_Reserv = 0x14,
	[Display(Name = "PS_OutName", ResourceType = typeof(ResManager))] PS_Out = 0x15,
	[Display(Name = "PS_VzlomName", ResourceType = typeof(ResManager))] PS_Tamper = 0x16,
	[Display(Name = "CM1Name", ResourceType = typeof(ResManager))] MC = 0x17,
	[Display(Name = "IPMCName", ResourceType = typeof(ResManager))] IP_MC = 0x18,
	[Display(Name = "IPDName", ResourceType = typeof(ResManager))] IPD = 0x19,
	[Display(Name = "FDMSHAName", ResourceType = typeof(ResManager))] IPR = 0x1A,
	[Display(Name = "PS_GeneralName", ResourceType = typeof(ResManager))] PS_Defect = 0x1B,
	[Display(Name = "BC07NamePoller", ResourceType = typeof(ResManager))] BC_07 = 0x1C,
	[Display(Name = "IPFireNamePoller", ResourceType = typeof(ResManager))] IPF = 0x1D, 
	[Display(Name = "IPTName", ResourceType = typeof(ResManager))] IPT = 0x1E, 
	[Display(Name = "IO102Name", ResourceType = typeof(ResManager))] IO102 = 0x1F,
	[Display(Name = "IPDLName", ResourceType = typeof(ResManager))] IPDL = 0x20,
	/// <summary>
	/// IPDA and VESA have no Display attribute, so a reflection lookup for it returns null and
	/// callers need a fallback name.
	/// </summary>
	IPDA = 0x21,
	VESA = 0x22,
	[Display(Name = "SHUName", ResourceType = typeof(ResManager))] SHU = 0x23,
	[Display(Name = "SHUOUTName", ResourceType = typeof(ResManager))] SHU_OUT = 0x24,
	[Display(Name = "SHUINName", ResourceType = typeof(ResManager))] SHU_IN = 0x25,
	/// <summary>
	/// AMR_4Exit1–4 fill 0x26–0x29 with keys AMR1041Name–AMR1044Name.
	/// </summary>
	[Display(Name = "AMR1041Name", ResourceType = typeof(ResManager))] AMR_4Exit1 = 0x26,
	[Display(Name = "AMR1042Name", ResourceType = typeof(ResManager))] AMR_4Exit2 = 0x27,
	[Display(Name = "AMR1043Name", ResourceType = typeof(ResManager))] AMR_4Exit3 = 0x28,
	[Display(Name = "AMR1044Name", ResourceType = typeof(ResManager))] AMR_4Exit4 = 0x29,
	/// <summary>
	/// AMZ_8Entry1–8 fill 0x2A–0x31 with keys AMZ1801Name–AMZ1808Name.
	/// </summary>
	[Display(Name = "AMZ1801Name", ResourceType = typeof(ResManager))] AMZ_8Entry1 = 0x2A,
	[Display(Name = "AMZ1802Name", ResourceType = typeof(ResManager))] AMZ_8Entry2 = 0x2B,
	[Display(Name = "AMZ1803Name", ResourceType = typeof(ResManager))] AMZ_8Entry3 = 0x2C,
	[Display(Name = "AMZ1804Name", ResourceType = typeof(ResManager))] AMZ_8Entry4 = 0x2D,
	[Display(Name = "AMZ1805Name", ResourceType = typeof(ResManager))] AMZ_8Entry5 = 0x2E,
	[Display(Name = "AMZ1806Name", ResourceType = typeof(ResManager))] AMZ_8Entry6 = 0x2F,
	[Display(Name = "AMZ1807Name", ResourceType = typeof(ResManager))] AMZ_8Entry7 = 0x30,
	[Display(Name = "AMZ1808Name", ResourceType = typeof(ResManager))] AMZ_8Entry8 = 0x31,
	/// <summary>
	/// The AMC_42 run uses keys AMC1421Name–AMC1426Name across four entries (0x32–0x35) and two
	/// exits (0x36–0x37).
	/// </summary>
	[Display(Name = "AMC1421Name", ResourceType = typeof(ResManager))] AMC_42Entry1 = 0x32,
	[Display(Name = "AMC1422Name", ResourceType = typeof(ResManager))] AMC_42Entry2 = 0x33,
	[Display(Name = "AMC1423Name", ResourceType = typeof(ResManager))] AMC_42Entry3 = 0x34,
	[Display(Name = "AMC1424Name", ResourceType = typeof(ResManager))] AMC_42Entry4 = 0x35,
	[Display(Name = "AMC1425Name", ResourceType = typeof(ResManager))] AMC_42Exit1 = 0x36,
	[Display(Name = "AMC1426Name", ResourceType = typeof(ResManager))] AMC_42Exit2 = 0x37,
	/// <summary>
	/// The AMC_44 run uses keys AMZ1441Name–AMZ1448Name for four entries (0x38–0x3B) and four exits
	/// (0x3C–0x3F).
	/// </summary>
	[Display(Name = "AMZ1441Name", ResourceType = typeof(ResManager))] AMC_44Entry1 = 0x38,
	[Display(Name = "AMZ1442Name", ResourceType = typeof(ResManager))] AMC_44Entry2 = 0x39,
	[Display(Name = "AMZ1443Name", ResourceType = typeof(ResManager))] AMC_44Entry3 = 0x3A,
	[Display(Name = "AMZ1444Name", ResourceType = typeof(ResManager))] AMC_44Entry4 = 0x3B,
	[Display(Name = "AMZ1445Name", ResourceType = typeof(ResManager))] AMC_44Exit1 = 0x3C,
	[Display(Name = "AMZ1446Name", ResourceType = typeof(ResManager))] AMC_44Exit2 = 0x3D,
	[Display(Name = "AMZ1447Name", ResourceType = typeof(ResManager))] AMC_44Exit3 = 0x3E,
	[Display(Name = "AMZ1448Name", ResourceType = typeof(ResManager))] AMC_44Exit4 = 0x3F,
	/// <summary>
	/// This is the last group, 0x40–0x43; a byte above 0x43 cast to this enum has no name.
	/// </summary>
	[Display(Name = "DisplayCommonName", ResourceType = typeof(ResManager))] Display = 0x40,
	[Display(Name = "DisplayCommonSoundName", ResourceType = typeof(ResManager))] DisplaySound = 0x41,
	[Display(Name = "DisplayCommonSectionName", ResourceType = typeof(ResManager))] DisplayAdditionalSection = 0x42,
	[Display(Name = "DisplayRGBCommonName", ResourceType = typeof(ResManager))] DisplayRGB = 0x43,
}
