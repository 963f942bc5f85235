/*
 * Supplies the main window's element-tree commands and the command descriptors that expose them to
 * the UI, each pairing a caption, description, icon, relay command and command-type tags. Most
 * actions read their enabled state from the single SelectedElement but then act on every item in
 * SelectedElements. They reach the device layer only through capability interfaces (IAutoToggle,
 * IBlockToggle, IUpdateName) and pass the shared SDK along. The tree list gets custom sort and
 * filter handlers, and those handlers depend on the per-element Hide flag and the HideElement
 * switch. Analog signal events can also be turned into semicolon-separated rows and appended to a
 * CSV file in the user's Documents folder.
 */
using Avalonia.Media;
using CommunityToolkit.Mvvm.Input;
using Eremex.AvaloniaUI.Controls.TreeList;
using NLog;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Helpers;
using TallaRen.Vesta.Common.UI.Icons;
using TallaRen.Vesta.Common.UI.Services.Interfaces;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.Monitoring.Service.Interfaces;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Event;
using CsvHelper;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Command = TallaRen.Vesta.Monitoring.Models.Command;
using CommandIcon = TallaRen.Vesta.Common.UI.Icons.Command;

namespace TallaRen.Vesta.Monitoring.ViewModels
{
    internal sealed partial class MainWindowViewModel : ViewModelBase
    {
        #region Commands

        /// <summary>
        /// Expression-bodied, so each read builds a new Command instance; the same holds for every
        /// descriptor property below.
        /// </summary>
        public Command CollapseAllNodesCommandElement => new(
            ResManager.CollapseTree, 
            ResManager.CollapseTreeDescription, 
            CommandIcon.CollapseFieldPivotTableMono, 
            CollapseAllNodesCommand, 
            [ECommandType.CustomCommand]
         );

        /// <summary>
        /// Becomes enabled only while at least one element has Hide set, as CanClearSelections
        /// checks.
        /// </summary>
        [RelayCommand(CanExecute = nameof(CanClearSelections))]
        private void ClearSelections()
        {
            Elements.ForEachM(item => { item.Hide = false; });

            // Turning HideElement off makes CustomNodeElementFilter leave each node's visibility
            // as it was, and RefreshData then re-runs the filter over the grid.
            HideElement = false;
            GridUpdateServiceElements.RefreshData();
        }

        [RelayCommand]
        private void CustomSort(TreeListCustomColumnSortEventArgs args)
        {
            // Orders nodes by type priority first: panels, then devices, then zones, then anything
            // else. Nodes of equal priority are ordered by Address.
            if (GetPriorityItem(args.Node1.Content) == GetPriorityItem(args.Node2.Content))
            {
                // Two devices with addresses 5 and 3 give 1. Equal addresses, or a node that is
                // not a VestaElement (the lifted comparison with null is false), give -1, so this
                // never returns 0.
                args.Result = (args.Node1.Content as VestaElement)?.Address > (args.Node2.Content as VestaElement)?.Address ? 1 : -1;
            }
            else
            {
                args.Result = GetPriorityItem(args.Node1.Content) > GetPriorityItem(args.Node2.Content) ? 1 : -1;
            }
        }

        [RelayCommand]
        private void CustomNodeElementFilter(TreeListCustomNodeFilterEventArgs args)
        {
            // Nodes that are not VestaElement keep the visibility already decided.
            if (args.Node.Content is not VestaElement vestaElement)
            {
                return;
            }

            // While HideElement is true, only elements with Hide set stay visible. While it is
            // false, the incoming visibility passes through unchanged.
            args.Visible = (!HideElement || vestaElement.Hide) && args.Visible;
        }

        private static int GetPriorityItem(object item) => item switch
        {
            PanelElement => 1,
            DeviceElement => 2,
            ZoneElement => 3,
            _ => 4
        };

        private bool CanClearSelections() => Elements.Any(item => item.Hide);

        /// <summary>
        /// Enabled state comes from SelectedElement alone; an element that does not implement
        /// IAutoToggle gives false.
        /// </summary>
        private bool CanAutoOff => (SelectedElement as IAutoToggle)?.CanAutoOff() ?? false;

        public Command AutoOffCommandElement => new(
            ResManager.AutoOffCommand, 
            ResManager.AutoOffDescription,
            CommandIcon.AutoOff, 
            AutoOffCommand, 
            [ECommandType.AutomaticOff]
        );

        [RelayCommand(CanExecute = nameof(CanAutoOff))]
        private void AutoOff()
        {
            ElementAction(() =>
            {
                // Applied to every selected item; items that do not implement IAutoToggle are
                // skipped by the as-cast.
                this.SelectedElements.ForEach(item => (item as IAutoToggle)?.AutoOff(SDK));
            });
        }

        private bool CanAutoOn => (SelectedElement as IAutoToggle)?.CanAutoOn() ?? false;

