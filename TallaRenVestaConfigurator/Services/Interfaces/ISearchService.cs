/*
 * Contract for searching the port named by ComPort for devices, which are listed in Panels, and
 * for reading configuration from them into a repository manager.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Threading.Tasks;
using Avalonia.Controls;
using TallaRen.Vesta.Configurator.Models;
using TallaRen.Vesta.Vesta.DB;

namespace TallaRen.Vesta.Configurator.Services.Interfaces;

public interface ISearchService
{
    string ComPort { get; set; }

    ObservableCollection<ReadPanel> Panels { get; set; }

    event PropertyChangedEventHandler UpdateSearchPanels;

    void CloseMutex();

    void Cancel();

    Task OnSearchDevice(bool onlyPanel);

    Task OnReadConfiguration(IRepositoryManager manager, Window window);

    /// <summary>
    /// This overload is given the panels to read.
    /// </summary>
    Task OnReadConfiguration(IRepositoryManager manager, List<ReadPanel> selectedPanels, Window window);

    Task<string> GetAccessKey(string serial);
}
