using CommunityToolkit.Mvvm.ComponentModel;

namespace TallaRen.Vesta.Monitoring.ViewModels;

/// <summary>
/// Base of the view models: property change notification.
/// </summary>
public abstract class ViewModelBase : ObservableObject
{
}
