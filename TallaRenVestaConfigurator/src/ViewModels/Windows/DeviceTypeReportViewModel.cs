/*
 * Shows a report of device types grouped by system and by panel, seeded either from live counts or
 * from a JSON snapshot kept next to the database. The constructor prefers the snapshot when it
 * exists, so edited numbers survive reopening the window. Save writes the current collections to
 * that file, and TurnOffEditMode deletes it, so the next window falls back to the passed-in data.
 * The count strings are computed from the two collections each time they are read.
 */
using System.Collections.ObjectModel;
using System.Text.Json;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Options;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

internal sealed partial class DeviceTypeReportViewModel : ViewModelBase
{
    private readonly string deviceTypeFilePath;

    public DeviceTypeReportViewModel(
        Dictionary<EDeviceType, int> systems,
        List<PanelDevice> panels,
        IOptions<Database> options)
    {
        // The snapshot path is the connection string value with ".json" appended.
        deviceTypeFilePath = Option.GetConnectionStrings(options.Value) + ".json";
        // When the file exists, the passed systems and panels are ignored, and a file that
        // deserializes to null yields an empty DeviceTypeData.
        var data = File.Exists(deviceTypeFilePath)
            ? JsonSerializer.Deserialize<DeviceTypeData>(File.ReadAllText(deviceTypeFilePath)) ?? new DeviceTypeData()
            : new DeviceTypeData()
            {
                Systems = systems.OrderByDescending(item => item.Key.GetDevicePriority())
                    .Select(item => new DeviceSystemItem(item.Key, item.Value))
                    .ToList(),
                Panels = panels
            };

        Systems = new ObservableCollection<DeviceSystemItem>(data.Systems);
        Panels = new ObservableCollection<PanelDevice>(data.Panels);
    }

    [ObservableProperty] private ObservableCollection<DeviceSystemItem> systems;
    [ObservableProperty] private ObservableCollection<PanelDevice> panels;
    [ObservableProperty] private bool allowEditingNumbers;

    public string SystemCountDeviceType => string.Format(ResManager.CountDeviceType, Systems.Count);
    public string SystemTotalCount => string.Format(ResManager.CountDevices, Systems.Sum(item => item.Value));

    public string PanelCountDeviceType =>
        string.Format(ResManager.CountDeviceType, Panels.Select(item => item.Type).Distinct().Count());

    /// <summary>
    /// Child panels add their Number and root panels count as one each, so two roots plus one child
    /// with Number 3 give 5.
    /// </summary>
    public string PanelTotalCount => string.Format(ResManager.CountDevices,
        Panels.Where(item => item.ParentId.HasValue).Select(item => item.Number).Sum() +
        Panels.Count(item => !item.ParentId.HasValue));

    [RelayCommand]
    private void TurnOnEditMode() => AllowEditingNumbers = true;

    [RelayCommand]
    private void TurnOffEditMode()
    {
        // Deleting the snapshot discards saved edits instead of writing them.
        if (File.Exists(deviceTypeFilePath))
            File.Delete(deviceTypeFilePath);
        AllowEditingNumbers = false;
    }

    [RelayCommand]
    private void Save()
    {
        var serializeData = JsonSerializer.Serialize(new DeviceTypeData()
        {
            Systems = Systems.ToList(),
            Panels = Panels.ToList(),
        }, new JsonSerializerOptions { WriteIndented = true });

        File.WriteAllText(deviceTypeFilePath, serializeData);
    }
}
