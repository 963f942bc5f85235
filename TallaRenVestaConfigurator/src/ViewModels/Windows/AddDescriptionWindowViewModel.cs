/*
 * Backs a dialog that collects an abbreviation and a notation, builds a new Description from them
 * and closes the window with result true. Changing either text re-evaluates CanAddDescription, so
 * the add command stays disabled until both are non-empty.
 */
using System;
using Avalonia.Controls;
using TallaRen.Vesta.Configurator.ViewModels;
using TallaRen.Vesta.Vesta.DB.Entities;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

/// <summary>
/// 添加描述关系的模型
/// </summary>
internal sealed partial class AddDescriptionWindowViewModel(Description parent) : ViewModelBase
{
    private readonly Description parentDescription = parent; //父描述关系

    #region 视图绑定属性

    ///<summary>
    ///添加的描述关系的缩写;更改此属性时将自动实现以下附加操作：RaiseCanExecuteChangedAdd描述命令
    ///</summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(AddDescriptionCommand))]
    private string abbreviation = String.Empty;

    ///<summary>
    ///添加的描述关系的注释;更改此属性时将自动实现以下附加操作：RaiseCanExecuteChangedAdd描述命令
    ///</summary>
    [ObservableProperty, NotifyCanExecuteChangedFor(nameof(AddDescriptionCommand))]
    private string notation = String.Empty;

    /// <summary>
    /// 添加的描述关系
    /// </summary>
    [ObservableProperty]
    private Description? description;
    #endregion

    #region Commands
    /// <summary>
    /// 添加 Add 添加
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanAddDescription))]
    private void AddDescription(Window window)
    {
        Description newDescription = new();
        // ToUpper without arguments uses the current culture.
        newDescription.Abbreviation = Abbreviation.ToUpper();
        newDescription.Notation = Notation;
        // If the given entry's ParentGuid is null, that entry becomes the parent; otherwise its
        // own Parent is used, so the new entry sits beside it.
        newDescription.Parent = parentDescription.ParentGuid == null ? parentDescription : parentDescription.Parent;
        // Set before closing so the caller can read it once the dialog returns.
        Description = newDescription;
        window.Close(true);
    }

    #endregion

    #region Methods
    //是否可添加 返回是否可以添加的结果
    private bool CanAddDescription()
    {
        // Whitespace-only text passes this check.
        if(String.IsNullOrEmpty(Abbreviation)||String.IsNullOrEmpty(Notation))
        {
            return false;
        }
        return true;
    }
    #endregion
}
