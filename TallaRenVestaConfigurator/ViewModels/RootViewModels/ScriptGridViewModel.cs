/*
 * Drives the script grid and the editor for the selected script's conditions and actions. Each add
 * or remove goes to the repository manager, and most are followed by Validate on SelectedScript,
 * the script shown in the editor. Selection changes re-query the remove and edit commands and
 * MenuItems, and a change of SelectedScript also re-queries the add-action command. Commands on
 * conditions and operators get the element they act on as a parameter from the view. Script-level
 * commands use SelectedItems, which falls back to the focused script when no rows are marked.
 */
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Common.UI.Services.Interfaces;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Configurator.Services.Selectors;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Configurator.ViewModels.Windows;
using TallaRen.Vesta.Configurator.Views.Windows;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;

namespace TallaRen.Vesta.Configurator.ViewModels.RootViewModels;

/// <summary>
/// The scripts screen (ScriptGridUserControl): the configuration's scripts, the condition tree of
/// the selected one (logic operators holding conditions and at most one level of nested
/// operators) and its actions. Elements are added and removed through the repository manager.
/// </summary>
public sealed partial class ScriptGridViewModel : ElementNavBarViewModel, IAddElement, IRemoveElement, IEditElement
{
    private readonly IDialogService dialogService;

    public ScriptGridViewModel(IRepositoryManager manager, IDialogService dialogService) : base(manager)
    {
        this.dialogService = dialogService;
        // A single selector built on the manager serves both the condition editors and the action
        // editors.
        ConditionSelector = new ScriptElementTemplateSelector(manager);
        ActionSelector = ConditionSelector;
    }

    public override string Name => "Сценарии";

    public IGridUpdateService GridUpdateService { get; } = new GridUpdateService();

    /// <summary>
    /// The editors of a condition's or action's targets (elements, tactic or number), chosen by
    /// its kind through ConditionElementConverter and ActionElementConverter.
    /// </summary>
    public ScriptElementTemplateSelector ConditionSelector { get; }

    public ScriptElementTemplateSelector ActionSelector { get; }

    public SilentObservableCollection<Script> Scripts => Manager.Scripts;

    /// <summary>
    /// Changing the focused script re-queries AddActionScriptElementCommand, whose CanExecute needs
    /// a script.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(AddActionScriptElementCommand))]
    private Script? selectedScript;

    [ObservableProperty] private IList selectedScripts = new ObservableCollection<object>();

    public List<Script> SelectedItems
    {
        get
        {
            // Example: three marked rows give three scripts. No marked rows and a focused script
            // give that one script. Neither gives an empty list, which disables removal.
            var scripts = SelectedScripts?.OfType<Script>().ToList() ?? [];
            if (scripts.Count == 0 && SelectedScript is not null)
                scripts.Add(SelectedScript);
            return scripts;
        }
    }

    partial void OnSelectedScriptChanged(Script? value) => UpdateCommands();

    partial void OnSelectedScriptsChanged(IList value) => UpdateCommands();

    /// <summary>
    /// Called on both selection changes because SelectedItems draws on both. MenuItems is raised so
    /// the context menu is rebuilt.
    /// </summary>
    private void UpdateCommands()
    {
        RemoveElementCommand.NotifyCanExecuteChanged();
        EditElementCommand.NotifyCanExecuteChanged();
        OnPropertyChanged(nameof(MenuItems));
    }

    /// <summary>
    /// Redraws the grid once the view's control is initialised, so the grid shows the manager's
    /// scripts.
    /// </summary>
    [RelayCommand]
    private void ControlInitialized() => GridUpdateService.RefreshData();

    [RelayCommand]
    private Task RowDoubleClick() => CanEditElementCommandExecute() ? OnShowEditElementCommandExecuted() : Task.CompletedTask;

    #region Scripts

    public bool CanAddElementViewCommandExecute() => true;

    /// <summary>
    /// A new script starts with its root operator (And), which holds its conditions.
    /// </summary>
    public Task OnShowAddElementCommandExecuted()
    {
        // The number is the count plus one: with three scripts, the new one is named Сценарий 4.
        var script = new Script { Name = $"Сценарий {Scripts.Count + 1}", Code = string.Empty };
        var root = new LogicOperatorScriptElement { OperatorScript = EOperatorScript.And, Script = script };
        script.OperatorScriptElement = root;
        // The script is added before its root operator. Validate runs only once both exist and are
        // linked both ways.
        Manager.AddScript(script);
        Manager.AddScriptElement(root);
        script.Validate();
        SelectedScript = script;
        GridUpdateService.RefreshData();
        return Task.CompletedTask;
    }

    public string RemoveString => ResManager.Remove;

    public bool CanRemoveElementViewCommandExecute() => SelectedItems.Count > 0;

