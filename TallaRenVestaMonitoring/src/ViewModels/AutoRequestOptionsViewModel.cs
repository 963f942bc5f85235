using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Monitoring.ViewModels;

/// <summary>
/// View Model On auto request options View
/// </summary>
sealed partial class AutoRequestOptionsViewModel : ViewModelBase
{
    /// <summary>
    /// These flags decide whether element names and types are fetched on connection.
    /// </summary>
    [ObservableProperty]
    private bool getElementsNamesOnConnection;
    [ObservableProperty]
    private bool getElementsTypesOnConnection;
    
    
    /// <summary>
    /// Initializes a new instance of the <see cref="AutoRequestOptionsViewModel"/> class.
    /// </summary>
    public AutoRequestOptionsViewModel(bool getElementsNamesOnConnection, bool getElementsTypesOnConnection)
    {
        GetElementsNamesOnConnection = getElementsNamesOnConnection;
        GetElementsTypesOnConnection = getElementsTypesOnConnection;
    }

    /// <summary>
    /// The dialog result is a tuple of names first, then types, and the caller must read it in that
    /// order.
    /// </summary>
    [RelayCommand]
    private void Close(Window thisWindow)
        => thisWindow.Close((GetElementsNamesOnConnection, GetElementsTypesOnConnection));
}
