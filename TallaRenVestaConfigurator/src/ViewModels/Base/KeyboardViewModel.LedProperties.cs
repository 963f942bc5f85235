/*
 * Holds part of the keyboard view model's state: thirty-five fields of type Led, numbered 3
 * through 37, each marked with the CommunityToolkit ObservableProperty attribute. The source
 * generator turns each field into a public property on this sealed partial class, and that
 * property's setter raises change notifications only when the new value differs, so views bound to
 * it can refresh.
 */
using TallaRen.Vesta.Configurator.Animation.Helpers;
using TallaRen.Vesta.Configurator.PageBlocks.AutosaveBase;
using TallaRen.Vesta.Configurator.Resources.Localization;
using TallaRen.Vesta.Configurator.Services.Base.NavMenu;
using TallaRen.Vesta.Configurator.Services.Device;
using TallaRen.Vesta.Configurator.ViewModels.Base.LedBinds;
using TallaRen.Vesta.Configurator.ViewModels.Device;
using TallaRen.Vesta.Configurator.ViewModels.Device.Slider;
using TallaRen.Vesta.Models;
using TallaRen.Vesta.Services;
using TallaRen.Vesta.Services.Button;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Enums.Product;
using Avalonia.Controls;
using CommunityToolkit.Mvvm.ComponentModel;

namespace TallaRen.Vesta.Configurator.ViewModels.Base;

public sealed partial class KeyboardViewModel : ElementNavBarViewModel {
    #region Led properties
    /// <summary>
    /// Each field gets a generated property named with its first letter upper-cased (led3 becomes
    /// Led3). Code and bindings should go through that property, since writing the field directly
    /// skips the notification.
    /// </summary>
    [ObservableProperty] private Led led3;
    [ObservableProperty] private Led led4;
    [ObservableProperty] private Led led5;
    [ObservableProperty] private Led led6;
    [ObservableProperty] private Led led7;
    [ObservableProperty] private Led led8;
    [ObservableProperty] private Led led9;
    [ObservableProperty] private Led led10;
    [ObservableProperty] private Led led11;
    [ObservableProperty] private Led led12;
    [ObservableProperty] private Led led13;
    [ObservableProperty] private Led led14;
    [ObservableProperty] private Led led15;
    [ObservableProperty] private Led led16;
    [ObservableProperty] private Led led17;
    /// <summary>
    /// The generator also emits partial OnLed37Changing and OnLed37Changed hooks, as it does for
    /// every field here, which another part of the class may implement.
    /// </summary>
    [ObservableProperty] private Led led18;
    [ObservableProperty] private Led led19;
    [ObservableProperty] private Led led20;
    [ObservableProperty] private Led led21;
    [ObservableProperty] private Led led22;
    [ObservableProperty] private Led led23;
    [ObservableProperty] private Led led24;
    [ObservableProperty] private Led led25;
    [ObservableProperty] private Led led26;
    [ObservableProperty] private Led led27;
    [ObservableProperty] private Led led28;
    [ObservableProperty] private Led led29;
    [ObservableProperty] private Led led30;
    [ObservableProperty] private Led led31;
    [ObservableProperty] private Led led32;
    [ObservableProperty] private Led led33;
    [ObservableProperty] private Led led34;
    [ObservableProperty] private Led led35;
    [ObservableProperty] private Led led36;
    [ObservableProperty] private Led led37;
    #endregion
   }
