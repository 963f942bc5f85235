using CommunityToolkit.Mvvm.ComponentModel;

namespace TallaRen.Vesta.Configurator.ViewModels;

/// <summary>
/// Base of the Configurator view models: an observable object that can raise several property
/// notifications at once.
/// </summary>
public class ViewModelBase : ObservableObject
{
    protected void OnPropertiesChanged(params string[] propertyNames)
    {
        foreach (var propertyName in propertyNames)
        {
            OnPropertyChanged(propertyName);
        }
    }
}
