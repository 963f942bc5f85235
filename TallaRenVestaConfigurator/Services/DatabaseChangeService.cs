using TallaRen.Vesta.Configurator.Services.Interfaces;

namespace TallaRen.Vesta.Configurator.Services;

/// <summary>
/// Registered by ServicesRegistrar; no screen of this version calls it.
/// </summary>
public sealed class DatabaseChangeService : IDatabaseChangeService
{
}
