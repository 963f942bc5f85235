/*
 * Holds the observable state of the main monitoring window: connection settings, the element list,
 * event and archive lists, status counters, theme and the current selection. The CommunityToolkit
 * source generator turns each [ObservableProperty] field into a property whose setter raises
 * notifications for the derived properties named in its attributes and re-evaluates CanExecute on
 * the commands listed, so button availability follows connection, monitoring state and selection.
 * The constructor applies startup options, subscribes to changes on Elements, Events and
 * ArchiveEvents, and attaches the timer handler.
 */
using Avalonia.Media;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.UI.Services;
using TallaRen.Vesta.Common.UI.Services.Interfaces;
using TallaRen.Vesta.Common.UI.Settings;
using TallaRen.Vesta.Monitoring.Models;
using TallaRen.Vesta.Monitoring.Models.Base;
using TallaRen.Vesta.VestaSdk.Elements.State;
using Avalonia.Styling;
using CommunityToolkit.Mvvm.ComponentModel;
using Eremex.AvaloniaUI.Icons;
using Avalonia.Threading;

namespace TallaRen.Vesta.Monitoring.ViewModels
{
    internal sealed partial class MainWindowViewModel : ViewModelBase
    {
        #region Fields

        /// <summary>
        /// Because DispatcherTimer raises Tick on the UI thread, TimerOnTick can update bound
        /// properties directly. Once started it fires every second, but the constructor only
        /// subscribes the handler and does not start it.
        /// </summary>
        private readonly DispatcherTimer timer = new DispatcherTimer
        {
            Interval = TimeSpan.FromSeconds(1)
        };

        /// <summary>
        /// Light is only the default here, because the constructor replaces it with the theme
        /// stored in the options.
        /// </summary>
        [ObservableProperty]
        private ThemeVariant selectedThemeVariant = ThemeVariant.Light;

        [ObservableProperty]
        private string monitoringStatusText = string.Empty;


        /// <summary>
        /// Each edit to the port name re-queries ConnectCommand, so the connect button follows the
        /// current input.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConnectCommand))]
        private string comPort = string.Empty;

