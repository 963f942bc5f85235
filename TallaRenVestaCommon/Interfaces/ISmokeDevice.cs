using TallaRen.Vesta.Common.Enums;

namespace TallaRen.Vesta.Common.Interfaces
{
    /// <summary>
    /// A smoke detector with a dust pre-alarm setting.
    /// </summary>
    public interface ISmokeDevice
    {
        EPreDust PreDust { get; set; }
    }
}