        public Command AutoOnCommandElement => new(
            ResManager.AutoOnCommand, 
            ResManager.AutoOffDescription, 
            CommandIcon.AutoOn, 
            AutoOnCommand, 
            [ECommandType.AutomaticOff]
        );

        [RelayCommand(CanExecute = nameof(CanAutoOn))]
        private void AutoOn()
        {
            ElementAction(() =>
            {
                this.SelectedElements.ForEach(item => (item as IAutoToggle)?.AutoOn(SDK));
            });
        }

        /// <summary>
        /// Caption and glyph follow IsUpdateName, so the same button reads as start while idle and
        /// as stop while an update runs.
        /// </summary>
        public string UpdateNameText => GetUpdateText(IsUpdateName);

        public IImage UpdateGlyph => GetUpdateGlyph(IsUpdateName);
        
        private static IImage GetUpdateGlyph(bool isUpdating) => !isUpdating ? CommandIcon.GetTextForLoadedConfiguration : CommandIcon.StopUpdateTextForLoadedConfiguration;
        
        private static string GetUpdateText(bool isUpdating) => !isUpdating ? ResManager.GetTextForLoadedConfiguration : ResManager.StopUpdateTextForLoadedConfiguration;

        [RelayCommand(CanExecute = nameof(CanUpdateNameConfiguration))]
        private void UpdateNameConfiguration()
        {
            // Acts as a toggle. A running update is stopped; otherwise a new update starts for the
            // selected panel's address. A selection that is not a panel does nothing.
            if (IsUpdateName)
            {
                SDK.StopUpdateElementName();
            }
            else
            {
                if (SelectedElement is PanelElement panel)
                {
                    SDK.UpdateElementsName(panel.Address);
                }
            }
        }

        private bool CanUpdateNameConfiguration()
        {
            // Enabled during an update so it can be stopped. Starting a new update requires the
            // Connect state.
            return VisibleUpdateNameButton && SelectedElement != null && (IsUpdateName || State == EMonitoringState.Connect);
        }
        
        /// <summary>
        /// True when nothing is selected, or when the selected panel's Serial, converted to an
        /// integer, is at least 10300000. Any other element type hides the button.
        /// </summary>
        public bool VisibleUpdateNameButton => (SelectedElement is PanelElement panel && Convert.ToInt32(panel.Serial) >= 10300000) || SelectedElement == null;

        [RelayCommand(CanExecute = nameof(CanUpdateName))]
        private void UpdateName()
        {
            ElementAction(() =>
            {
                (SelectedElement as IUpdateName)?.UpdateName(SDK);
            });
        }

        /// <summary>
        /// Checks only the primary SelectedElement, while UpdateName acts on that same single
        /// element.
        /// </summary>
        public bool CanUpdateName => SelectedElement is IUpdateName;

        public Command GetTextForLoadedCommandElement => new(
            ResManager.GetTextForLoaded, 
            ResManager.GetTextForLoadedDescription, 
            CommandIcon.GetTextForLoaded, 
            UpdateNameCommand, 
            [],
            ECommandKind.LongOperation
        );

        /// <summary>
        /// Fixed idle-state descriptor. The stop variant below binds the same command, and the two
        /// differ only in the text and glyph chosen by the flag.
        /// </summary>
        private Command GetTextForLoadedConfigurationElement => new(
            GetUpdateText(false), 
            ResManager.GetTextForLoadedConfigurationDescription,
            GetUpdateGlyph(false), 
            UpdateNameConfigurationCommand, 
            [ECommandType.NameUpdate],
            ECommandKind.LongOperation 
        );

        private Command StopUpdateTextForLoadedConfigurationElement => new(
            GetUpdateText(true), 
            ResManager.GetTextForLoadedConfigurationDescription,
            GetUpdateGlyph(true), 
            UpdateNameConfigurationCommand, 
            [ECommandType.NameUpdate],
            ECommandKind.LongOperation 
        );

        [RelayCommand(CanExecute = nameof(CanBlock))]
        private void Block()
        {
            // Runs on every selected item that implements IBlockToggle, while CanBlock checks only
            // SelectedElement.
            this.SelectedElements.ForEach(item => (item as IBlockToggle)?.Block(SDK));
        }

        public bool CanBlock => (SelectedElement as IBlockToggle)?.CanBlock() ?? false;

        [RelayCommand(CanExecute = nameof(CanUnblock))]
        private void Unblock()
        {
            ElementAction(() =>
            {
                SelectedElements.ForEach(item => (item as IBlockToggle)?.Unblock(SDK));
            });
        }

        public bool CanUnblock => (SelectedElement as IBlockToggle)?.CanUnblock() ?? false;

        public Command UnblockCommandElement => new(
            ResManager.UnblockCommand, 
            ResManager.BlockDescription, 
            CommandIcon.Unblock, 
            UnblockCommand, 
            [ECommandType.Block]
        );

