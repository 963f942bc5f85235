/*
 * Links a script element to its logical elements and tactic on both sides, finds the owning
 * script, and tracks validation errors. The owning script is found directly for action elements,
 * or by climbing parent logic operators to the root. Validation stores an emptiness error under Id
 * and subclass errors under Elements. The script is re-validated only when either slot gains or
 * loses a critical error. Highlight flags set here are carried up to the script.
 */
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.ScriptElements;
using TallaRen.Vesta.Vesta.DB.Models;
using Eremex.AvaloniaUI.Controls.TreeList;

namespace TallaRen.Vesta.Vesta.DB.Entities.Base;

public class ScriptElement : Entity, ILightChangeElement
{
    /// <summary>
    /// Parent operator; when null and this is not an action element, GetScript returns null.
    /// </summary>
    private LogicOperatorScriptElement? _parentElement;
    private int? _parentId;
    private Tactic _tactic = null!;
    public LogicOperatorScriptElement? ParentElement        
    {
        get => _parentElement;
        set => SetProperty(ref _parentElement, value);
    }
    [NotMapped]
    public List<object> ElementsList
    {
        // ToList builds a new list sorted by AddressPriority, so changing the returned list leaves
        // Elements untouched.
        get => Elements.OrderBy(it => it.AddressPriority).ToList<object>();
        set
        {
            // Removing the back-reference must run on the old contents before they are replaced.
            // The new elements then gain it, so both sides stay consistent.
            Elements.ForEach(item => { item.ScriptElements.Remove(this); });
            SetCollection(Elements, value);
            Elements.ForEach(item => { item.ScriptElements.Add(this); });
            Validate();
            
            // ElementsName is computed from Elements, so it must be raised by hand.
            OnPropertiesChanged(nameof(ElementsName));                
        }
    }
    
    public ObservableCollection<LogicalElement> Elements { get; set; } = [];
    [NotMapped]
    public string ElementsName => Elements.Any() ? string.Join(";"!, Elements.Select(it => it.AddressString)) : ResManager.Empty;
    public Tactic Tactic
    {
        get => _tactic;
        set
        {
            // The old tactic loses this element only when a different tactic is assigned.
            if (_tactic != null && _tactic != value)
            {
                _tactic.ScriptElements.Remove(this);
            }
            SetProperty(ref _tactic, value);
            
            // The Contains check keeps a repeated assignment from adding a duplicate.
            if (value != null && !value.ScriptElements.Contains(this))
            {
                value.ScriptElements.Add(this);
            }
            
            Validate();
        }
    }
    public int? ParentId
    {
        get => _parentId;
        set
        {
            Set(ref _parentId, value);
        }
    }
    
    /// <summary>
    /// Example: element → operator A → operator B, where B has no parent. The loop stops at B, and
    /// B.Script is returned.
    /// </summary>
    internal Script? GetScript()
    {
        if (this is ActionScriptElement actionScriptElement)
        {
            return actionScriptElement.ActionScript;
        }
        var parentElement =_parentElement;
        if (parentElement == null)
        {
            return null;
        }
        while (parentElement.ParentElement != null)
        {
            parentElement = parentElement.ParentElement;
        }

        return parentElement.Script;
    }

    public void AddLightEntity()
    {
        IsLight = true;
        // The element must resolve to a script here, because the result is dereferenced without a
        // check.
        GetScript()!.IsLight = true;
    }

    public void RemoveLightEntity()
    {
        IsLight = false;
        var script = GetScript();
        if (script == null)
        {
            return;
        }
        // The script stays lit while any action or condition element is still lit.
        if (script.Actions.All(it => !it.IsLight) && script.GetConditionScriptElements().All(it => !it.IsLight))
        {
            script.IsLight = false;
        }
    }

    public void Validate()
    {
        GetPropertyError(nameof(Id), new CustomErrorInfo());
        GetPropertyError(nameof(Elements), new CustomErrorInfo());
    }

    public virtual bool IsEmpty()
    {
        return false;
    }


    /// <summary>
    /// Hook for subclasses to record errors into info; the base adds none.
    /// </summary>
    protected virtual void CheckFaultMonitoringInactive(CustomErrorInfo info)
    {
    }

    private void GetPropertyError(string propertyName, CustomErrorInfo info)
    {
        switch (propertyName)
        {
            case nameof(Id):
                ValidateFullness(info);
                break;
            case nameof(Elements):
                ValidateElement(info);
                break;

        }
    }
    
    private void ValidateElement(CustomErrorInfo info)
    {
        // The previous error is read before UpdateErrorInfo overwrites it, so the change of state
        // can be detected.
        var previousError = Errors.TryGetValue(nameof(Elements), out var customErrorInfo) ? customErrorInfo : new CustomErrorInfo();
        CheckFaultMonitoringInactive(info);
        UpdateErrorInfo(nameof(Elements), info);
        OnPropertiesChanged(nameof(HasErrors));
        // Example: previous None and new Critical, or the reverse, re-validates the script.
        // Critical to Critical does not.
        if (info.ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical && previousError.ErrorType != DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical
            ||
            info.ErrorType != DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical && previousError.ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical)
        {
            GetScript()?.Validate();
        }
    }

    private void ValidateFullness(CustomErrorInfo info)
    {
        var previousError = Errors.TryGetValue(nameof(Id), out var customErrorInfo) ? customErrorInfo : new CustomErrorInfo();

        // The base IsEmpty returns false, so only overriding subclasses raise this error.
        if (IsEmpty())
        {
            SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical, ResManager.EmptyScriptElements);
        }

        UpdateErrorInfo(nameof(Id), info);

        OnPropertiesChanged(nameof(HasErrors));

        if (
            (info.ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical && previousError.ErrorType != DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical)
            ||
            (info.ErrorType != DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical && previousError.ErrorType == DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical)
           )
        {
            GetScript()?.Validate();
        }
    }

    /// <summary>
    /// By default every tree node is accepted.
    /// </summary>
    public virtual bool NodeFilter(TreeListNode node)
    {
        return true;
    }
}
