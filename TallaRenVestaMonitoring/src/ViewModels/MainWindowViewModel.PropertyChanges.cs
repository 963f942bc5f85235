/*
 * Reacts to property changes on the main window view model: the event-type filter flags, the two
 * collection flags, the theme choice and the monitoring state. Toggling any filter refreshes both
 * the live and archive event grids. The state handler derives the status indicator, its text and
 * the busy flags from one state value, and those flags then notify dependent display properties
 * and command availability.
 */
using Avalonia;
using Avalonia.Styling;
using CommunityToolkit.Mvvm.ComponentModel;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.VestaSdk.Elements.State;

namespace TallaRen.Vesta.Monitoring.ViewModels;

internal sealed partial class MainWindowViewModel : ViewModelBase
{
    /// <summary>
    /// All four filter flags start true, so every event type is shown until one is cleared; each
    /// change handler refreshes both grids the same way.
    /// </summary>
    [ObservableProperty]
    private bool showError = true;

    partial void OnShowErrorChanged(bool value)
    {
        GridUpdateServiceEvents.RefreshData();
        GridUpdateServiceArchiveEvents.RefreshData();
    }

    [ObservableProperty]
    private bool showWarning = true;

    partial void OnShowWarningChanged(bool value)
    {
        GridUpdateServiceEvents.RefreshData();
        GridUpdateServiceArchiveEvents.RefreshData();
    }

    [ObservableProperty]
    private bool showInfo = true;

    partial void OnShowInfoChanged(bool value)
    {
        GridUpdateServiceEvents.RefreshData();
        GridUpdateServiceArchiveEvents.RefreshData();
    }

    [ObservableProperty]
    private bool showCommand = true;

    partial void OnShowCommandChanged(bool value)
    {
        GridUpdateServiceEvents.RefreshData();
        GridUpdateServiceArchiveEvents.RefreshData();
    }

    /// <summary>
    /// A change also notifies the collect button's content and glyph and re-queries whether
    /// CollectEventsCommand can run.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CollectEventContent))]
    [NotifyPropertyChangedFor(nameof(CollectEventsGlyph))]
    [NotifyCanExecuteChangedFor(nameof(CollectEventsCommand))]
    private bool isCollectEvent;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(VisibleCollectDeviceType))]
    [NotifyCanExecuteChangedFor(nameof(CollectDeviceTypeCommand))]
    private bool isCollectDeviceType;

    partial void OnSelectedThemeVariantChanged(ThemeVariant value)
    {
        // The null-forgiving operator assumes the Avalonia application exists when the theme
        // changes; the variant applies to the whole application.
        Application.Current!.RequestedThemeVariant = value;
    }

    partial void OnStateChanged(EMonitoringState value)
    {
        // Checked in priority order, so NoConnect wins over Init and Connect when
        // several bits are set; if none of the three is set, the previous status and text stay.
        if (value.HasFlag(EMonitoringState.NoConnect))
        {
            MonitoringStatus = NoConnectStatus;

            MonitoringStatusText = ResManager.NotConnectState;
        }
        else if (value.HasFlag(EMonitoringState.Init))
        {
            MonitoringStatus = InitConnectStatus;

            MonitoringStatusText = ResManager.InitState;
        }
        else if (value.HasFlag(EMonitoringState.Connect))
        {
            MonitoringStatus = ConnectStatus;

            MonitoringStatusText = ResManager.OkZoneState;
        }

        // Unlike the status checks, these use exact equality, so a flag is true only when the
        // state is that single value; ReadEvent combined with Connect sets all three false.
        IsCollectEvent = value == EMonitoringState.ReadEvent;
        IsUpdateName = value == EMonitoringState.ReadText;
        IsCollectDeviceType = value == EMonitoringState.ReadType;
    }
}
