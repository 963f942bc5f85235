using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Monitoring.ViewModels;

/// <summary>
/// View Model On About View
/// </summary>
public sealed partial class AboutViewModel : ViewModelBase
{
    /// <summary>
    /// The Application name
    /// </summary>
    [ObservableProperty]
    private string applicationName;

    /// <summary>
    /// The Application Version
    /// </summary>
    [ObservableProperty]
    private string applicationVersion;

    /// <summary>
    /// The Owner company
    /// </summary>
    [ObservableProperty]
    private string company;

    /// <summary>
    /// Gets Email
    /// </summary>
    [ObservableProperty]
    private string email;

    /// <summary>
    /// Gets Phone
    /// </summary>
    [ObservableProperty]
    private string phone;

    /// <summary>
    /// Gets Web
    /// </summary>
    [ObservableProperty]
    private string web;

    /// <summary>
    /// Initializes a new instance of the <see cref="AboutViewModel"/> class.
    /// </summary>
    public AboutViewModel(string applicationName, string applicationVersion, string company, string email, string web, string phone)
    {
        ApplicationName = applicationName;
        ApplicationVersion = applicationVersion;
        Company = company;
        // Email and Web are stored with their labels already attached, so the view shows them as
        // they are, while Phone is stored without any prefix.
        Email = "Email: " + email;
        Web = "Web: " + web;
        Phone = phone;
    }

    /// <summary>
    /// The window to close is passed in as the command parameter, so the view model holds no
    /// reference to its view.
    /// </summary>
    [RelayCommand]
    private void Close(Window thisWindow)
        => thisWindow.Close();
}
