namespace TallaRen.Vesta.Configurator.Services.Interfaces;

/// <summary>
/// Registered by ServicesRegistrar; no screen of this version calls it.
/// </summary>
public interface IElementService
{
}
