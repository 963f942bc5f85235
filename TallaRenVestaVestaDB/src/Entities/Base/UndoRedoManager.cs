/*
 * Records property changes as the object, the property name and the replaced value, and replays
 * them through reflection. Both stacks are static, so all instances share one history. Set pushes
 * the old value through SaveHistory. Undo and Redo pop an entry and assign it through the property
 * setter. When that setter calls Set, the re-entrant SaveHistory call sends the displaced value to
 * the opposite stack. A fresh change clears redo.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using TallaRen.Vesta.Common.Attribute;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Vesta.DB.Entities.Base;

public class UndoRedoManager : ObservableObject
{
    private static readonly Stack<(object obj, string propertyName, object value)> UndoHistory = new();
    private static readonly Stack<(object obj, string propertyName, object value)> RedoHistory = new();
    private static bool isUndoProcess;
    private static bool isRedoProcess;
    
    /// <summary>
    /// While true, SaveHistory records nothing.
    /// </summary>
    public static bool IsBlockProcess;



    /// <summary>
    /// The command object is created on first read and reused, so NotifyCanExecuteChanged reaches
    /// the instance already bound.
    /// </summary>
    private RelayCommand? undoCommand;
    public RelayCommand UndoCommand => undoCommand ??= new(Undo, CanUndo);

    private RelayCommand? redoCommand;
    public RelayCommand RedoCommand => redoCommand ??= new (Redo, CanRedo);
    
    
    protected virtual bool Set<T>(ref T field, T value, [CallerMemberName] string propertyName = null!)
    {
        // Equal values are neither recorded nor announced, and the false result lets callers skip
        // follow-up work.
        if (Equals(field, value)) return false;
        SaveHistory(this, propertyName!, field!);
        field = value;
        OnPropertyChanged(propertyName);
        return true;
    }

    protected static void SaveHistory(object obj, string propertyName, object value)
    {
        if (IsBlockProcess)
        {
            return;
        }
        // A property found without UndoRedoAttribute is not recorded.
        var attributes = obj.GetType().GetProperty(propertyName)?.GetCustomAttributes(typeof(UndoRedoAttribute), true);
        if (attributes?.Length == 0)
        {
            return;
        }
        // During an undo, the value being replaced becomes a redo entry. During a redo, it returns
        // to the undo stack without clearing redo.
        if (isUndoProcess)
        {
            RedoHistory.Push((obj, propertyName, value));
            return;
        }
        if (isRedoProcess)
        {
            UndoHistory.Push((obj, propertyName, value));
            return;
        }
        UndoHistory.Push((obj, propertyName, value));
        // A new user change makes the redo entries stale.
        RedoHistory.Clear();
    }

    private void Undo()
    {
        if (UndoHistory.Count == 0)
        {
            return;
        }

        var (item, propertyName, value) = UndoHistory.Pop();
        UndoCommand.NotifyCanExecuteChanged();
        try
        {
            isUndoProcess = true;
            // The entry is already popped, so an unresolvable property name drops it.
            var property = item.GetType().GetProperty(propertyName);
            if (property == null)
            {
                return;
            }
           
            property.SetValue(item, value);
        }
        finally
        {
            isUndoProcess = false;
        }
    }

    private static bool CanUndo()
    {
        return UndoHistory.Count > 0;
    }

    private void Redo()
    {
        if (RedoHistory.Count == 0) return;
        var (item, propertyName, value) = RedoHistory.Pop();
        RedoCommand.NotifyCanExecuteChanged();
        try
        {
            isRedoProcess = true;
            var property = item.GetType().GetProperty(propertyName);
            if (property == null)
            {
                return;
            }
            property.SetValue(item, value);
        }
        finally
        {
            isRedoProcess = false;
        }
    }

    private static bool CanRedo()
    {
        return RedoHistory.Count > 0;
    }

    public void ClearHistory()
    {
        UndoHistory.Clear();
        UndoCommand.NotifyCanExecuteChanged();
        RedoHistory.Clear();
        RedoCommand.NotifyCanExecuteChanged();
    }
    
    protected void OnPropertiesChanged(params string[] propertyNames)
    {
        if (propertyNames == null || propertyNames.Length == 0)
        {
            // An empty name signals that all properties changed.
            OnPropertyChanged(string.Empty);
            return;
        }

        foreach (var propertyName in propertyNames)
        {
            OnPropertyChanged(propertyName);
        }
    }
}
