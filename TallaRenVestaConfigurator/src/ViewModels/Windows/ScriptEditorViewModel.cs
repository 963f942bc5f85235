/*
 * Edits a copy of a script: selecting a script copies its name and code into the editable fields.
 * Apply writes them back and closes the window with true. Cancel closes it with false and leaves
 * the script unchanged.
 */
using System.Diagnostics.CodeAnalysis;

using TallaRen.Vesta.Vesta.DB.Entities;

using Avalonia.Controls;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

internal sealed partial class ScriptEditorViewModel : ViewModelBase
{
    [ObservableProperty]
    [NotNull]
    private string name = string.Empty;

    [ObservableProperty]
    [NotNull]
    private string code = string.Empty;

    [ObservableProperty]
    private Script? selectedScript;

    partial void OnSelectedScriptChanged(Script? value)
    {
        if (value is null) return;

        Name = value.Name;
        Code = value.Code;
    }

    [RelayCommand]
    private void Apply(Window window)
    {
        // A script must already be selected, since the null-forgiving access throws otherwise.
        SelectedScript!.Name = Name;
        SelectedScript!.Code = Code;

        window.Close(true);
    }

    [RelayCommand]
    private void Cancel(Window window)
    {
        window.Close(false);
    }
}
