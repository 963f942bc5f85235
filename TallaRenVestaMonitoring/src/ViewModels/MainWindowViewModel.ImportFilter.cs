/*
 * Loads a saved element filter chosen by the user and applies it to the monitored elements: a file
 * picker on the main window returns the path, the JSON is read and deserialized into a Filter,
 * then the flags on shared elements are rewritten. Every element's Hide flag is first cleared,
 * then set for each id listed in VisibleNodes, and loaded-text labels are copied from
 * VisibleNodesForLoaded. Elements are matched through elementsDictionary, so ids with no element
 * are skipped.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Media;
using Avalonia.Platform.Storage;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.VestaSdk;
using CommunityToolkit.Mvvm.Input;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Monitoring.ViewModels;

internal sealed partial class MainWindowViewModel : ViewModelBase
{
    /// <summary>
    /// One static SDK instance is shared by every instance of this view model.
    /// </summary>
    private static readonly IPanelSdk SDK = new PanelSdk();
    /// <summary>
    /// Status brushes are red, yellow, green and white, created once and reused.
    /// </summary>
    private static readonly SolidColorBrush NoConnectStatus = new SolidColorBrush(Color.FromRgb(0xFF, 0, 0));
    private static readonly SolidColorBrush InitConnectStatus = new SolidColorBrush(Color.FromRgb(0xFF, 0xFF, 0x0));
    private static readonly SolidColorBrush ConnectStatus = new SolidColorBrush(Color.FromRgb(0, 0xFF, 0));
    private static readonly SolidColorBrush UnknownStatus = new SolidColorBrush(Color.FromRgb(255,255,255));
    
    /// <summary>
    /// The generated command is disabled whenever CanImportFilter returns false.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanImportFilter))]
    private async Task OnImportFilter()
    {        
        // Resolves to null when the app is not running with a classic desktop lifetime, and the
        // method then returns without opening a picker.
        var topLevel = TopLevel.GetTopLevel(App.Current?.ApplicationLifetime is not IClassicDesktopStyleApplicationLifetime lt ? null : lt.MainWindow);
        if (topLevel is null)
            return;
        var files = await topLevel.StorageProvider.OpenFilePickerAsync(new FilePickerOpenOptions
        {
            Title = "Открытие файла шаблона фильтра Melradex Vesta",
            AllowMultiple = false,
            FileTypeFilter =
            [
                new FilePickerFileType("Файл шаблона фильтра Melradex Vesta(*.pol)")
                {
                    Patterns = ["*.pol"]
                }
            ]
        });
        // An empty list means the user cancelled the dialog.
        if (files.Count == 0)
            return;
        var filename = files[0].Path.LocalPath;

        // Any failure while reading or parsing is swallowed, so elements keep whatever state they
        // had reached when the exception was thrown.
        try
        {
            using StreamReader reader = new StreamReader(filename);
            string json = await reader.ReadToEndAsync();
            var filter = JsonConvert.DeserializeObject<Filter>(json);
            if (filter is null)
                return;
            // The selection is cleared before flags change.
            SelectedElement = null;
            // Reset comes first so Hide values from an earlier filter do not carry over.
            Elements.ForEachM(item => { item.Hide = false; });
            filter.VisibleNodes.ForEach(item =>
            {
                if (!elementsDictionary.TryGetValue(item, out var vestaElement))
                    return;
                vestaElement.Hide = true;
            });
            // This list may be absent from the file, so it is only applied when present.
            filter.VisibleNodesForLoaded?.ForEach(item =>
            {
                if (!elementsDictionary.TryGetValue(item.Item1, out var vestaElement))
                    return;
                vestaElement.TextForLoaded = item.Item2;
            });
        }
        catch
        {
            // ignored
        }
    }
}
