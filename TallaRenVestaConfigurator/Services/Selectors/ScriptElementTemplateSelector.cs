/*
 * Builds the editor for a script element's targets from the element and the kind of condition or
 * action: a tactic combo box, number spinners, or a multi-select grid of the repository manager's
 * logical elements. Every call builds a new template. The editors bind two-way to the element, so
 * edits go straight into it. Elements is also the filter that fills the grid.
 */
using Avalonia;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.Controls.Editors;
using Eremex.AvaloniaUI.Controls.Editors;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;

namespace TallaRen.Vesta.Configurator.Services.Selectors;

/// <summary>
/// The editor of what a script condition or action acts on, after its kind: a tactic, a number
/// (flag or timer, with the timer's interval for StartTimer) or the configuration's elements of
/// that kind (devices, rays, groups, panels).
/// </summary>
public sealed class ScriptElementTemplateSelector(IRepositoryManager manager)
{
    /// <summary>
    /// A null element gets no editor. Tactic is checked first, then Flag or Timer; any other kind
    /// (Ray, Group, Panel and the rest) gets the element grid. Its items are filtered once, when
    /// the template builds the editor.
    /// </summary>
    public IDataTemplate? Select(ScriptElement? element, EConditionElement conditionElement) => element switch
    {
        null => null,
        _ when conditionElement == EConditionElement.Tactic => TacticTemplate,
        _ when conditionElement is EConditionElement.Flag or EConditionElement.Timer => NumberTemplate,
        _ => new FuncDataTemplate<ScriptElement>((_, _) => new GridComboBoxEditor
        {
            Width = 250,
            Height = 30,
            IsTextEditable = false,
            SelectionMode = ItemSelectionMode.Multiple,
            DisplayMember = nameof(LogicalElement.AddressString),
            ItemsSource = Elements(conditionElement),
            [!BaseEditor.EditorValueProperty] = new Binding(nameof(ScriptElement.ElementsList)) { Mode = BindingMode.TwoWay },
        }),
    };

    /// <summary>
    /// The logical elements a condition or action of the given kind can take.
    /// </summary>
    public List<LogicalElement> Elements(EConditionElement conditionElement) => manager.AllLogicalElements.Where(item => conditionElement switch
    {
        EConditionElement.Ray => item.Ray != null,
        EConditionElement.Group or EConditionElement.OnOff or EConditionElement.OnOffElement => item.Group != null,
        EConditionElement.Panel or EConditionElement.Keyboard or EConditionElement.IC => item.Device?.DeviceType.IsRootDevice == true,
        _ => item.Device is { DeviceType.IsRootDevice: false },
    }).ToList();

    /// <summary>
    /// Lists the manager's global tactics, with the chosen one bound two-way to the element's
    /// Tactic.
    /// </summary>
    private IDataTemplate TacticTemplate => new FuncDataTemplate<ScriptElement>((_, _) => new ComboBox
    {
        Width = 250,
        ItemsSource = manager.GlobalTactics,
        [!Avalonia.Controls.Primitives.SelectingItemsControl.SelectedItemProperty] = new Binding(nameof(ScriptElement.Tactic)) { Mode = BindingMode.TwoWay },
    });

    /// <summary>
    /// The first spinner edits the number from 1 up to the element's MaxNumber; with MaxNumber 8,
    /// for example, it accepts 1 to 8.
    /// </summary>
    private static IDataTemplate NumberTemplate => new FuncDataTemplate<ScriptElement>((element, _) =>
    {
        var panel = new StackPanel { Orientation = Avalonia.Layout.Orientation.Horizontal, Spacing = 5 };
        panel.Children.Add(new NumericUpDown
        {
            Minimum = 1,
            Width = 120,
            FormatString = "0",
            [!NumericUpDown.MaximumProperty] = new Binding(nameof(ConditionScriptElement.MaxNumber)),
            [!NumericUpDown.ValueProperty] = new Binding(nameof(ConditionScriptElement.Number)) { Mode = BindingMode.TwoWay },
        });
        // Only actions get a second spinner: the interval, from 0. It shows only while
        // IsEditInterval is true.
        if (element is ActionScriptElement)
        {
            panel.Children.Add(new NumericUpDown
            {
                Minimum = 0,
                Width = 120,
                FormatString = "0",
                [!Visual.IsVisibleProperty] = new Binding(nameof(ActionScriptElement.IsEditInterval)),
                [!NumericUpDown.ValueProperty] = new Binding(nameof(ActionScriptElement.Interval)) { Mode = BindingMode.TwoWay },
            });
        }

        return panel;
    });
}
