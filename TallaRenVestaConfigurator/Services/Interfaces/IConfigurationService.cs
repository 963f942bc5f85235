namespace TallaRen.Vesta.Configurator.Services.Interfaces;

public interface IConfigurationService
{
    /// <summary>
    /// Writes the open configuration back to its file.
    /// </summary>
    void Save();
}
