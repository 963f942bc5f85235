using System.Threading.Tasks;

namespace TallaRen.Vesta.Configurator.Services.Interfaces;

public interface INotificationService
{
    /// <summary>
    /// Tells the user of an error the code found (a refused value, a taken serial number ...).
    /// </summary>
    Task ShowError(string text, string caption);
}