        /// <summary>
        /// These are default network endpoint values. Like the port name, each change re-evaluates
        /// ConnectCommand.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConnectCommand))]
        private string ip = "192.168.1.202";

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConnectCommand))]
        private int port = 4001;

        [ObservableProperty]
        private int address;

        /// <summary>
        /// Besides ConnectCommand, this also raises RSConnectVisible, because that property is
        /// computed from EConnect and would not refresh by itself.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ConnectCommand))]
        [NotifyPropertyChangedFor(nameof(RSConnectVisible))]
        private EConnect eConnect;

        /// <summary>
        /// Commands that act on the element tree, filters, auto-request options and the device
        /// report are re-evaluated each time the connection flag flips.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(CheckDuplicateCommand))]
        [NotifyCanExecuteChangedFor(nameof(ExpandAllNodesCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollapseAllNodesCommand))]
        [NotifyCanExecuteChangedFor(nameof(ImportFilterCommand))]
        [NotifyCanExecuteChangedFor(nameof(OpenAutoRequestOptionsCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveDeviceStatesReportCommand))]
        private bool isConnect;

		/// <summary>
		/// Every per-element CanX flag and its command depends on the selection, so each one is
		/// listed here. A new element command needs its own attribute here, or its enabled state
		/// will go stale when the selection changes.
		/// </summary>
		[ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanAutoOn))]
        [NotifyPropertyChangedFor(nameof(CanAutoOff))]
        [NotifyCanExecuteChangedFor(nameof(AutoOnCommand))]
        [NotifyCanExecuteChangedFor(nameof(AutoOffCommand))]
        [NotifyPropertyChangedFor(nameof(CanBlock))]
        [NotifyPropertyChangedFor(nameof(CanUnblock))]
        [NotifyCanExecuteChangedFor(nameof(BlockCommand))]
        [NotifyCanExecuteChangedFor(nameof(UnblockCommand))]
        [NotifyPropertyChangedFor(nameof(CanReset))]
        [NotifyCanExecuteChangedFor(nameof(ResetCommand))]
        [NotifyPropertyChangedFor(nameof(CanDelayedStart))]
        [NotifyCanExecuteChangedFor(nameof(DelayedStartCommand))]
        [NotifyPropertyChangedFor(nameof(CanSuspendLaunch))]
        [NotifyCanExecuteChangedFor(nameof(SuspendLaunchCommand))]
        [NotifyPropertyChangedFor(nameof(CanStartWithoutDelay))]
        [NotifyCanExecuteChangedFor(nameof(StartWithoutDelayCommand))]
        [NotifyPropertyChangedFor(nameof(CanDisableNotification))]
        [NotifyCanExecuteChangedFor(nameof(DisableNotificationCommand))]
        [NotifyPropertyChangedFor(nameof(CanSetTime))]
        [NotifyCanExecuteChangedFor(nameof(SetTimeCommand))]
        [NotifyPropertyChangedFor(nameof(CanGetVersion))]
        [NotifyCanExecuteChangedFor(nameof(GetVersionCommand))]
        [NotifyPropertyChangedFor(nameof(CanStartFireZone))]
        [NotifyCanExecuteChangedFor(nameof(StartFireZoneCommand))]
        [NotifyPropertyChangedFor(nameof(CanGetAnalogSignal))]
        [NotifyCanExecuteChangedFor(nameof(GetAnalogSignalCommand))]
        [NotifyPropertyChangedFor(nameof(CanUpdateName))]
        [NotifyCanExecuteChangedFor(nameof(UpdateNameCommand))]
        [NotifyPropertyChangedFor(nameof(VisibleUpdateNameButton))]
        [NotifyCanExecuteChangedFor(nameof(UpdateNameConfigurationCommand))]
        [NotifyPropertyChangedFor(nameof(VisibleCollectDeviceType))]
        [NotifyCanExecuteChangedFor(nameof(CollectDeviceTypeCommand))]
        [NotifyPropertyChangedFor(nameof(VisibleTurnButton))]
        [NotifyCanExecuteChangedFor(nameof(TurnOnCommand))]
        [NotifyCanExecuteChangedFor(nameof(TurnOffCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectEventsCommand))]
        private VestaElement? selectedElement;

        #endregion Fields

        /// <summary>
        /// The theme list is built before SelectedThemeVariant is assigned, so the matching entry
        /// already exists when the selection is raised.
        /// </summary>
        public MainWindowViewModel(Option option)
        {

            SplashScreenService = new SplashScreenService();
			GridUpdateServiceElements = new GridUpdateService();
			GridUpdateServiceEvents = new GridUpdateService();
			GridUpdateServiceArchiveEvents = new GridUpdateService();
			ThemeVariants = new List<ThemeVariantInfo>
			{
				new ThemeVariantInfo(nameof(ThemeVariant.Light), ThemeVariant.Light,
                    ResManager.LightThemeToolTip, Basic.Day),
				new ThemeVariantInfo(nameof(ThemeVariant.Dark), ThemeVariant.Dark,
                    ResManager.DarkThemeToolTip, Basic.Night),
			};
			// Only the exact string "Dark" selects the dark theme. Any other value, including an
			// empty string, falls back to Light.
			SelectedThemeVariant = option.Theme == nameof(ThemeVariant.Dark) ? ThemeVariant.Dark : ThemeVariant.Light;

			// These two options are copied into private flags. Later changes to the option object
			// do not reach this view model.
			getElementsNamesOnConnection =  option.ShouldCollectDeviceNamesAutomatically;
			getElementsTypesOnConnection = option.ShouldCollectDeviceTypesAutomatically;
            // Events and ArchiveEvents share one handler, so that handler receives changes from
            // both lists.
            Elements.CollectionChanged += Elements_OnCollectionChanged;
			Events.CollectionChanged += Events_OnCollectionChanged;
            ArchiveEvents.CollectionChanged += Events_OnCollectionChanged;
			timer.Tick += TimerOnTick;
        }

        #region Properties

        /// <summary>
        /// Computed on each read with no backing field, and refreshed through the notification
        /// declared on eConnect.
        /// </summary>
        public bool RSConnectVisible => EConnect == EConnect.RS485;

		public SplashScreenService SplashScreenService { get; }

		public IGridUpdateService GridUpdateServiceElements { get; }

        /// <summary>
        /// Because this field is static, its value is shared by every instance of this view model.
        /// </summary>
        internal static int Index;

        [ObservableProperty]
        private List<ThemeVariantInfo> themeVariants;
        
        [ObservableProperty] 
        private ObservableCollection<string> comPorts = [];
        
        [ObservableProperty] 
        private SilentObservableCollection<VestaElement> elements = [];
        
        [ObservableProperty] 
        private List<VestaElement> selectedElements = [];

        /// <summary>
        /// Starts at UnknownStatus. ImportFilterCommand is re-evaluated on each change, so its
        /// availability can depend on the current status brush.
        /// </summary>
        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(ImportFilterCommand))]
        private SolidColorBrush monitoringStatus = UnknownStatus;

        [ObservableProperty]
        [NotifyCanExecuteChangedFor(nameof(UnselectCommand))]
        private Event? selectedEvent;

        [ObservableProperty]
        private Event? selectedArchiveEvent;

        /// <summary>
        /// Each counter is paired with a Fill property that is re-notified when the count changes,
        /// so indicators bound to it redraw together with the number.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(AlarmCountFill))]
        private int alarmCount;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(LaunchCountFill))]
        private int launchCount;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DefectCountFill))]
        private int defectCount;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(DisableCountFill))]
        private int disableCount;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(AutoOffCountFill))]
        private int autoOffCount;

		[ObservableProperty]
        [NotifyPropertyChangedFor(nameof(SuspendCountFill))]
        private int suspendLaunchCount;

		/// <summary>
		/// HideGlyph is re-notified on each change, so the glyph bound to it tracks this flag.
		/// </summary>
		[ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HideGlyph))]
        private bool hideVisible;

        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HideElementGlyph))]
        [NotifyPropertyChangedFor(nameof(HideElementContent))]
        private bool hideElement;

        /// <summary>
        /// Toggling this flag refreshes both the text and the glyph bound to UpdateNameText and
        /// UpdateGlyph.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(UpdateNameText))]
        [NotifyPropertyChangedFor(nameof(UpdateGlyph))]
        private bool isUpdateName;

		[ObservableProperty]
		private bool isCollectLogs;
		
        /// <summary>
        /// Changes to monitoring state re-evaluate the tree, log, event, device-type, naming and
        /// report commands, and also CanCollectLogs.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(CanCollectLogs))]
        [NotifyCanExecuteChangedFor(nameof(ExpandAllNodesCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollapseAllNodesCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectLogsCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectEventsCommand))]
        [NotifyCanExecuteChangedFor(nameof(CollectDeviceTypeCommand))]
        [NotifyCanExecuteChangedFor(nameof(UpdateNameConfigurationCommand))]
        [NotifyCanExecuteChangedFor(nameof(SaveDeviceStatesReportCommand))]
        private EMonitoringState state;

        [ObservableProperty]
        private uint flags;

        /// <summary>
        /// Set from options in the constructor. Other members of this partial class read it.
        /// </summary>
        private bool getElementsNamesOnConnection;

		private bool getElementsTypesOnConnection;
		
		private int number;
		
		private int archiveNumber;

		/// <summary>
		/// Created together with the view model and held for its whole lifetime, since the field is
		/// readonly.
		/// </summary>
		private readonly CollectEventViewModel collectEvent = new();

		/// <summary>
		/// Both lookup tables are readonly and created empty. Entries are only added or removed,
		/// and the dictionary objects are never replaced.
		/// </summary>
		private readonly Dictionary<string, VestaElement> elementsDictionary = new();
		private readonly Dictionary<int, List<string>> manyPanelsOneAddress = new();

		#endregion Properties
	}
}
