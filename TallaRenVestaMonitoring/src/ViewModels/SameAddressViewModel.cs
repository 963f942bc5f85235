/*
 * Lists the panel units that the SDK reports from its duplicate check, sorted by address, and
 * flags entries that share an address. Each raw unit becomes a display row with a name, serial,
 * address and firmware text. The flags are set only after every row has been added.
 */
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using TallaRen.Vesta.Common;
using Panel = TallaRen.Vesta.VestaSdk.Elements.Panel;

namespace TallaRen.Vesta.Monitoring.ViewModels;

internal sealed partial class SameAddressViewModel : ViewModelBase
{
    [ObservableProperty]
    private ObservableCollection<ElementWithDuplicate> centralUnits = [];
    public SameAddressViewModel(IPanelSdk sdk)
    {
        // Sorting by address keeps units with the same address next to each other in the list.
        var rawPanels= sdk.CheckDuplicate()
                .OrderBy(cUnit => cUnit.Address)
                .ToList();
      
        foreach (var unit in rawPanels)
        {
            // With no loaded text, the name comes from serial thresholds checked highest first.
            // For example, serial 10350000 fails the 10400000 check but passes 10300000, so it
            // gets the Panel name. Serials below 10200000 fall through to the last name.
            CentralUnits.Add(new ElementWithDuplicate
            {
                Name = string.IsNullOrEmpty(unit.TextForLoaded) 
                ? Convert.ToInt32(unit.Serial) is >= 10400000 
                    ? ResManager.POOPollerName :  Convert.ToInt32(unit.Serial) is >= 10300000 
                    ? ResManager.Panel :  Convert.ToInt32(unit.Serial) is >= 10200000 
                    ? ResManager.Keyboard : ResManager.ICMBNamePoller
                : unit.TextForLoaded,
                Serial = unit.Serial.ToString(),
                Address = unit.Address.ToString(),
                Version = unit.Version != default ? unit.Version.ToString() : ResManager.NoFirmwareInDevice,
            });
        }
        // This must run after the rows exist, because it flags rows already in CentralUnits.
        CheckDuplicates(rawPanels);
    }
    [RelayCommand]
    private void Close(Window thisWindow)
    {
        thisWindow.Close();
    }
    private void CheckDuplicates(IEnumerable<Panel> panels)
    {
        // Rows hold addresses as strings, so duplicate keys are turned into strings too. For
        // example, addresses 5, 5 and 7 yield only "5".
        var duplicateAddresses = panels
            .GroupBy(item => item.Address)
            .ToList()
            .Where(bigGroup => bigGroup.Count() > 1)
            .Select(group => group.Key.ToString()).ToList();
        // Every row whose address is in the duplicate set is flagged, including the first
        // occurrence.
        foreach (var unit in CentralUnits.Where(unit=>duplicateAddresses.Contains(unit.Address)))
        {
            unit.IsDuplicate = true;
        }
    }
}
