/*
 * Edits the name and code of one access key in a window. The key's values are copied into the
 * inherited Name and Code, Apply writes them back and closes the window with true, and Cancel
 * closes it with false.
 */
using Avalonia.Controls;
using TallaRen.Vesta.Vesta.DB.Entities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common.UI.Behaviors;
using TallaRen.Vesta.Configurator.Services.Interfaces;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

public sealed partial class EditAccessKeySettingsViewModel : AccessKeySearchCodeViewModel
{
    public EditAccessKeySettingsViewModel(AccessKey selectedAccessKey, ISearchService searchService) : base(searchService)
    {
        SelectedAccessKey = selectedAccessKey;
    }

    [ObservableProperty] private AccessKey selectedAccessKey;

    /// <summary>
    /// Apply stays disabled while Name or Code is empty or Code matches
    /// HexCodeBehavior.HexCodeRegex, and OnBasePropertyChanged re-evaluates it when either value
    /// changes.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanApplyKeyEdit))]
    private void Apply(Window window)
    {
        SelectedAccessKey.Name = Name;
        // The code is upper-cased before it is stored, so the key and the view model hold the same
        // text.
        Code = Code.ToUpper();
        SelectedAccessKey.Code = Code;
        window.Close(true);
    }

    protected override void OnBasePropertyChanged(string propertyName)
    {
        if (propertyName is nameof(Code) or nameof(Name))
            ApplyCommand.NotifyCanExecuteChanged();
    }

    public bool CanApplyKeyEdit()
    {
        if (string.IsNullOrEmpty(Name) || string.IsNullOrEmpty(Code))
            return false;

        return !HexCodeBehavior.HexCodeRegex.IsMatch(Code);
    }

    [RelayCommand]
    private void Cancel(Window window)
    {
        Cancel();
        window.Close(false);
    }

    partial void OnSelectedAccessKeyChanged(AccessKey value)
    {
        // A null key leaves Name and Code unchanged.
        if (value is null)
            return;

        Name = value.Name;
        Code = value.Code;
    }
}
