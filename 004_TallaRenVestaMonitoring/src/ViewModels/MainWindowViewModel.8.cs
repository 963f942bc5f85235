using Avalonia;
using Avalonia.Controls;
using Avalonia.Styling;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Eremex.AvaloniaUI.Controls.TreeList;
using Eremex.AvaloniaUI.Core.Controls;
using Newtonsoft.Json;
using NLog;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.NLogWrapper;
using TallaRen.Vesta.Common.UI.Controls;
using TallaRen.Vesta.VestaSdk;
using TallaRen.Vesta.VestaSdk.Elements.Element.States;
using TallaRen.Vesta.VestaSdk.Elements.State;
using TallaRen.Vesta.VestaSdk.Extensions;
using TallaRen.Vesta.VestaSdk.Model.Requests.Exceptions;
using TallaRen.Vesta.VestaSdk.Settings.RsParams;
using TallaRen.Vesta.VestaSdk.UsbAutoRequest;
using TallaRen.Vesta.VestaSdk.UsbAutoRequest.Messages;
using TallaRen.Vesta.Monitoring.Converters;
using TallaRen.Vesta.Monitoring.Data;
using TallaRen.Vesta.Monitoring.MessageBox;
using TallaRen.Vesta.Monitoring.Messages;
using TallaRen.Vesta.Monitoring.Views;
using TallaRen.Vesta.Monitoring.Views.ConnectionSetting;
using TallaRen.Vesta.Monitoring.Views.StateIcons;
using TallaRen.Vesta.Monitoring.Views.Toolbars;

namespace TallaRen.Vesta.Monitoring.ViewModels;

internal sealed partial class MainWindowViewModel : ViewModelBase
{
    [ObservableProperty]
    private bool showError = true;

    /// <summary>
    /// Each severity filter refreshes both the live and the archive grid, so both views apply the
    /// same filter at once.
    /// </summary>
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
    /// A change re-raises the button label and glyph and re-evaluates whether CollectEventsCommand
    /// can run.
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
        // Applies the theme to the whole application and assumes it exists whenever the property
        // changes.
        Application.Current!.RequestedThemeVariant = value;
    }

    partial void OnStateChanged(EMonitoringState value)
    {
        // Checked in priority order, so NotConnected wins over InProgress and Connected when
        // several bits are set; if none of the three is set, the previous status and text stay.
        if (value.HasFlag(EMonitoringState.NotConnected))
        {
            MonitoringStatus = NoConnectStatus;

            MonitoringStatusText = ResManager.NotConnectState;
        }
        else if (value.HasFlag(EMonitoringState.InProgress))
        {
            MonitoringStatus = InitConnectStatus;

            MonitoringStatusText = ResManager.InitState;
        }
        else if (value.HasFlag(EMonitoringState.Connected))
        {
            MonitoringStatus = ConnectStatus;

            MonitoringStatusText = ResManager.OkZoneState;
        }

        // Exact equality, not HasFlag, so a state that combines this value with any other flag
        // leaves all three flags false.
        IsCollectEvent = value == EMonitoringState.CollectEvent;
        IsUpdateName = value == EMonitoringState.UpdateName;
        IsCollectDeviceType = value == EMonitoringState.CollectDeviceType;
    }
}
