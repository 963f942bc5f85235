/*
 * The groups named in DeviceGroupAttribute; None, at 0, is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EDeviceGroup
{
    None = 0,
    Sirens = 1,
    BPCS = 2,
    DD = 3,
    Modules = 4,
    IndividualCommandsModule = 5
}
