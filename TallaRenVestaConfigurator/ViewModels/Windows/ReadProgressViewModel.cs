using System.Collections.ObjectModel;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Vesta.DB;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

/// <summary>
/// The runs of the reader program queued for the chosen panels.
/// </summary>
public sealed class ReadProgressViewModel(IRepositoryManager manager, IDialogService dialogService) : ViewModelBase
{
    public IRepositoryManager Manager { get; } = manager;

    public IDialogService DialogService { get; } = dialogService;

    public ObservableCollection<WriteElement> WriteElements { get; } = new();
}
