/*
 * Lets the user create or open a configuration file through Avalonia's storage pickers and records
 * the choice in the shared Option settings. Each command sets Path, then finds the
 * Option.Configurations entry with the same full path or adds a new one, stamps LastOpen, and
 * assigns Configuration. That assignment builds the "Data Source=" connection string and saves the
 * whole Option as JSON to appsettings.json beside the executable. The window then closes with
 * true. If the picker is dismissed, the command returns and the window stays open.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

using TallaRen.Vesta.Common.UI.Settings;

using Avalonia.Controls;
using Avalonia.Platform.Storage;

using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

using Newtonsoft.Json;

namespace TallaRen.Vesta.Configurator.ViewModels.Windows;

internal sealed partial class StartPathViewModel : ViewModelBase
{
    public StartPathViewModel(Option option)
    {
        // Assigns the backing field directly, so the empty start value does not run OnPathChanged
        // and overwrite the existing connection string.
        path = string.Empty;
        Option = option;
    }

    public Option Option { get; }

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(CreateCommand))]
    [NotifyCanExecuteChangedFor(nameof(OpenCommand))]
    [NotNull]
    private string? path;

    [ObservableProperty]
    private Configuration? configuration;
    partial void OnPathChanged(string value)
    {
        // Only changes the in-memory connection string. It reaches the disk when Configuration
        // changes.
        Option.Database.ConnectionStrings = "Data Source=" + value;
    }

    partial void OnConfigurationChanged(Configuration? value)
    {
        if (value is null)
        {
            return;
        }

        Option.Database.ConnectionStrings = "Data Source=" + value.FullPath;
        // Stamped again just before saving, so the written JSON carries this time. The command has
        // already set LastOpen once.
        value.LastOpen = DateTime.Now;
        string filePath = System.IO.Path.Combine(AppContext.BaseDirectory, "appsettings.json");
        string json = JsonConvert.SerializeObject(Option, Formatting.Indented);
        // Overwrites the settings file with the entire Option, including every stored
        // configuration entry.
        File.WriteAllText(filePath, json);
    }

    [RelayCommand]
    private async Task Create(Window window)
    {
        IStorageFile? result = await window.StorageProvider.SaveFilePickerAsync(new()
        {
            FileTypeChoices = new List<FilePickerFileType>
            {
                new("Файл конфигурации Melradex Vesta(*.svc)")
                {
                    Patterns = new List<string> { "*.svc" },
                },
            },
        });

        if (result is null)
        {
            return;
        }

        Path = result.Path.LocalPath;

        // Choosing an existing file in the save picker deletes it first, so the new configuration
        // does not start from the old file.
        if (System.IO.File.Exists(Path))
        {
            System.IO.File.Delete(Path);
        }

        // Paths are matched by exact, case-sensitive string equality. A file reached through a
        // differently spelled path becomes a separate entry.
        Configuration? item = Option.Configurations.FirstOrDefault(item => item.FullPath == Path);
        if (item is not null)
        {
            item.LastOpen = DateTime.Now;
        }
        else
        {
            item = new Configuration
            {
                FullPath = Path,
                Name = System.IO.Path.GetFileName(Path),
                LastOpen = DateTime.Now,
                FolderPath = System.IO.Path.GetDirectoryName(Path),
            };

            Option.Configurations.Add(item);
        }

        // Assigning a different instance runs OnConfigurationChanged, which saves the settings.
        // Assigning the already selected instance does not run it.
        Configuration = item;

        window.Close(true);
    }

    [RelayCommand]
    private async Task Open(Window window)
    {
        IReadOnlyList<IStorageFile> result = await window.StorageProvider.OpenFilePickerAsync(new()
        {
            FileTypeFilter = new List<FilePickerFileType>
            {
                new("Файл конфигурации Melradex Vesta(*.svc)")
                {
                    Patterns = new List<string> { "*.svc" },
                },
            },
        });

        // Cancelling the picker yields an empty list.
        if (result.Count is 0)
        {
            return;
        }

        // Only the first picked file is used.
        Path = result[0].Path.LocalPath;

        Configuration? item = Option.Configurations.FirstOrDefault(item => item.FullPath == Path);
        if (item is not null)
        {
            item.LastOpen = DateTime.Now;
        }
        else
        {
            item = new Configuration
            {
                FullPath = Path,
                Name = System.IO.Path.GetFileName(Path),
                LastOpen = DateTime.Now,
                FolderPath = System.IO.Path.GetDirectoryName(Path),
            };

            Option.Configurations.Add(item);
        }

        Configuration = item;

        window.Close(true);
    }
}
