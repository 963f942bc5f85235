using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Behaviors;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

/// <summary>
/// AddAccessKeyWindow: code (typed or read from a panel), name, action and the rays, entries,
/// groups and exits the action acts on; Add puts the new key into the configuration.
/// </summary>
public sealed partial class AddAccessKeyWindowViewModel : AccessKeySearchCodeViewModel
{
    private readonly IRepositoryManager manager;

    public AddAccessKeyWindowViewModel(IRepositoryManager manager, ISearchService searchService) : base(searchService)
    {
        this.manager = manager;
        AccessKey.Action = Action;
    }

    /// <summary>
    /// The key being built; it offers the actions (AccessKeyModeTypes) and tells which element
    /// kinds the chosen action takes.
    /// </summary>
    public AccessKey AccessKey { get; } = new();

    [ObservableProperty] private EAccessKeyAction action = EAccessKeyAction.None;

    [ObservableProperty] private List<object> selectedRays = [];

    [ObservableProperty] private List<object> selectedEntries = [];

    [ObservableProperty] private List<object> selectedGroups = [];

    [ObservableProperty] private List<object> selectedExits = [];

    public List<LogicalElement> Rays => manager.AllLogicalElements.Where(item => item.Ray != null).ToList();

    public List<LogicalElement> Groups => manager.AllLogicalElements.Where(item => item.Group != null).ToList();

    public List<LogicalElement> Entries => manager.AllLogicalElements.Where(item => item.Device?.DeviceType.EntryKeyboardDevice == true).ToList();

    public List<LogicalElement> Exits => manager.AllLogicalElements.Where(item => item.Device?.DeviceType.ExitKeyboardDevice == true).ToList();

    public bool IsVisibleRays => AccessKey.IsEditRays;

    public bool IsVisibleGroups => AccessKey.IsEditGroups;

    public bool IsVisibleEntries => AccessKey.IsEditEntries;

    public bool IsVisibleExits => AccessKey.IsEditExits;

    partial void OnActionChanged(EAccessKeyAction value)
    {
        AccessKey.Action = value;
        OnPropertiesChanged(nameof(IsVisibleRays), nameof(IsVisibleGroups), nameof(IsVisibleEntries), nameof(IsVisibleExits));
    }

    protected override void OnBasePropertyChanged(string propertyName)
    {
        if (propertyName is nameof(Code) or nameof(Name))
            AddAccessKeyCommand.NotifyCanExecuteChanged();
    }

    /// <summary>
    /// A key needs a name and a code of hex digits only (the rule of HexCodeBehavior).
    /// </summary>
    public bool CanAddAccessKey() =>
        !string.IsNullOrEmpty(Name) && !string.IsNullOrEmpty(Code) && !HexCodeBehavior.HexCodeRegex.IsMatch(Code);

    [RelayCommand(CanExecute = nameof(CanAddAccessKey))]
    private void AddAccessKey(Window? window)
    {
        AccessKey.Code = Code.ToUpper();
        AccessKey.Name = Name;
        AccessKey.RaysLogicalElementsList = SelectedRays ?? [];
        AccessKey.GroupsLogicalElementsList = SelectedGroups ?? [];
        AccessKey.EntriesLogicalElementsList = SelectedEntries ?? [];
        AccessKey.ExitsLogicalElementsList = SelectedExits ?? [];
        manager.AddAccessKey(AccessKey);
        AccessKey.Validate();
        window?.Close(true);
    }
}
