/*
 * Builds the entries view in code: a dock manager whose auto-hide settings pane shows the
 * SelectedDevice properties, and a document pane holding a category selector above a multi-select
 * device tree list bound to the view model. Columns are added in display order. Some follow
 * IsShown, while the delay, setting and state columns switch visibility through data triggers
 * keyed on EntryCategory. Names are registered in a local scope, which is attached and completed
 * last.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.UI.Behaviors;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Configurator.Templates;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Xaml.Interactions.Core;
using Avalonia.Xaml.Interactivity;
using Eremex.AvaloniaUI.Controls.Bars;
using Eremex.AvaloniaUI.Controls.Common;
using Eremex.AvaloniaUI.Controls.DataControl;
using Eremex.AvaloniaUI.Controls.Docking;
using Eremex.AvaloniaUI.Controls.Editors;
using Eremex.AvaloniaUI.Controls.TreeList;
using System;
using System.ComponentModel;
using System.Linq;

namespace TallaRen.Vesta.Configurator.Views.UserControls
{
    internal sealed partial class EntriesGridTreeUserControl : UserControl
    {
        /// <summary>
        /// Used both as this control's Name and as the ElementName that category triggers resolve
        /// against, so renaming it breaks every column-visibility rule.
        /// </summary>
        private const string RootName = "EntryGrid";

        /// <summary>
        /// The name scope is attached and completed only at the end, after all registrations.
        /// Avalonia rejects registrations after Complete.
        /// </summary>
        private void InitializeComponent()
        {
            var nameScope = new NameScope();
            Name = RootName;
            nameScope.Register(RootName, this);

            var rootGrid = new Grid { RowDefinitions = new RowDefinitions("*,Auto") };
            Content = rootGrid;

            var dockManager = new DockManager();
            rootGrid.Children.Add(dockManager);
            AddCommandTrigger(dockManager, "Initialized", "WindowLoadedCommand", false, dockManager);
            AddCommandTrigger(dockManager, "Loaded", "LoadedCommand", false, dockManager);

            var autoHideGroup = new AutoHideGroup
            {
                Dock = Avalonia.Controls.Dock.Bottom,
                DockHeight = GridLength.Auto
            };
            dockManager.AutoHideGroups.Add(autoHideGroup);

            var settingsPane = new DockPane
            {
                Header = ResManager.Settings,
                AllowClose = false,
                AllowMaximize = true,
                AllowMinimize = true
            };
            autoHideGroup.Items.Add(settingsPane);

            var settingsScrollViewer = new ScrollViewer
            {
                VerticalScrollBarVisibility = ScrollBarVisibility.Visible,
                HorizontalScrollBarVisibility = ScrollBarVisibility.Visible
            };
            settingsPane.Content = settingsScrollViewer;
            settingsScrollViewer.Bind(Visual.IsVisibleProperty, new Binding("SelectedDevice") { Converter = ObjectConverters.IsNotNull });

            var settingsPanel = new StackPanel
            {
                HorizontalAlignment = Avalonia.Layout.HorizontalAlignment.Stretch,
                VerticalAlignment = Avalonia.Layout.VerticalAlignment.Stretch
            };
            settingsScrollViewer.Content = settingsPanel;

            var entryPropertyGrid = new EntryPropertyGrid();
            settingsPanel.Children.Add(entryPropertyGrid);
            entryPropertyGrid.Bind(EntryPropertyGrid.DeviceProperty, new Binding("SelectedDevice"));

            var rootGroup = new DockGroup
            {
                Orientation = Avalonia.Layout.Orientation.Vertical,
                DockHeight = new GridLength(1, GridUnitType.Star)
            };
            dockManager.Root = rootGroup;

            var systemsPane = new DocumentPane { Name = "dockPaneSystems", AllowClose = false };
            nameScope.Register("dockPaneSystems", systemsPane);
            rootGroup.Items.Add(systemsPane);

            var systemsGrid = new Grid { RowDefinitions = new RowDefinitions("Auto,*") };
            systemsPane.Content = systemsGrid;

            var categoryEditor = new SegmentedEditor { Margin = new Thickness(10) };
            systemsGrid.Children.Add(categoryEditor);
            categoryEditor.Bind(BaseEditor.EditorValueProperty, new Binding("EntryCategory")
            {
                Mode = BindingMode.TwoWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            });
            categoryEditor.SetValue(SegmentedEditor.ItemsSourceProperty,
                new EnumItemsSource { EnumType = typeof(EVisibleCategory) }.ProvideValue(null));

            var treeList = new TreeListControl
            {
                Name = "DeviceTreeList",
                AutoGenerateColumns = false
            };
            Grid.SetRow(treeList, 1);
            nameScope.Register("DeviceTreeList", treeList);
            systemsGrid.Children.Add(treeList);
            treeList.Classes.Add("searchableTreeList");
            treeList.Classes.Add("hierarchicalTreeList");
            treeList.Bind(DataControlBase.ItemsSourceProperty, new Binding("Devices"));
            treeList.Bind(DataControlBase.FocusedItemProperty, new Binding("SelectedDevice") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            treeList.Bind(DataControlBase.SelectedItemsProperty, new Binding("SelectedDevices") { UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged });
            treeList.HasChildrenFieldName = "HasChildren";
            treeList.ChildrenFieldName = "ChildrenDevices";
            treeList.SelectionMode = RowSelectionMode.Multiple;
            treeList.ShowAutoFilterRow = true;
            treeList.ShowConditionInAutoFilterRow = true;
            treeList.FilterMode = Eremex.AvaloniaUI.Controls.TreeList.FilterMode.Extended;
            treeList.AllowImmediateEditorValuePosting = true;
            treeList.ShowNodeImages = true;
            treeList.SetValue(TreeListControlBase.NodeImageSelectorProperty, FindStaticResource("ImageSelector"));

            var treeListBehavior = new TreeListControlBehavior();
            treeListBehavior.Bind(TreeListControlBehavior.ServiceProperty, new Binding("GridUpdateService"), treeList);
            treeListBehavior.Bind(TreeListControlBehavior.CommandsForUpdateProperty, new Binding("TreeListControlCommandsList"), treeList);
            Interaction.GetBehaviors(treeList).Add(treeListBehavior);

            AddCommandTrigger(treeList, "CustomColumnSort", "CustomSortCommand", true, treeList);
            AddCommandTrigger(treeList, "CustomNodeFilter", "CustomNodeFilterCommand", true, treeList);
            AddCommandTrigger(treeList, "CellValueChanged", "TreeListCellValueChangedCommand", true, treeList);

            var contextMenu = new PopupMenu();
            ToolbarManager.SetContextPopup(treeList, contextMenu);
            contextMenu.Bind(PopupMenu.ItemsSourceProperty, new Binding("MenuItems"));
            contextMenu.DataTemplates.Add(new FuncDataTemplate<Models.MenuItem>((item, _) => BuildMenuItem(item)));

            treeList.Columns.Add(new TreeListColumn
            {
                Header = ResManager.Type,
                FieldName = "Name",
                SortMode = SortMode.Custom,
                AllowEditing = false,
                SortDirection = ListSortDirection.Ascending,
                ReadOnly = true,
                Width = new GridLength(1, GridUnitType.Star),
                CellTemplate = CreateCellTemplate(BuildNameCell)
            });

            var descriptionColumn = new TreeListColumn
            {
                Header = ResManager.Description,
                Name = "Description",
                FieldName = "Description",
                Width = new GridLength(1, GridUnitType.Star),
                ReadOnly = true
            };
            nameScope.Register("Description", descriptionColumn);
            descriptionColumn.Bind(ColumnBase.IsVisibleProperty, CreateIsShownBinding(), treeList);
            descriptionColumn.CellTemplate = CreateCellTemplate(BuildDescriptionCell);
            treeList.Columns.Add(descriptionColumn);

            var addressColumn = new TreeListColumn
            {
                Header = ResManager.AddressDevice,
                Name = "AddressString",
                FieldName = "AddressString",
                ReadOnly = true,
                AllowEditing = false,
                Width = new GridLength(1, GridUnitType.Star),
                SortMode = SortMode.Custom
            };
            nameScope.Register("AddressString", addressColumn);
            treeList.Columns.Add(addressColumn);

            var floorColumn = new TreeListColumn
            {
                Header = ResManager.Floor,
                Name = "Floor",
                FieldName = "Floor",
                Width = new GridLength(0.5, GridUnitType.Star),
                ReadOnly = true
            };
            nameScope.Register("Floor", floorColumn);
            floorColumn.Bind(ColumnBase.IsVisibleProperty, CreateIsShownBinding(), treeList);
            treeList.Columns.Add(floorColumn);

            var numberRoomColumn = new TreeListColumn
            {
                Header = ResManager.NumberRoom,
                Name = "NumberRoom",
                FieldName = "NumberRoom",
                ReadOnly = true,
                Width = new GridLength(1, GridUnitType.Star)
            };
            nameScope.Register("NumberRoom", numberRoomColumn);
            numberRoomColumn.Bind(ColumnBase.IsVisibleProperty, CreateIsShownBinding(), treeList);
            treeList.Columns.Add(numberRoomColumn);

            var nameRoomColumn = new TreeListColumn
            {
                Header = ResManager.NameRoom,
                Name = "NameRoom",
                FieldName = "NameRoom",
                Width = new GridLength(1, GridUnitType.Star)
            };
            nameScope.Register("NameRoom", nameRoomColumn);
            nameRoomColumn.Bind(ColumnBase.IsVisibleProperty, CreateIsShownBinding(), treeList);
            treeList.Columns.Add(nameRoomColumn);

            treeList.Columns.Add(CreateColumn(ResManager.TypeEntry, "TypeEntry", BuildTypeEntryCell));
            treeList.Columns.Add(CreateColumn(ResManager.TypeSignal, "TypeSignal", BuildTypeSignalCell));

            var alarmDelayColumn = CreateColumn(ResManager.AlarmDelay, "AlarmDelay", BuildAlarmDelayCell);
            AddCategoryVisibility(alarmDelayColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, true), (EVisibleCategory.States, false));
            treeList.Columns.Add(alarmDelayColumn);

            var alarmOffDelayColumn = CreateColumn(ResManager.AlarmOffDelay, "AlarmOffDelay", BuildAlarmOffDelayCell);
            AddCategoryVisibility(alarmOffDelayColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, true), (EVisibleCategory.States, false));
            treeList.Columns.Add(alarmOffDelayColumn);

            var failureDelayColumn = CreateColumn(ResManager.FailureDelay, "FailureDelay", BuildFailureDelayCell);
            AddCategoryVisibility(failureDelayColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, true), (EVisibleCategory.States, false));
            treeList.Columns.Add(failureDelayColumn);

            var failureOffDelayColumn = CreateColumn(ResManager.FailureOffDelay, "FailureOffDelay", BuildFailureOffDelayCell);
            AddCategoryVisibility(failureOffDelayColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, true), (EVisibleCategory.States, false));
            treeList.Columns.Add(failureOffDelayColumn);

            var noAnswerDelayColumn = CreateColumn(ResManager.NoAnswerDelay, "NoAnswerDelay", BuildNoAnswerDelayCell);
            AddCategoryVisibility(noAnswerDelayColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, true), (EVisibleCategory.States, false));
            treeList.Columns.Add(noAnswerDelayColumn);

            var enableAlarmAfterBadColumn = CreateColumn(ResManager.EnableAlarmAfterBad, "EnableAlarmAfterBad", BuildEnableAlarmAfterBadCell);
            AddCategoryVisibility(enableAlarmAfterBadColumn, nameScope,
                (EVisibleCategory.Settings, true), (EVisibleCategory.All, true), (EVisibleCategory.Delays, false), (EVisibleCategory.States, false));
            treeList.Columns.Add(enableAlarmAfterBadColumn);

            var enableAutoRearmColumn = CreateColumn(ResManager.EnableAutoRearm, "EnableAutoRearm", BuildEnableAutoRearmCell);
            AddCategoryVisibility(enableAutoRearmColumn, nameScope,
                (EVisibleCategory.Settings, true), (EVisibleCategory.All, true), (EVisibleCategory.Delays, false), (EVisibleCategory.States, false));
            treeList.Columns.Add(enableAutoRearmColumn);

            var invertAlarmColumn = CreateColumn(ResManager.InvertAlarm, "InvertAlarm", BuildInvertAlarmCell);
            AddCategoryVisibility(invertAlarmColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, false), (EVisibleCategory.States, true));
            treeList.Columns.Add(invertAlarmColumn);

            var breakColumn = CreateColumn(ResManager.Break, "EBreak", BuildBreakCell);
            AddCategoryVisibility(breakColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, false), (EVisibleCategory.States, true));
            treeList.Columns.Add(breakColumn);

            var shortColumn = CreateColumn(ResManager.Short, "EShort", BuildShortCell);
            AddCategoryVisibility(shortColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, false), (EVisibleCategory.States, true));
            treeList.Columns.Add(shortColumn);

            var alarmColumn = CreateColumn(ResManager.Alarm, "EAlarm", BuildAlarmCell);
            AddCategoryVisibility(alarmColumn, nameScope,
                (EVisibleCategory.Settings, false), (EVisibleCategory.All, true), (EVisibleCategory.Delays, false), (EVisibleCategory.States, true));
            treeList.Columns.Add(alarmColumn);

            var enableResetShlColumn = CreateColumn(ResManager.EnableResetShl, "EnableResetShl", BuildEnableResetShlCell);
            AddCategoryVisibility(enableResetShlColumn, nameScope,
                (EVisibleCategory.Settings, true), (EVisibleCategory.All, true), (EVisibleCategory.Delays, false), (EVisibleCategory.States, false));
            treeList.Columns.Add(enableResetShlColumn);

            var notationColumn = new TreeListColumn
            {
                Header = ResManager.Notation,
                Name = "Notation",
                FieldName = "Notation",
                Width = new GridLength(1, GridUnitType.Star),
                ReadOnly = true
            };
            nameScope.Register("Notation", notationColumn);
            notationColumn.Bind(ColumnBase.IsVisibleProperty, CreateIsShownBinding(), treeList);
            treeList.Columns.Add(notationColumn);

            var legendContent = new ContentControl();
            Grid.SetRow(legendContent, 1);
            rootGrid.Children.Add(legendContent);
            legendContent.SetValue(ContentControl.ContentTemplateProperty,
                FindStaticResource("EntriesExitsZonesTacticsStateLegendsControlTemplate"));

            NameScope.SetNameScope(this, nameScope);
            nameScope.Complete();
        }

        /// <summary>
        /// Supplies the node image selector and the legend template. When the key is missing, null
        /// is passed straight to SetValue.
        /// </summary>
        private object FindStaticResource(string key)
        {
            // Local and inherited resources are searched first, then the application. Returns null
            // if neither has the key.
            if (this.TryFindResource(key, out var value))
                return value;
            return Application.Current?.FindResource(key);
        }

        /// <summary>
        /// Attaches an event-to-command trigger. Every call here passes the same control as target
        /// and anchor. When passEventArgs is true, the event args become the command parameter.
        /// </summary>
        private static void AddCommandTrigger(AvaloniaObject target, string eventName, string commandPath, bool passEventArgs, object anchor)
        {
            var trigger = new EventTriggerBehavior { EventName = eventName };
            var action = new InvokeCommandAction();
            // The command path resolves against the anchor's DataContext, not the trigger's.
            action.Bind(InvokeCommandAction.CommandProperty, new Binding(commandPath), anchor);
            action.PassEventArgsToCommand = passEventArgs;
            trigger.Actions.Add(action);
            Interaction.GetBehaviors(target).Add(trigger);
        }

        /// <summary>
        /// Because each column anchors this binding to the tree list, IsShown is read from the tree
        /// list's DataContext, not from a row. OneWay keeps column visibility from being written
        /// back.
        /// </summary>
        private static Binding CreateIsShownBinding() =>
            new Binding("IsShown")
            {
                Mode = BindingMode.OneWay,
                UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged
            };

        /// <summary>
        /// Columns built here get no Name, so they are never registered in the name scope.
        /// </summary>
        private static TreeListColumn CreateColumn(object header, string fieldName, Func<object, Control> buildCell) =>
            new TreeListColumn
            {
                Header = header,
                FieldName = fieldName,
                Width = new GridLength(1, GridUnitType.Star),
                CellTemplate = CreateCellTemplate(buildCell)
            };

        /// <summary>
        /// The predicate accepts any data and hands the cell data to the builder delegate.
        /// </summary>
        private static IDataTemplate CreateCellTemplate(Func<object, Control> buildCell) =>
            new FuncDataTemplate(_ => true, (data, _) => buildCell(data));

        /// <summary>
        /// For example, the alarm delay column is shown when EntryCategory becomes Delays or All,
        /// and hidden for Settings or States.
        /// </summary>
        private static void AddCategoryVisibility(TreeListColumn column, INameScope nameScope,
            params (EVisibleCategory Category, bool IsVisible)[] rules)
        {
            // One trigger is added per listed category. A category missing from the list leaves
            // the column's visibility as the previous trigger left it.
            foreach (var rule in rules)
            {
                var trigger = new DataTriggerBehavior
                {
                    ComparisonCondition = ComparisonConditionType.Equal,
                    Value = rule.Category
                };
                // The category is read from the root control's DataContext by element name. The
                // scope is held weakly so the trigger does not keep it alive.
                trigger.Bind(DataTriggerBehavior.BindingProperty, new Binding("DataContext.EntryCategory")
                {
                    ElementName = RootName,
                    NameScope = new WeakReference<INameScope>(nameScope)
                });
                // Sets IsVisible on the column that owns the trigger.
                trigger.Actions.Add(new ChangePropertyAction { PropertyName = "IsVisible", Value = rule.IsVisible });
                Interaction.GetBehaviors(column).Add(trigger);
            }
        }
    }
}
