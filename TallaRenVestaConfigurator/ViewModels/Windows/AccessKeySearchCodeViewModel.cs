using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Configurator.Services.Interfaces;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

/// <summary>
/// The code and name of an access key being entered, and the reading of a code from a panel's key
/// reader (AccessKeySearchUserControl): the panel is reached on the chosen COM port by its serial
/// number through ISearchService.GetAccessKey.
/// </summary>
public partial class AccessKeySearchCodeViewModel : ViewModelBase
{
    private readonly ISearchService searchService;

    public AccessKeySearchCodeViewModel(ISearchService searchService)
    {
        this.searchService = searchService;
    }

    [ObservableProperty] private string name = string.Empty;

    [ObservableProperty] private string code = string.Empty;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ReadCodeCommand))]
    private string serialNumber = string.Empty;

    [ObservableProperty] private string? errorText;

    public IEnumerable<string> ComPorts => SerialPort.GetPortNames();

    public string ComPort
    {
        get => searchService.ComPort;
        set
        {
            if (searchService.ComPort == value) return;
            searchService.ComPort = value;
            OnPropertyChanged();
            ReadCodeCommand.NotifyCanExecuteChanged();
        }
    }

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);
        if (e.PropertyName is not null)
            OnBasePropertyChanged(e.PropertyName);
    }

    /// <summary>
    /// Lets a derived window re-check its commands when Name or Code change.
    /// </summary>
    protected virtual void OnBasePropertyChanged(string propertyName)
    {
    }

    /// <summary>
    /// Reads the code of the key presented at the panel's reader and puts it in Code.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanReadCode))]
    private async Task ReadCode()
    {
        ErrorText = null;
        try
        {
            Code = (await searchService.GetAccessKey(SerialNumber)).ToUpper();
        }
        catch (Exception e)
        {
            App.Logger.Error(e);
            ErrorText = e.Message;
        }
    }

    private bool CanReadCode() => !string.IsNullOrEmpty(ComPort) && uint.TryParse(SerialNumber, out _);

    /// <summary>
    /// Stops a search or reading still running on the port.
    /// </summary>
    public void Cancel()
    {
        searchService.Cancel();
    }
}
