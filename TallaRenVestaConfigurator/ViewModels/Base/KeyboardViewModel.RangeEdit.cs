using System.Threading.Tasks;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;

namespace TallaRen.Vesta.Configurator.ViewModels.Base;

/// <summary>
/// The range edit of the keyboard screen: the nav bar's EditKeyboardElementCommand opens
/// EditKeyboardElementWindow over this keyboard.
/// </summary>
public sealed partial class KeyboardViewModel : IEditKeyboardElement
{
    private readonly IDialogService? dialogService;

    public bool CanEditKeyboardElement() => Keyboard is not null && dialogService is not null;

    public async Task EditKeyboardElement()
    {
        var viewModel = new EditKeyboardElementWindowViewModel(Manager, Keyboard!);
        await dialogService!.ShowDialog(new EditKeyboardElementWindow { DataContext = viewModel });
        OnPropertyChanged(nameof(SelectedLedError));
    }
}
