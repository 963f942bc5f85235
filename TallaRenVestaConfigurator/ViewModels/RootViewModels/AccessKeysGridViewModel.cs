/*
 * Keeps the access-key grid's commands in step with its selection: any change of the focused key
 * or of the marked rows re-queries the remove, edit and light commands and the MenuItems list.
 * Commands act on SelectedItems, which falls back to the focused key when no rows are marked.
 * Adding and editing open modal windows through the dialog service, and the search service is
 * passed on so a code can be read from a panel. After an add or a remove, the grid is redrawn
 * through GridUpdateService. The element lists offered to the editors are rebuilt from the
 * manager's logical elements on every read.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Common.UI.Services.Interfaces;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.ViewModels.RootViewModels;

/// <summary>
/// The access keys screen (AccessKeysGridUserControl): the configuration's keys with their code,
/// name, action and the elements each key acts on; adding (AddAccessKeyWindow), editing the name
/// and code (EditAccessKeySettingsViewModel) and removing go through the repository manager.
/// </summary>
public sealed partial class AccessKeysGridViewModel : ElementNavBarViewModel, IAddElement, IRemoveElement, IEditElement, ILightElement
{
    private readonly IDialogService dialogService;
    /// <summary>
    /// Passed to the add and edit window view models, which read key codes from a panel through it.
    /// </summary>
    private readonly ISearchService searchService;

    public AccessKeysGridViewModel(IRepositoryManager manager, IDialogService dialogService, ISearchService searchService) : base(manager)
    {
        this.dialogService = dialogService;
        this.searchService = searchService;
    }

    public override string Name => "Ключи доступа";

    /// <summary>
    /// RefreshData is called on this after a key is added or removed, so the grid redraws.
    /// </summary>
    public IGridUpdateService GridUpdateService { get; } = new GridUpdateService();

    public ObservableCollection<AccessKey> AccessKeys => Manager.AllAccessKeys;

    [ObservableProperty] private AccessKey? selectedAccessKey;

    [ObservableProperty] private IList selectedAccessKeys = new ObservableCollection<object>();

    #region The elements a key can act on

    /// <summary>
    /// Each of these lists is rebuilt on every read. An element with no device yields null, which
    /// `== true` turns into false, so that element is left out of the entry and exit lists.
    /// </summary>
    public List<LogicalElement> EntryDevices => Manager.AllLogicalElements.Where(item => item.Device?.DeviceType.EntryKeyboardDevice == true).ToList();

    public List<LogicalElement> ExitDevices => Manager.AllLogicalElements.Where(item => item.Device?.DeviceType.ExitKeyboardDevice == true).ToList();

    public List<LogicalElement> RaysElements => Manager.AllLogicalElements.Where(item => item.Ray != null).ToList();

    public List<LogicalElement> GroupsElements => Manager.AllLogicalElements.Where(item => item.Group != null).ToList();

    public ObservableCollection<Keyboard> Keyboards => Manager.Keyboards;

    public ObservableCollection<Panel> Panels => Manager.Panels;

    /// <summary>
    /// The keyboards with their keys under them (the buttons a remote-device key acts on).
    /// </summary>
    public List<KeyboardElement> KeyboardElements =>
        Manager.Keyboards.SelectMany(keyboard => new KeyboardElement[] { keyboard }.Concat(keyboard.Keys)).ToList();

    #endregion

    /// <summary>
    /// The selected rows, or the focused one when no row is selected.
    /// </summary>
    public List<AccessKey> SelectedItems
    {
        get
        {
            // Example: two marked rows give both keys. No marked rows and a focused key give that
            // one key. Neither gives an empty list, which disables removal.
            var keys = SelectedAccessKeys?.OfType<AccessKey>().ToList() ?? [];
            if (keys.Count == 0 && SelectedAccessKey is not null)
                keys.Add(SelectedAccessKey);
            return keys;
        }
    }

    partial void OnSelectedAccessKeyChanged(AccessKey? value) => UpdateCommands();

    partial void OnSelectedAccessKeysChanged(IList value) => UpdateCommands();

    /// <summary>
    /// Runs on both selection changes because SelectedItems draws on both. MenuItems is raised as
    /// well so the context menu is rebuilt.
    /// </summary>
    private void UpdateCommands()
    {
        RemoveElementCommand.NotifyCanExecuteChanged();
        EditElementCommand.NotifyCanExecuteChanged();
        LightElementCommand.NotifyCanExecuteChanged();
        OnPropertyChanged(nameof(MenuItems));
    }

    public override Entity GetSelected() => SelectedAccessKey!;

    public bool CanLightElement => SelectedAccessKey is not null;

    /// <summary>
    /// A double click on a row opens the editing of its name and code.
    /// </summary>
    [RelayCommand]
    private Task RowDoubleClick() => CanEditElementCommandExecute() ? OnShowEditElementCommandExecuted() : Task.CompletedTask;

    #region IAddElement

    public bool CanAddElementViewCommandExecute() => true;

    public async Task OnShowAddElementCommandExecuted()
    {
        var viewModel = new AddAccessKeyWindowViewModel(Manager, searchService);
        if (await dialogService.ShowDialog(new AddAccessKeyWindow { DataContext = viewModel }))
        {
            // Runs only when the dialog returns true; the new key is focused before the grid is
            // refreshed.
            SelectedAccessKey = viewModel.AccessKey;
            GridUpdateService.RefreshData();
        }
    }

    #endregion

    #region IRemoveElement

    public string RemoveString => ResManager.Remove;

    public bool CanRemoveElementViewCommandExecute() => SelectedItems.Count > 0;

    public void OnShowRemoveElementCommandExecuted()
    {
        // Read before SelectedAccessKey is cleared. With no rows marked, SelectedItems comes from
        // the focused key, so reading it afterwards would give an empty list and remove nothing.
        var keys = SelectedItems;
        SelectedAccessKey = null;
        Manager.RemoveAccessKey(keys);
        GridUpdateService.RefreshData();
    }

    #endregion

    #region IEditElement

    public bool CanEditElementCommandExecute() => SelectedAccessKey is not null;

    public async Task OnShowEditElementCommandExecuted()
    {
        // Hands the focused key itself to the editor. The dialog's result is not read here and the
        // grid is not refreshed.
        var viewModel = new EditAccessKeySettingsViewModel(SelectedAccessKey!, searchService);
        await dialogService.ShowDialog(new EditAccessKeySettingsWindow { DataContext = viewModel });
    }

    #endregion
}
