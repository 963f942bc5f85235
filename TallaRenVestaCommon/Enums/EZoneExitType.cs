namespace TallaRen.Vesta.Common.Enums;

public enum EZoneExitType
{
    OnOff = 0,
    AddressableArea = 1,
    AddressableAreaTrimZone = 2,
    SFSZ = 3,
    GroupOfControllers = 4
}
