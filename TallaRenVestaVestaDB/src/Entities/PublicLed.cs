/*
 * Keyboard indicator element (LED or buzzer) whose ELedType decides which settings can be edited,
 * which status colour it shows, and whether it links to devices. The setters for Use, FailType,
 * Sound and DevicesList cascade into each other, recompute Status and re-run validation. Devices
 * is kept two-way: the LED is added to or removed from each LogicalElement's PublicLeds whenever
 * the link changes. Validation raises a Critical error on Name when a used ModbusNetwork LED has
 * no devices, and escalates to the owning keyboard when a critical state appears or clears. The
 * class also provides a byte-level CRC, a textual diff against another LED, and light/selection
 * highlighting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel.DataAnnotations.Schema;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Enums.Extension;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Common.UI;
using TallaRen.Vesta.Common.UI.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using Newtonsoft.Json;
using Avalonia.Media;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using DevExpress.XtraEditors.DXErrorProvider;

namespace TallaRen.Vesta.Vesta.DB.Entities;

public sealed class PublicLed : KeyboardElement, IPrototype<PublicLed>, ISelectedElement, ISvgImage, INoCompareMessage<PublicLed>, ILightEntity, ILightChangeElement
{
    public PublicLed()
    {
        // Any device added or removed refreshes StatusElement and revalidates the keyboard through
        // this handler.
        this.Devices = new ObservableCollection<LogicalElement>();
        this.Devices.CollectionChanged += this.LogicalElements_OnCollectionChanged;
    }
    [NotMapped]
    public override string ElementId => $"{ElementGuid}";
    
    private bool isSelected;

    [NotMapped]
    public bool IsSelected
    {
        get => this.isSelected;
        set
        {
            // StatusElement is re-notified only when Set reports a change, because the fuchsia
            // highlight depends on IsSelected.
            if (!this.Set(ref isSelected, value))
                return;

            this.OnPropertyChanged(nameof(this.StatusElement));
        }
    }

    [NotMapped]
    public IImage Svg => Icons.Element.Led;


    private ELedType type;

    public ELedType Type
    {
        get { return type; }
        set
        {
            Set(ref type, value);
        }
    }

    [NotMapped]
    public override string Name => string.Format(ResManager.KeyboardLed, this.Type.GetDisplayValue());

    /// <summary>
    /// True when at least one linked device has Device.State false. An empty Devices list gives
    /// false.
    /// </summary>
    [NotMapped]
    public bool IsBlocked => this.Devices.Any(item => !item.Device.State);

    private bool use;

    [UndoRedo]
    [Category("Функциональные настройки")]
    public bool Use
    {
        get => use;
        set
        {
            if (!this.Set(ref use, value))
                return;

            // Status is recomputed first, because for EarthQuake, BushingFire and ModbusNetwork
            // the colour depends on Use.
            Status = this.GetStatusColor();
            // The back-references in each device's PublicLeds are removed before Clear, while the
            // list is still there to iterate. Clear then fires the collection handler, which
            // revalidates the keyboard.
            if (!Use && Type == ELedType.ModbusNetwork)
            {
                this.Devices.ForEach(item => item.PublicLeds.Remove(this));
                this.Devices.Clear();
            }

            // Turning Use off also turns Sound off, so an unused indicator never keeps sound
            // enabled.
            if (!value)
            {
                Sound = false;
            }

            OnPropertiesChanged(nameof(this.IsEditDeviceSettings), nameof(this.IsEditSoundSetting));
            ValidatePublicLed(new CustomErrorInfo());
        }
    }
    
    [NotMapped]
    public bool IsEditUseSetting
    {
        get
        {
            var type = this.Type;
            
            // True for EarthQuake, ModbusNetwork, BushingFire and any type not listed. The
            // excluded types are the six FailType types plus Portal.
            return type != ELedType.AlarmED 
                   && type != ELedType.FaultED 
                   && type != ELedType.SpecificLed 
                   && type != ELedType.EvacuationED 
                   && type != ELedType.AlarmBuzzer 
                   && type != ELedType.FaultBuzzer
                   && type != ELedType.Portal;
        }
    }
    
    private EFailType failType;
    
    [UndoRedo]
    [Category("Функциональные настройки")]
    public EFailType FailType
    {
        get => failType;
        set
        {
            if (!this.Set(ref failType, value))
                return;

            this.Status = this.GetStatusColor();
            // With NoEventSignal there is no event to sound for, so Sound is forced off.
            if (value == EFailType.NoEventSignal)
            {
                this.Sound = false;
            }

            OnPropertiesChanged(nameof(this.IsEditSoundSetting));
        }
    }
    
    public bool IsEditFailTypeSetting
    {
        get
        {
            // These six types are exactly the non-Portal types that IsEditUseSetting excludes.
            // Portal has neither a Use nor a FailType setting.
            return Type is ELedType.AlarmED or ELedType.FaultED or ELedType.SpecificLed or ELedType.EvacuationED or ELedType.AlarmBuzzer or ELedType.FaultBuzzer;
        }
    }

    private bool sound;
    
    [UndoRedo]
    [Category("Функциональные настройки")]
    public bool Sound
    {
        get => this.sound;
        set
        {
            if (!this.Set(ref sound, value))
                return;
            
            OnPropertiesChanged(nameof(this.IsEditSoundSetting));
        }
    }
    
    public bool IsEditSoundSetting
    {
        get
        {
            // For EarthQuake, ModbusNetwork and BushingFire, sound is editable only when Use is on
            // and the keyboard's FaultBuzzer has sound off. This requires Keyboard to be set and
            // to hold exactly one FaultBuzzer, otherwise Single throws. Types not listed throw
            // ArgumentOutOfRangeException.
            return Type switch
            {
                ELedType.FaultED or ELedType.SpecificLed or ELedType.EvacuationED or ELedType.Portal => false,
                ELedType.AlarmBuzzer or ELedType.FaultBuzzer or ELedType.AlarmED => FailType != EFailType.NoEventSignal,
                ELedType.EarthQuake or ELedType.ModbusNetwork or ELedType.BushingFire => Use && !Keyboard.PublicLeds.Single(it => it.Type == ELedType.FaultBuzzer).Sound,
                _ => throw new ArgumentOutOfRangeException()
            };
        }
    }
    
    /// <summary>
    /// &amp;&amp; binds tighter than ||, so Portal is always editable and ModbusNetwork only while
    /// Use is on.
    /// </summary>
    public bool IsEditDeviceSettings => this.Type == ELedType.Portal ||
                                        this.Type == ELedType.ModbusNetwork && this.Use;

    private Keyboard keyboard;

    public Keyboard Keyboard
    {
        get => this.keyboard;
        set
        {
            this.Set(ref keyboard, value);
        }
    }

    private int keyboardId;

    public int KeyboardId
    {
        get => keyboardId;
        set
        {
            // ParentElementId is re-notified on an Id change, although its value is read from the
            // Keyboard reference.
            if (Set(ref keyboardId, value))
                OnPropertyChanged(nameof(ParentElementId));
        }
    }

    [NotMapped]
    public override string ParentElementId => $"{this.Keyboard.ElementGuid}";

    public ObservableCollection<LogicalElement> Devices { get; set; }

    [NotMapped]
    [Category("Функциональные настройки")]
    public List<object> DevicesList
    {
        // The getter returns a new list snapshot, so changing it does not change Devices.
        get => this.Devices.ToList<object>();
        set
        {
            // The LED is detached from the old devices before SetCollection replaces the contents,
            // then attached to the new ones, keeping PublicLeds in step. Afterwards both the LED
            // and the keyboard's zones and counters are revalidated, which needs the keyboard
            // field to be set.
            this.Devices?.ForEach(item => item.PublicLeds.Remove(this));
            Entity.SetCollection(this.Devices, value);
            Status = this.GetStatusColor();
            this.Devices?.ForEach(item => item.PublicLeds.Add(this));
            this.ValidatePublicLed(new CustomErrorInfo());
            keyboard.ValidateKeyboardZonesAndCounters(new CustomErrorInfo());
        }
    }
    
    private IImmutableSolidColorBrush status;
    [NotMapped]
    public IImmutableSolidColorBrush Status
    {
        // Every read recomputes the colour from the current settings. An assigned value therefore
        // lasts only until the next read.
        get => this.status = this.GetStatusColor();
        set => this.Set(ref this.status, value);
    }

    /// <summary>
    /// Both this element and its keyboard are lit.
    /// </summary>
    public void AddLightEntity()
    {
        this.IsLight = true;
        this.Keyboard.IsLight = true;
    }

    public void RemoveLightEntity()
    {
        // Only this element's flag is cleared. The helper decides whether the keyboard stays lit.
        IsLight = false;
        LightElementHelper.CheckLightKeyboard(Keyboard);
    }

    public void LightRelatedElement()
    {
        this.IsLight = true;
        this.Keyboard.IsLight = true;
        // Each linked device is lit too. Later additions are handled by the helper's collection
        // subscription, so every call should be paired with UnsubscribeLightElement, or the
        // handler is added again.
        this.Devices.ForEach(item => item.Device.IsLight = true);
        this.Devices.CollectionChanged += LightElementHelper.OnCollectionChanged;
    }

    public void UnsubscribeLightElement()
    {
        this.Devices.CollectionChanged -= LightElementHelper.OnCollectionChanged;
    }

    protected override void OnIsLightChanged()
    {
        base.OnIsLightChanged();
        OnPropertyChanged(nameof(this.StatusElement));
    }

    [NotMapped] public IImmutableSolidColorBrush StatusElement
    {
        get
        {
            if (!IsSelected)
            {
                // Priority is selected (fuchsia), then lit (yellow), then blocked (deep sky blue),
                // then transparent.
                return !IsLight ? IsBlocked ? Brushes.DeepSkyBlue : Brushes.Transparent : Brushes.Yellow;
            }
            return Brushes.Fuchsia;
        }
    }

    private IImmutableSolidColorBrush GetStatusColor()
    {
        // Portal is green once any device is linked. FailType types stay white on NoEventSignal,
        // otherwise alarms show red and faults yellow; for example, AlarmED with another fail type
        // gives red. The guarded case catches the remaining types only while Use is on, giving
        // yellow for EarthQuake, BushingFire and ModbusNetwork.
        switch (this.Type)
        {
            case ELedType.Portal:
                return this.Devices.Any() ? Brushes.Green : Brushes.White;
            case ELedType.FaultBuzzer:
                return this.FailType != EFailType.NoEventSignal ? Brushes.Yellow : Brushes.White;
            case ELedType.AlarmBuzzer:
                return this.FailType != EFailType.NoEventSignal ? Brushes.Red : Brushes.White;
            case ELedType.AlarmED:
                return this.FailType != EFailType.NoEventSignal ? Brushes.Red : Brushes.White;
            case ELedType.EvacuationED:
                return this.FailType != EFailType.NoEventSignal ? Brushes.Yellow : Brushes.White;
            case ELedType.FaultED:
                return this.FailType != EFailType.NoEventSignal ? Brushes.Yellow : Brushes.White;
            case ELedType.SpecificLed:
                return this.FailType != EFailType.NoEventSignal ? Brushes.Yellow : Brushes.White;
            case var _ when this.Use:
                return this.Type switch
                {
                    ELedType.EarthQuake => Brushes.Yellow,
                    ELedType.BushingFire => Brushes.Yellow,
                    ELedType.ModbusNetwork => Brushes.Yellow,
                    ELedType.Portal => Brushes.Green,
                    _ => Brushes.White
                };
            default:
                return Brushes.White;
        }
    }

    #region Setting

    public void ClearSettings()
    {
        // Use is cleared first so its setter drops ModbusNetwork devices and Sound. Assigning
        // DevicesList then detaches any remaining back-references and revalidates. DevicesList is
        // notified explicitly because it is computed from Devices.
        this.Use = false;
        this.FailType = EFailType.NoEventSignal;
        this.Sound = false;
        this.DevicesList = new List<object>();
        this.OnPropertyChanged(nameof(this.DevicesList));
    }
    #endregion

    #region CRC

    public override int GetCRC()
    {
        // One byte each for type, use, fail type, sound and device count, so only the number of
        // devices is covered, not which ones. Convert.ToByte throws OverflowException for an enum
        // value or count above 255.
        List<byte> strings = new List<byte>()
        {
            Convert.ToByte(this.Type), Convert.ToByte(this.Use), Convert.ToByte(this.FailType),
            Convert.ToByte(Sound), Convert.ToByte(this.Devices.Count)
        };

        return CRC.CRC8([.. strings], strings.Count);
    }

    #endregion

    #region noCompare

    public string GetNoCompareMessage(PublicLed element)
    {
        // A header line is followed by one entry per differing setting, each built by the overload
        // from a label and both values.
        var resultMessage = ResManager.NoCompareSettings + "\n";
        if (this.Use != element.Use)
            resultMessage += GetNoCompareMessage(ResManager.Use, this.Use.ToString(), element.Use.ToString());

        if (this.FailType != element.FailType)
            resultMessage += GetNoCompareMessage(ResManager.Use, this.FailType.GetDisplayValue(), element.FailType.GetDisplayValue());

        if (this.Sound != element.Sound)
            resultMessage += GetNoCompareMessage(ResManager.Sound, this.Sound.ToString(), element.Sound.ToString());
        
        // Devices are compared as space-joined AddressString sequences, so the same devices in a
        // different order count as different. An empty side is shown as ResManager.No.
        if (string.Join(" ", this.Devices.Select(item => item.AddressString)) !=
            string.Join(" ", element.Devices.Select(item => item.AddressString)))
        {
            resultMessage += GetNoCompareMessage(ResManager.Devices, this.Devices.Any() ? string.Join(" ", this.Devices.Select(item => item.AddressString)) : ResManager.No, element.Devices.Any() ? string.Join(" ", element.Devices.Select(item => item.AddressString)) : ResManager.No);
        }

        return resultMessage;
    }

    #endregion

    public PublicLed CreateDeepCopy()
    {
        var copy = (PublicLed)this.MemberwiseClone();
        // The copy gets Id 0 and no keyboard, plus a fresh collection holding the same
        // LogicalElement references. The devices' PublicLeds are not given the copy.
        copy.Id = 0;
        copy.Keyboard = null;
        copy.Devices = new ObservableCollection<LogicalElement>();

        this.Devices.ForEach(copy.Devices.Add);
        // The handler is bound to the copy, so changes to the copy's devices notify and validate
        // the copy.
        copy.Devices.CollectionChanged += copy.LogicalElements_OnCollectionChanged;
        return copy;
    }

    internal void Validate()
    {
        this.GetPropertyError("Name", new CustomErrorInfo());
    }

    public void GetPropertyError(string propertyName, CustomErrorInfo info)
    {
        // Only "Name" triggers validation. Any other property name is a no-op.
        switch (propertyName)
        {
            case "Name":
                this.ValidatePublicLed(info);
                break;
        }
    }

    private void ValidatePublicLed(CustomErrorInfo info)
    {
        // A used ModbusNetwork LED with no linked devices is a critical error.
        if (Type == ELedType.ModbusNetwork && Use && !DevicesList.Any())
        {
            SetError(info, ErrorType.Critical, ResManager.NoLinkDeviceOrZone);
        }

        // The previously stored Name error must be read before UpdateErrorInfo replaces it, so the
        // old and new severities can be compared.
        CustomErrorInfo oldInfo = Errors.TryGetValue(nameof(Name), out var errorInfo) ? errorInfo : info;

        UpdateErrorInfo(nameof(Name), info);

        // The keyboard is revalidated only when a Critical error is raised or cleared. For
        // example, an old Critical with a new non-critical error triggers it, while two
        // non-critical states do not.
        if (this.Keyboard == null ||
            (info.ErrorType != ErrorType.Critical && oldInfo.ErrorType != ErrorType.Critical))
        {
            return;
        }

        keyboard.ValidateKeyboard(new CustomErrorInfo());
    }


    #region EventHandlers

    private void LogicalElements_OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        OnPropertyChanged(nameof(this.StatusElement));

        // The null-conditional call allows copies, whose Keyboard is null, to change their devices
        // without error.
        this.Keyboard?.Validate();
    }

    #endregion
}
