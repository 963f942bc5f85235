/*
 * Backs a dialog choosing a count or a cutoff date. Any property change re-checks CollectCommand,
 * which closes the given window with result true.
 */
using System;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Monitoring.ViewModels;

internal sealed partial class CollectEventViewModel : ViewModelBase
{
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(CollectCommand))]
    private int count = 1;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(CollectCommand))]
    private DateTime dateTime = DateTime.Now.AddDays(-1);

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(CollectCommand))]
    private bool isCollectCount;

    [RelayCommand(CanExecute = nameof(CanCollect))]
    private void Collect(Avalonia.Controls.Window window)
    {
        window.Close(true);
    }

    private bool CanCollect()
    {
        // Count mode needs Count of at least 1. Date mode needs a time before today's midnight,
        // which the default (now minus one day) meets.
        return IsCollectCount ? Count > 0 : DateTime < DateTime.Now.Date;
    }
}
