/*
 * A base view model for an element toolbar and context menu. It exposes a fixed set of relay
 * commands, visibility flags and menu items. Each command's action and CanExecute are handed to an
 * optional capability interface that a derived view model may implement, found at runtime with
 * `this as` or `this is`. When the interface is missing, the Visible flag is false, CanExecute
 * returns false and the command does nothing. Light mode is kept in static fields, so its on/off
 * state is shared by every instance.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Common.Interfaces.Commands;
using TallaRen.Vesta.Common.UI.Icons;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Configurator.Services;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using Avalonia.Media;
using Eremex.AvaloniaUI.Controls.TreeList;

namespace TallaRen.Vesta.Configurator.ViewModels.Base;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Avalonia.Controls;
using MenuItem = TallaRen.Vesta.Configurator.Models.MenuItem;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

public partial class ElementNavBarViewModel : ViewModelBase
{
	internal const int MaxCountGlobalTactic = 32;
	/// <summary>
	/// Read by GlobalTacticCount; since it is readonly it can only be set in a constructor or
	/// initializer of this class.
	/// </summary>
	protected readonly IRepositoryManager Manager;

	/// <summary>
	/// Each [ObservableProperty] field makes the toolkit generate a public property, here WillCopy,
	/// that raises PropertyChanged when set; the fields below work the same way.
	/// </summary>
	[ObservableProperty] private bool willCopy;

	[ObservableProperty] private bool willCut;

	[ObservableProperty] private bool willCopySettings;

	/// <summary>
	/// Holds the entity chosen when light mode was turned on, so the same entity is unsubscribed
	/// when it is turned off even if the selection has changed since; static, so shared by all
	/// instances.
	/// </summary>
	private static Entity rootLight;

	/// <summary>
	/// Static toggle shared by every view model of this type; only the instance that runs
	/// LightElement raises change notifications for LightString, LightImagePath and IsLightButton.
	/// </summary>
	public static bool IsLight;

	[ObservableProperty] private bool isShown;

	#region Properties

	#region Visible

	/// <summary>
	/// Sum of two counts, recomputed on every read: global tactics whose GlobalTactic is None, plus
	/// root logical elements (Parent null) whose ray type is QRR. An element with a null Ray gives
	/// null from ?. and is not counted. Example: 3 None tactics and 2 root QRR elements give 5.
	/// </summary>
	public int GlobalTacticCount => Manager.GlobalTactics.Count(item => item.GlobalTactic == EGlobalTactic.None) +
	                                Manager.AllLogicalElements.Count(item => item.Parent == null && item.Ray?.ERayType == ERayType.QRR);

	public KeyboardViewModel KeyboardViewModel { get; set; }

	public virtual string Name { get; set; } = null!;

	public virtual bool HasChild => false;

	#region IVestaCommand

	[ObservableProperty] private string elementName = null!;

	/// <summary>
	/// Width below which the legend is hidden; derived classes can override it.
	/// </summary>
	protected virtual int LegendControlDefaultWidth => 275;

	/// <summary>
	/// Hides the legend when the control gets narrower than LegendControlDefaultWidth: with the
	/// default 275, a width of 274 hides it and 275 keeps it shown.
	/// </summary>
	[RelayCommand]
	private void LegendControlSizeChanged(SizeChangedEventArgs e)
	{
		IsLegendVisible = !(e.NewSize.Width < LegendControlDefaultWidth);
	}

	/// <summary>
	/// Any width change of the window grid shows the legend again; if the legend control is still
	/// too narrow, its own size-change handler hides it again.
	/// </summary>
	[RelayCommand]
	private void WindowGridSizeChanged(SizeChangedEventArgs e)
	{
		if (e.WidthChanged)
		{
			IsLegendVisible = true;
		}
	}

	/// <summary>
	/// Hands tree-list node changes to the ExpandAddedNode helper.
	/// </summary>
	[RelayCommand]
	private void NodeChanged(TreeListNodeChangedEventArgs e)
	{
		ExpandAddedNode.OnNodeChanged(e);
	}

	/// <summary>
	/// Column sorting for the tree list is done by the CustomSortDeviceGrid helper.
	/// </summary>
	[RelayCommand]
	private void CustomSort(TreeListCustomColumnSortEventArgs e)
	{
		CustomSortDeviceGrid.CustomSort(e);
	}

	/// <summary>
	/// The empty virtual members below are hooks for derived classes; by default they do nothing.
	/// </summary>
	public virtual void RefreshCollection()
	{
	}

	public virtual void SaveLayout(WindowSettings settings)
	{
	}

	/// <summary>
	/// Returns null by default, so callers must cope with no control being restored.
	/// </summary>
	internal virtual UserControl RestoreSettingsControl(WindowSettings settings)
	{
		return null;
	}

	internal virtual void ClearGridsSelection()
	{
	}

	#endregion

	#region IAddElement

	/// <summary>
	/// Like the commands below, the toolkit generates AddElementCommand from this method, and
	/// CanAddElement controls whether it is enabled.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanAddElement))]
	private Task AddElement()
	{
		return (this as IAddElement)?.OnShowAddElementCommandExecuted();
	}

	private bool CanAddElement()
	{
		// Without IAddElement the command is disabled; ?? false turns the null from the failed
		// cast into false.
		return (this as IAddElement)?.CanAddElementViewCommandExecute() ?? false;
	}

	/// <summary>
	/// Depends only on the runtime type, so it does not change over the instance's life.
	/// </summary>
	public bool VisibleAddButton => this is IAddElement;

	public virtual string AddElementToolTip => string.Empty;

	#endregion

	#region IRemoveElement

	#region Visible

	[RelayCommand(CanExecute = nameof(CanRemoveElement))]
	private void RemoveElement()
	{
		(this as IRemoveElement)?.OnShowRemoveElementCommandExecuted();
	}

	private bool CanRemoveElement()
	{
		return (this as IRemoveElement)?.CanRemoveElementViewCommandExecute() ?? false;
	}

	public bool VisibleRemoveButton => this is IRemoveElement;

	/// <summary>
	/// Uses the interface's RemoveString, or an empty string when IRemoveElement is not
	/// implemented.
	/// </summary>
	public string RemoveElementString => this is IRemoveElement removeElement ? removeElement.RemoveString : string.Empty;

	public virtual string RemoveElementToolTip => string.Empty;

	#endregion

	#endregion

	#region IAddGroupElement

	[RelayCommand(CanExecute = nameof(CanAddGroupElement))]
	private Task AddGroupElement()
	{
		return (this as IAddGroupElement)?.OnShowAddGroupElementCommandExecuted();
	}

	private bool CanAddGroupElement()
	{
		return (this as IAddGroupElement)?.CanAddGroupElementCommandExecute() ?? false;
	}

	public bool VisibleAddGroupElementButton => this is IAddGroupElement;

	/// <summary>
	/// Falls back to ResManager.Group when the interface is not implemented.
	/// </summary>
	public string AddGroupElementDescription => this is IAddGroupElement addGroupElement ? addGroupElement.Description : ResManager.Group;

	#endregion

	#region IEditElement

	[RelayCommand(CanExecute = nameof(CanEditElement))]
	private Task EditElement()
	{
		return (this as IEditElement)?.OnShowEditElementCommandExecuted();
	}

	private bool CanEditElement()
	{
		return (this as IEditElement)?.CanEditElementCommandExecute() ?? false;
	}

	public bool VisibleEditButton => this is IEditElement;

	#endregion

	#region ICopyPasteElement

	#region Visible

	[RelayCommand(CanExecute = nameof(CanCopyElement))]
	private void CopyElement()
	{
		(this as ICopyPasteElement)?.OnCopyElementCommandExecuted();
	}

	private bool CanCopyElement()
	{
		return (this as ICopyPasteElement)?.CanCopyElementViewCommandExecute() ?? false;
	}

	[RelayCommand(CanExecute = nameof(CanCutElement))]
	private void CutElement()
	{
		(this as ICopyPasteElement)?.OnCutElementCommandExecuted();
	}

	private bool CanCutElement()
	{
		return (this as ICopyPasteElement)?.CanCutElementViewCommandExecute() ?? false;
	}

	[RelayCommand(CanExecute = nameof(CanPasteElement))]
	private void PasteElement()
	{
		(this as ICopyPasteElement)?.OnPasteElementCommandExecuted();
	}

	private bool CanPasteElement()
	{
		return (this as ICopyPasteElement)?.CanPasteElementViewCommandExecute() ?? false;
	}

	[RelayCommand(CanExecute = nameof(CanCancelCopyingElement))]
	private void CancelCopyingElement()
	{
		(this as ICopyPasteElement)?.OnCancelCopyingElementCommandExecuted();
	}

	private bool CanCancelCopyingElement()
	{
		return (this as ICopyPasteElement)?.CanCancelCopyingElementCommandExecute() ?? false;
	}

	/// <summary>
	/// Unlike the type-based flags, these four come from interface properties, so they can change
	/// at runtime; nothing here raises PropertyChanged for them.
	/// </summary>
	public bool VisibleCopyElementButton => (this as ICopyPasteElement)?.CopyElementVisible ?? false;

	public bool VisiblePasteElementButton => (this as ICopyPasteElement)?.PasteElementVisible ?? false;

	public bool VisibleCutElementButton => (this as ICopyPasteElement)?.CutElementVisible ?? false;

	public bool VisibleCancelCopyingButton => (this as ICopyPasteElement)?.CancelElementVisible ?? false;

	#endregion

	#endregion

	#region ICopyPasteSettingsElement

	#region Visible

	[RelayCommand(CanExecute = nameof(CanCopySettingsElement))]
	private void CopySettingsElement()
	{
		(this as ICopyPasteSettingsElement)?.OnCopySettingsElementCommandExecuted();
	}

	private bool CanCopySettingsElement()
	{
		return (this as ICopyPasteSettingsElement)?.CanCopySettingsElementViewCommandExecute() ?? false;
	}

	[RelayCommand(CanExecute = nameof(CanPasteSettingsElement))]
	private void PasteSettingsElement()
	{
		(this as ICopyPasteSettingsElement)?.OnPasteSettingsElementCommandExecuted();
	}

	private bool CanPasteSettingsElement()
	{
		return (this as ICopyPasteSettingsElement)?.CanPasteSettingsElementCommandExecute() ?? false;
	}

	public bool VisibleCopyPasteSettingsButton => this is ICopyPasteSettingsElement;

	public virtual string CopySettingsElementCommandName => ResManager.CopySettings;

	public virtual string PasteSettingsElementCommandName => ResManager.PasteSettings;

	#endregion

	#endregion

	#region IHideElement

	#region Visible

	/// <summary>
	/// No CanExecute, so the command is always enabled even without IHideElement, in which case it
	/// does nothing.
	/// </summary>
	[RelayCommand]
	private void HideElement()
	{
		(this as IHideElement)?.OnHideElementCommandExecuted();
	}

	public bool VisibleHideElementButton => this is IHideElement;

	public string HideElementString => this is IHideElement hideElement ? hideElement.HideString : string.Empty;

	/// <summary>
	/// Shows the "hide" icon unless the element reports IsHidden true; a view model without
	/// IHideElement also gets the "hide" icon.
	/// </summary>
	public IImage HideImagePath => !((this as IHideElement)?.IsHidden ?? false) ? Command.ItemVisibilityHide : Command.ItemVisibilityShow;

	#endregion

	#endregion

	#region ILightElement

	#region Visible

	public string LightString => IsLight ? ResManager.LightOff : ResManager.LightOn;

	public bool IsLightButton => IsLight;

	[ObservableProperty] private bool isLegendVisible;

	/// <summary>
	/// Public, and also the CanExecute of LightElementCommand: true only for an ILightElement whose
	/// CanLightElement is true.
	/// </summary>
	public bool CanLight()
	{
		return this is ILightElement { CanLightElement: true };
	}

	/// <summary>
	/// Toggles the shared light mode. Turning it on stores the current selection in rootLight and
	/// lights its related elements. Turning it off unsubscribes that stored entity and clears
	/// IsLight on every entity returned by Entity.GetLightElements().
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanLight))]
	protected virtual void LightElement()
	{
		IsLight = !IsLight;

		if (IsLight)
		{
			// The base GetSelected returns null; then rootLight is null and the ?. calls below are
			// skipped.
			rootLight = GetSelected();

			(rootLight as ILightEntity)?.LightRelatedElement();
		}
		else
		{
			(rootLight as ILightEntity)?.UnsubscribeLightElement();

			// ToList gives a List, which is what provides ForEach.
			Entity.GetLightElements().ToList().ForEach(item => item.IsLight = false);
		}

		// MenuItems is included because the light item's header and glyph are built from
		// LightString and LightImagePath, so the menu has to be rebuilt.
		OnPropertiesChanged(nameof(IsLightButton),
			nameof(LightString),
			nameof(LightImagePath),
			nameof(MenuItems));

		// Makes the UI query CanLight again after the toggle.
		LightElementCommand.NotifyCanExecuteChanged();
	}

	/// <summary>
	/// Derived classes return the selected entity here; light mode uses it as its root.
	/// </summary>
	public virtual Entity GetSelected()
	{
		return null;
	}

	public bool VisibleLightElementButton => this is ILightElement;

	public IImage LightImagePath => !IsLight ? Command.LightOff : Command.LightOn;

	#endregion

	#endregion

	/// <summary>
	/// Hook that derived classes override to run code when the window has loaded.
	/// </summary>
	[RelayCommand]
	protected virtual void WindowLoaded()
	{
	}

	#region IGetVersion

	#region Visible

	[RelayCommand(CanExecute = nameof(CanGetVersion))]
	private void GetVersion()
	{
		(this as IGetVersion)?.GetVersion();
	}

	private bool CanGetVersion()
	{
		return (this as IGetVersion)?.CanGetVersion() ?? false;
	}

	public bool VisibleGetVersionButton => this is IGetVersion;

	#endregion

	#endregion

	#region IEditKeyboard

	#region Visible

	[RelayCommand(CanExecute = nameof(CanEditKeyboard))]
	private Task EditKeyboard()
	{
		return (this as IEditKeyboard)?.EditKeyboard();
	}

	private bool CanEditKeyboard()
	{
		return (this as IEditKeyboard)?.CanEditKeyboard() ?? false;
	}

	public bool VisibleEditKeyboardButton => this is IEditKeyboard;

	#endregion

	#endregion

	#region IPrintElement

	#region Visible

	/// <summary>
	/// The command parameter isBlack is passed unchanged to the implementation.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanPrint))]
	private void Print(bool isBlack)
	{
		(this as IPrintElement)?.OnPrintExecuted(isBlack);
	}

	private bool CanPrint()
	{
		return (this as IPrintElement)?.CanPrintExecute() ?? false;
	}

	public bool VisiblePrintButton => this is IPrintElement;

	#endregion

	#endregion

	#region ICopyPasteDragElement

	#region Visible

	[RelayCommand(CanExecute = nameof(CanCopyDragElement))]
	private void CopyDragElement()
	{
		(this as ICopyPasteDragElement)?.OnCopyDragElement();
	}

	private bool CanCopyDragElement()
	{
		return (this as ICopyPasteDragElement)?.CanCopyDragElement() ?? false;
	}

	[RelayCommand(CanExecute = nameof(CanPasteDragElement))]
	private void PasteDragElement()
	{
		(this as ICopyPasteDragElement)?.OnPasteDragElement();
	}

	private bool CanPasteDragElement()
	{
		return (this as ICopyPasteDragElement)?.CanPasteDragElement() ?? false;
	}

	public bool VisiblePasteDragElementButton => this is ICopyPasteDragElement;

	#endregion

	#endregion

	#region ISystemDevices

	#region Visible

	[RelayCommand]
	private void SystemDevices()
	{
		(this as ISystemDevices)?.GetDeviceTypeReport();
	}

	public bool VisibleSystemDevicesButton => this is ISystemDevices;

	#endregion

	#endregion

	#region ISearch

	#region Visible

	[RelayCommand]
	private void Search()
	{
		(this as ISearch)?.Search();
	}

	public bool VisibleSearchButton => this is ISearch;

	#endregion

	#endregion

	#region IEditKeyboardElement

	#region Visible

	[RelayCommand(CanExecute = nameof(CanEditKeyboardElement))]
	private Task EditKeyboardElement()
	{
		return (this as IEditKeyboardElement)?.EditKeyboardElement();
	}

	private bool CanEditKeyboardElement()
	{
		return (this as IEditKeyboardElement)?.CanEditKeyboardElement() ?? false;
	}

	public bool VisibleEditKeyboardElement => this is IEditKeyboardElement;

	#endregion

	#endregion

	#region IChangeStateNode

	#region Visible

	[RelayCommand]
	private void ExpandAllNodes()
	{
		(this as IChangeStateNode)?.OnExpandAllNodes();
	}

	public bool VisibleExpandAllNodesElement => this is IChangeStateNode;

	[RelayCommand]
	private void CollapseAllNodes()
	{
		(this as IChangeStateNode)?.OnCollapseAllNodes();
	}

	public bool VisibleCollapseAllNodesElement => this is IChangeStateNode;

	#endregion

	#endregion

	/// <summary>
	/// A new list on every read; holds the three tree-list commands (search, expand all, collapse
	/// all).
	/// </summary>
	protected List<IRelayCommand> TreeListControlCommandsList => new()
	{
		SearchCommand,
		ExpandAllNodesCommand,
		CollapseAllNodesCommand
	};

	#region IHasOptionalColumns

	#region Visible

	[RelayCommand]
	private void ShowOptionalColumns()
	{
		(this as IHasOptionalColumns)?.OnShowOptionalColumnsCommandExecuted();
	}

	[RelayCommand]
	private void HideOptionalColumns()
	{
		(this as IHasOptionalColumns)?.OnHideOptionalColumnsCommandExecuted();
	}

	public bool VisibleShowHideOptionalColumnsButton => this is IHasOptionalColumns;

	#endregion

	#endregion

	#endregion

	/// <summary>
	/// Kept out of MenuItems and always visible; the key gesture is stored as a plain string on the
	/// item.
	/// </summary>
	public MenuItem CopyDragElementItem => new()
	{
		Command = CopyDragElementCommand,
		Visible = true,
		HeaderName = ResManager.Copy,
		Glyph = Command.Copy,
		KeyGesture = "Ctrl+Alt+D"
	};

	#region MenuItems

	/// <summary>
	/// A new list on every read, so each item shows the current visibility, headers and glyphs; the
	/// order here is the menu order. Items whose Visible is false are still in the list, each
	/// carrying that flag.
	/// </summary>
	public List<MenuItem> MenuItems => new()
	{
		AddElementItem,
		RemoveElementItem,
		EditElementItem,
		AddPartitionItem,
		CutElementItem,
		CopyElementItem,
		CancelCopyingElementItem,
		PasteElementItem,
		CopySettingsItem,
		PasteSettingsItem,
		HideElementItem,
		LightElementItem,
		GetVersionItem,
		PasteDragElementItem,
		ShowSettingsItem,
		ExpandAllNodesItem,
		CollapseAllNodesItem
	};

	/// <summary>
	/// Each item pairs a generated command with its type-based visibility flag, a localized header
	/// and an icon.
	/// </summary>
	public MenuItem AddElementItem => new()
	{
		Command = AddElementCommand,
		Visible = VisibleAddButton,
		HeaderName = ResManager.Add,
		Glyph = Command.Add
	};

	public MenuItem RemoveElementItem => new()
	{
		Command = RemoveElementCommand,
		Visible = VisibleRemoveButton,
		HeaderName = ResManager.Remove,
		Glyph = Command.Remove
	};

	public MenuItem EditElementItem => new()
	{
		Command = EditElementCommand,
		Visible = VisibleEditButton,
		HeaderName = ResManager.Edit,
		Glyph = Command.Edit
	};

	public MenuItem AddPartitionItem => new()
	{
		Command = AddGroupElementCommand,
		Visible = VisibleAddGroupElementButton,
		HeaderName = ResManager.AddPartition,
		Glyph = Command.Add
	};

	public MenuItem CopyElementItem => new()
	{
		Command = CopyElementCommand,
		Visible = VisibleCopyElementButton,
		HeaderName = ResManager.CopyDevice,
		Glyph = Command.Copy,
		KeyGesture = "Ctrl+Alt+C"
	};

	public MenuItem CutElementItem => new()
	{
		Command = CutElementCommand,
		Visible = VisibleCutElementButton,
		HeaderName = ResManager.CutDevice,
		Glyph = Command.Cut,
		KeyGesture = "Ctrl+Alt+X"
	};

	public MenuItem CancelCopyingElementItem => new()
	{
		Command = CancelCopyingElementCommand,
		Visible = VisibleCancelCopyingButton,
		HeaderName = ResManager.CancelCopyDevice,
		Glyph = Command.CancelCopy,
		KeyGesture = "Ctrl+Alt+Z"
	};

	public MenuItem PasteElementItem => new()
	{
		Command = PasteElementCommand,
		Visible = VisiblePasteElementButton,
		HeaderName = ResManager.PasteDevice,
		Glyph = Command.Paste,
		KeyGesture = "Ctrl+Alt+V"
	};

	public MenuItem CopySettingsItem => new()
	{
		Command = CopySettingsElementCommand,
		Visible = VisibleCopyPasteSettingsButton,
		HeaderName = ResManager.CopySettings,
		Glyph = Command.Copy
	};

	public MenuItem PasteSettingsItem => new()
	{
		Command = PasteSettingsElementCommand,
		Visible = VisibleCopyPasteSettingsButton,
		HeaderName = ResManager.PasteSettings,
		Glyph = Command.Paste
	};

	/// <summary>
	/// Header and glyph depend on the current hidden state, so this item is only correct as of the
	/// moment it is built.
	/// </summary>
	public MenuItem HideElementItem => new()
	{
		Command = HideElementCommand,
		Visible = VisibleHideElementButton,
		HeaderName = HideElementString,
		Glyph = HideImagePath
	};

	/// <summary>
	/// Built from the static IsLight, so it reflects the shared light state.
	/// </summary>
	public MenuItem LightElementItem => new()
	{
		Command = LightElementCommand,
		Visible = VisibleLightElementButton,
		HeaderName = LightString,
		Glyph = LightImagePath
	};

	public MenuItem GetVersionItem => new()
	{
		Command = GetVersionCommand,
		Visible = VisibleGetVersionButton,
		HeaderName = ResManager.GetVersion,
		Glyph = Command.GetVersion
	};

	public MenuItem PasteDragElementItem => new()
	{
		Command = PasteDragElementCommand,
		Visible = VisiblePasteDragElementButton,
		HeaderName = ResManager.Paste,
		Glyph = Command.Paste,
		KeyGesture = "Ctrl+Alt+J"
	};

	public MenuItem ShowSettingsItem => new()
	{
		Command = ShowSettingsCommand,
		Visible = VisibleShowSettingsButton,
		HeaderName = ResManager.SettingsDevice,
		Glyph = Common.UI.Icons.Command.ShowSetting,
	};

	public MenuItem ExpandAllNodesItem => new()
	{
		Command = ExpandAllNodesCommand,
		Visible = VisibleExpandAllNodesElement,
		HeaderName = ResManager.ExpandAllNodes,
		Glyph = Common.UI.Icons.Command.ExpandFieldPivotTable,
	};

	public MenuItem CollapseAllNodesItem => new()
	{
		Command = CollapseAllNodesCommand,
		Visible = VisibleCollapseAllNodesElement,
		HeaderName = ResManager.CollapseAllNodes,
		Glyph = Command.CollapseFieldPivotTable,
	};

	/// <summary>
	/// Shows a settings view through IShowSettings; disabled when that interface is missing or its
	/// CanShowSettings returns false.
	/// </summary>
	[RelayCommand(CanExecute = nameof(CanShowSettings))]
	private void ShowSettings()
	{
		(this as IShowSettings)?.OnShowSettings();
	}

	private bool CanShowSettings()
	{
		return (this as IShowSettings)?.CanShowSettings() ?? false;
	}

	public bool VisibleShowSettingsButton => this is IShowSettings;

	#endregion

	/// <summary>
	/// True when at least one of the twelve listed buttons is visible. Group add, cancel copying,
	/// paste drag, system devices, search, keyboard element, expand/collapse, optional columns and
	/// settings are not counted, so a view model that implements only ISearch gets false.
	/// </summary>
	public bool VisibleGroupElement =>
		VisibleAddButton || VisibleRemoveButton || VisibleEditButton || VisibleCopyElementButton || VisiblePasteElementButton || VisibleCutElementButton ||
		VisibleCopyPasteSettingsButton || VisibleHideElementButton || VisibleLightElementButton || VisibleGetVersionButton || VisibleEditKeyboardButton || VisiblePrintButton;

	#endregion
}