        public Command BlockCommandElement => new(
            ResManager.BlockCommand, 
            ResManager.BlockDescription, 
            CommandIcon.Block, 
            BlockCommand, 
            [ECommandType.Block]
        );

        public Command CollectLogsCommandElement => new(ResManager.CollectLogs, ResManager.CollectLogsDescription, CommandIcon.CollectLogs, CollectLogsCommand, [], ECommandKind.LongOperation);

        #endregion

        /// <summary>
        /// Builds every row before opening the file, then appends to AnalogSignalLogs.csv in
        /// Documents, so earlier runs are kept. An exception while opening or writing ends the
        /// write and is not rethrown.
        /// </summary>
        private static async void CollectLogs(List<AnalogSignalEvent> analogSignalEvents)
        {
            List<string> analogSignalLogs = [];
            string path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "AnalogSignalLogs.csv");
            
            analogSignalEvents.ForEach(analogSignalEvent => analogSignalLogs.Add(GetAnalogSignalValueCsv(analogSignalEvent))); 

            try
            {
                await using StreamWriter writer = new(path, true);
                
                foreach (var item in analogSignalLogs)
                {
                    await writer.WriteLineAsync(item);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds one CSV row. The date and time become two columns because the format string
        /// contains a semicolon. After them come panel and device address, the adjusted Privod
        /// value, the scaled SHU value, Temp or the IPDL high nibble, the IPDL low nibble, and then
        /// AMK defect texts.
        /// </summary>
        private static string GetAnalogSignalValueCsv(AnalogSignalEvent analogSignalEvent)
        {
            // Every FirstOrDefault falls back to 0 when no signal matches. For example, a Privod
            // value of 85 gives 15, a Privod value below 70 gives 0, and an SHU value of 1234
            // gives "12,34" because the decimal point is swapped for a comma.
            List<string> messages = [
                $"{DateTime.Now:dd.MM.yy; HH:mm:ss}" +
                $";{analogSignalEvent.PanelAddress}" +
                $";{analogSignalEvent.DeviceAddress}",
                analogSignalEvent.AnalogSignals
                    .Where(s => s is {Key: EAnalogType.Privod, Value: >= 70})
                    .Select(s => s.Value - 70)
                    .FirstOrDefault().ToString(),

                analogSignalEvent.AnalogSignals
                    .Where(s => s.Key == EAnalogType.SHU)
                    .Select(s => Math.Round(s.Value / 100D, 2))
                    .FirstOrDefault().ToString(CultureInfo.InvariantCulture).Replace(".", ","),

                analogSignalEvent.AnalogSignals
                    .Where(s => s.Key is EAnalogType.Temp or EAnalogType.IPDL)
                    .Select(s => s.Key == EAnalogType.Temp
                        ? s.Value
                        : AnalogValueHelper.GetIPDLValue((s.Value >> 4) & 0xF))
                    .FirstOrDefault().ToString(CultureInfo.InvariantCulture),

                analogSignalEvent.AnalogSignals
                    .Where(s => s.Key == EAnalogType.IPDL)
                    .Select(s => AnalogValueHelper.GetIPDLValue(s.Value & 0xF))
                    .FirstOrDefault().ToString(CultureInfo.InvariantCulture)
            ];
            
            // Each AMK signal that has at least one of its low eight bits set adds one column
            // listing the matching defect texts. For example, a value of 0x05 gives defect 1 and
            // defect 3, joined by a comma.
            analogSignalEvent.AnalogSignals.Where(s => s.Key == EAnalogType.AMK).ForEachM(s =>
            {
                List<string> state = [];

                if ((s.Value & 0x01) == 0x01) state.Add(ResManager.AMKDefect1);
                if (((s.Value & 0x02) >> 0x01) == 0x01) state.Add(ResManager.AMKDefect2); 
                if (((s.Value & 0x04) >> 0x02) == 0x01) state.Add(ResManager.AMKDefect3);
                if (((s.Value & 0x08) >> 0x03) == 0x01) state.Add(ResManager.AMKDefect4);
                if (((s.Value & 0x10) >> 0x04) == 0x01) state.Add(ResManager.AMKDefect5);
                if (((s.Value & 0x20) >> 0x05) == 0x01) state.Add(ResManager.AMKDefect6);
                if (((s.Value & 0x40) >> 0x06) == 0x01) state.Add(ResManager.AMKDefect7);
                if (((s.Value & 0x80) >> 0x07) == 0x01) state.Add(ResManager.AMKDefect8);

                if (state.Any())
                {
                    messages.Add($"{string.Join(", ", state)}");
                }
            });

            // Columns are joined with semicolons, so the row length varies with the number of AMK
            // columns added.
            return string.Join(@";", messages);
        }
    }
}