    public void OnShowRemoveElementCommandExecuted()
    {
        // Taken before SelectedScript is cleared. With no rows marked, the list comes from the
        // focused script and would be empty afterwards.
        var scripts = SelectedItems;
        SelectedScript = null;
        Manager.RemoveScripts(scripts);
        GridUpdateService.RefreshData();
    }

    public bool CanEditElementCommandExecute() => SelectedScript is not null;

    /// <summary>
    /// Edits the name and notation of the selected script (ScriptEditorViewModel).
    /// </summary>
    public async Task OnShowEditElementCommandExecuted()
    {
        var viewModel = new ScriptEditorViewModel { SelectedScript = SelectedScript };
        // The grid is redrawn only when the dialog returns true.
        if (await dialogService.ShowDialog(new ScriptEditorWindow { DataContext = viewModel }))
            GridUpdateService.RefreshData();
    }

    #endregion

    #region Conditions and operators

    [RelayCommand]
    private void AddConditionScriptElement(LogicOperatorScriptElement parent)
    {
        // A new condition starts on the device kind. Validate afterwards runs on SelectedScript,
        // the script shown, not on a script found from parent.
        var condition = new ConditionScriptElement { ParentElement = parent };
        condition.ConditionElement = EConditionElement.Device;
        parent.ScriptElements.Add(condition);
        Manager.AddScriptElement(condition);
        SelectedScript?.Validate();
    }

    [RelayCommand]
    private void RemoveConditionScriptElement(ConditionScriptElement condition)
    {
        Manager.RemoveScriptElement(condition);
        SelectedScript?.Validate();
    }

    /// <summary>
    /// A nested operator takes the other operator than its parent's; operators nest one level.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddLogicOperatorScriptElement))]
    private void AddLogicOperatorScriptElement(LogicOperatorScriptElement parent)
    {
        // Example: under an And parent the new operator is Or; under an Or parent it is And.
        var logicOperator = new LogicOperatorScriptElement
        {
            ParentElement = parent,
            OperatorScript = parent.OperatorScript == EOperatorScript.And ? EOperatorScript.Or : EOperatorScript.And,
        };
        parent.ScriptElements.Add(logicOperator);
        Manager.AddScriptElement(logicOperator);
    }

    /// <summary>
    /// A null parameter gives false, so the command stays disabled until the view binds an
    /// operator.
    /// </summary>
    private static bool CanAddLogicOperatorScriptElement(LogicOperatorScriptElement? parent) => parent?.CanAddLogicOperator == true;

    /// <summary>
    /// Removes a nested operator with the conditions it holds; the root operator stays.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanRemoveLogicOperatorScriptElement))]
    private void RemoveLogicOperatorScriptElement(LogicOperatorScriptElement logicOperator)
    {
        // Loops over a ToList snapshot so the loop is not thrown off if a removal changes
        // ScriptElements. Nested operators are emptied recursively before the operator holding
        // them is removed.
        foreach (var element in logicOperator.ScriptElements.ToList())
        {
            if (element is LogicOperatorScriptElement nested)
                RemoveLogicOperatorScriptElement(nested);
            else
                Manager.RemoveScriptElement(element);
        }

        // In a recursive call this also runs, so Validate runs once for each removed operator.
        Manager.RemoveScriptElement(logicOperator);
        SelectedScript?.Validate();
    }

    private static bool CanRemoveLogicOperatorScriptElement(LogicOperatorScriptElement? logicOperator) => logicOperator?.CanRemove == true;

    [RelayCommand]
    private void ChangeLogicOperatorScriptElement(LogicOperatorScriptElement logicOperator)
    {
        // Flips And to Or and Or to And in place; the elements the operator holds are left
        // unchanged.
        logicOperator.OperatorScript = logicOperator.OperatorScript == EOperatorScript.And ? EOperatorScript.Or : EOperatorScript.And;
    }

    #endregion

    #region Actions

    [RelayCommand(CanExecute = nameof(CanAddActionScriptElement))]
    private void AddActionScriptElement()
    {
        // SelectedScript is non-null here because CanAddActionScriptElement gates the command.
        // Like a new condition, the action starts on the device kind.
        var action = new ActionScriptElement { ActionScript = SelectedScript! };
        action.ConditionElement = EConditionElement.Device;
        SelectedScript!.Actions.Add(action);
        Manager.AddScriptElement(action);
        SelectedScript.Validate();
    }

    private bool CanAddActionScriptElement() => SelectedScript is not null;

    [RelayCommand]
    private void RemoveActionScriptElement(ActionScriptElement action)
    {
        // The removal goes through the manager alone, and then the shown script is revalidated.
        Manager.RemoveScriptElement(action);
        SelectedScript?.Validate();
    }

    #endregion
}
