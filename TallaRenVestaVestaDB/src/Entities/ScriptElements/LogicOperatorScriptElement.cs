/*
 * Script node that joins child elements with an operator and can nest other operator nodes. The
 * operator choice picks the brush shown for the node. GetConditionScriptElements walks the child
 * tree to gather the conditions it holds.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using Avalonia.Media;
using CommunityToolkit.Mvvm.ComponentModel;

namespace TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;

public sealed class LogicOperatorScriptElement : ScriptElement
{
    private Script script;

    public Script Script
    {
        get => script;
        set => SetProperty(ref script, value);
    }

    public ObservableCollection<ScriptElement> ScriptElements { get; set; } = new ObservableCollection<ScriptElement>();

    /// <summary>
    /// Static brushes shared by all operator nodes: one for Or, the other for every other operator
    /// value.
    /// </summary>
    private static SolidColorBrush yellowOrColor = new SolidColorBrush(Color.FromArgb(186, 220, 245, 150));
    private static SolidColorBrush violetAndColor = new SolidColorBrush(Color.FromArgb(216, 225, 220, 240));

    private EOperatorScript operatorScript;

    public EOperatorScript OperatorScript
    {
        get => operatorScript;
        set
        {
            if (SetProperty(ref operatorScript, value))
                OnPropertyChanged(nameof(OperatorColor));
        }
    }

    public IBrush OperatorColor => OperatorScript == EOperatorScript.Or ? yellowOrColor : violetAndColor;
    
    [NotMapped]
    public bool CanRemove => Script is null;

    [NotMapped]
    public bool CanAddLogicOperator => ParentElement is null;

    /// <summary>
    /// Works depth-first. Conditions come out in child order, a nested operator's conditions are
    /// inserted at its position, and children of any other type are skipped. An empty collection
    /// gives an empty list.
    /// </summary>
    internal List<ConditionScriptElement> GetConditionScriptElements()
    {
        List<ConditionScriptElement> result = new List<ConditionScriptElement>();
        ScriptElements.ForEach(item =>
        {
            switch (item)
            {
                case ConditionScriptElement conditionScriptElement:
                    result.Add(conditionScriptElement);
                    break;
                case LogicOperatorScriptElement logicOperatorScriptElement:
                    result.AddRange(logicOperatorScriptElement.GetConditionScriptElements());
                    break;
            }
        });

        return result;
    }
}
