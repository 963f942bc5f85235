using System.Threading.Tasks;
using Avalonia.Controls;

namespace TallaRen.Vesta.Configurator.Services.Interfaces;

public interface IDialogService
{
    /// <summary>
    /// Shows the dialog modally, owned by the given window (by the main window when it is null).
    /// </summary>
    Task ShowDialog(Window dialog, Window? owner);

    /// <summary>
    /// Shows the dialog modally over the main window and returns the value it closes with.
    /// </summary>
    Task<bool> ShowDialog(Window dialog);
}
