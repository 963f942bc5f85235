/*
 * Two values; Orion6, at 0, is the default.
 */
namespace TallaRen.Vesta.Common.Enums;

public enum EFireDetectorType
{
    Orion6 = 0,
    TemperatureMaximumOptical = 1
}
