using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Vesta.DB.Context;

namespace TallaRen.Vesta.Configurator.Services;

public sealed class ConfigurationService(IVestaDb db) : IConfigurationService
{
    /// <summary>
    /// The repositories share one context, so saving it writes every pending change.
    /// </summary>
    public void Save() => db.SaveChanges();
}
