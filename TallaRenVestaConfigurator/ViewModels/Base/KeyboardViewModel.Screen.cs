using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using DevExpress.XtraEditors.DXErrorProvider;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Configurator.ViewModels.Base;

/// <summary>
/// The keyboard screen of this version: the keyboard's face (its LEDs and keys), the settings of the
/// LED or key clicked, copying a LED's settings to another and printing the labels. The first
/// commit's KeyboardViewModel.cs is written against another version's keyboard model and stays out
/// of the build (see the README).
/// </summary>
public sealed partial class KeyboardViewModel : ElementNavBarViewModel, ICopyPasteSettingsElement, IPrintElement
{
    private Led? copiedLed;

    public KeyboardViewModel(IRepositoryManager manager) : base(manager)
    {
    }

    public KeyboardViewModel(IRepositoryManager manager, Keyboard keyboard, IDialogService? dialogService = null) : base(manager)
    {
        Keyboard = keyboard;
        this.dialogService = dialogService;
        // The section settings (SectionPropertyGrid) reach this screen through KeyboardViewModel.
        KeyboardViewModel = this;
    }

    public Keyboard? Keyboard { get; }

    public override string Name => Keyboard?.Device?.Name ?? string.Empty;

    public List<Led> Leds => Keyboard?.Leds.OrderBy(item => item.Address).ToList() ?? [];

    public List<Key> Keys => Keyboard?.Keys.OrderBy(item => item.Address).ToList() ?? [];

    [ObservableProperty] private Led? selectedLed;

    [ObservableProperty] private Key? selectedKey;

    /// <summary>
    /// The error the code found in the selected LED (a missing link, a colour its mode refuses ...).
    /// </summary>
    public string? SelectedLedError =>
        SelectedLed?.Errors.TryGetValue(nameof(Led.Name), out var info) == true &&
        info.ErrorType is ErrorType.Critical or ErrorType.Warning && !string.IsNullOrEmpty(info.ErrorText)
            ? info.ErrorText
            : null;

    partial void OnSelectedLedChanged(Led? oldValue, Led? newValue)
    {
        if (oldValue is not null)
        {
            oldValue.IsSelected = false;
            oldValue.ErrorsChanged -= OnLedErrorsChanged;
        }

        if (newValue is not null)
        {
            newValue.IsSelected = true;
            newValue.ErrorsChanged += OnLedErrorsChanged;
        }

        OnPropertyChanged(nameof(SelectedLedError));
        CopySettingsElementCommand.NotifyCanExecuteChanged();
        PasteSettingsElementCommand.NotifyCanExecuteChanged();
    }

    partial void OnSelectedKeyChanged(Key? oldValue, Key? newValue)
    {
        if (oldValue is not null)
        {
            oldValue.IsSelected = false;
        }

        if (newValue is not null)
        {
            newValue.IsSelected = true;
        }
    }

    private void OnLedErrorsChanged(object? sender, DataErrorsChangedEventArgs e) => OnPropertyChanged(nameof(SelectedLedError));

    [RelayCommand]
    private void ClickLed(Led led) => SelectedLed = led;

    [RelayCommand]
    private void ClickKey(Key key) => SelectedKey = key;

    public override Entity GetSelected() => (Entity?)SelectedLed ?? SelectedKey!;

    #region ICopyPasteSettingsElement

    public bool CanCopySettingsElementViewCommandExecute() => SelectedLed is not null;

    public void OnCopySettingsElementCommandExecuted()
    {
        copiedLed = SelectedLed;
        PasteSettingsElementCommand.NotifyCanExecuteChanged();
    }

    public bool CanPasteSettingsElementCommandExecute() => copiedLed is not null && SelectedLed is not null && SelectedLed != copiedLed;

    /// <summary>
    /// The selected LED takes the copied LED's mode, colour, sound, label and links.
    /// </summary>
    public void OnPasteSettingsElementCommandExecuted()
    {
        var target = SelectedLed!;
        target.Mode = copiedLed!.Mode;
        target.LedColor = copiedLed.LedColor;
        target.Sound = copiedLed.Sound;
        target.Description = copiedLed.Description;
        target.EntriesLogicalElementsList = copiedLed.EntriesLogicalElementsList;
        target.ExitsLogicalElementsList = copiedLed.ExitsLogicalElementsList;
        target.RaysLogicalElementsList = copiedLed.RaysLogicalElementsList;
        target.GroupsLogicalElementsList = copiedLed.GroupsLogicalElementsList;
    }

    #endregion

    #region IPrintElement

    public bool CanPrintExecute() => Keyboard?.Device is not null;

    /// <summary>
    /// Writes the labels of the keyboard to a PDF beside the program (black or coloured) and opens it.
    /// </summary>
    public void OnPrintExecuted(bool isBlack)
    {
        try
        {
            Print(isBlack);
        }
        catch (Exception e)
        {
            // The PDF is written before it is opened; a machine without a viewer ends here.
            App.Logger.Warn(e, "The printed labels could not be opened.");
        }
    }

    internal void Print(bool isBlack)
    {
        switch (Keyboard!.Device.Type)
        {
            case EDeviceType.D_64:
                D64.PrintKeyboard(Keyboard, isBlack);
                break;
            case EDeviceType.DC3232:
                DC3232.PrintKeyboard(Keyboard, isBlack);
                break;
            case EDeviceType.DCWF:
                DCWF.PrintKeyboard(Keyboard, isBlack);
                break;
            case EDeviceType.DCF:
                DCF.PrintKeyboard(Keyboard, isBlack);
                break;
        }
    }

    #endregion
}
