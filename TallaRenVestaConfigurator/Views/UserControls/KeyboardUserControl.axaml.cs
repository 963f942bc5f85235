using System;
using System.Collections.Generic;
using System.Linq;
using Avalonia.Controls;
using Avalonia.Layout;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Configurator.ViewModels.Base;
using TallaRen.Vesta.Configurator.Views.Keyboadrs;
using TallaRen.Vesta.Configurator.Views.Keyboadrs.D64;
using TallaRen.Vesta.Configurator.Views.Keyboadrs.DC3232;
using TallaRen.Vesta.Configurator.Views.Keyboadrs.DCWF;
using TallaRen.Vesta.Vesta.DB.Entities;

namespace TallaRen.Vesta.Configurator.Views.UserControls;

/// <summary>
/// The keyboard screen: the face of the keyboard (the first commit's sections, side by side, each
/// handed its run of LEDs and ordinary keys, with the typed keys beneath) and the settings of the LED
/// or key clicked.
/// </summary>
public sealed partial class KeyboardUserControl : UserControl
{
    public KeyboardUserControl()
    {
        InitializeComponent();
        DataContextChanged += (_, _) => BuildFace();
    }

    private void BuildFace()
    {
        if (DataContext is not KeyboardViewModel { Keyboard: { } keyboard } viewModel)
        {
            Face.Content = null;
            return;
        }

        // A face is made of four sections; each takes the next run of LEDs (and keys).
        Func<Control> make = keyboard.Device.Type switch
        {
            EDeviceType.D_64 => () => new D64Section(),
            EDeviceType.DC3232 => () => new DC3232Section(),
            _ => () => new DCWFLedsSection(),
        };
        var (leds, keys) = keyboard.Device.Type switch
        {
            EDeviceType.D_64 => (16, 0),
            EDeviceType.DC3232 => (8, 8),
            _ => (11, 2),
        };
        // The sections take the ordinary keys; the typed keys (the keyboard's own keys at address 0
        // and the section buttons at their section's address) stand beneath the sections.
        var ordinaryKeys = viewModel.Keys.Where(item => item.Type == EKeyType.Led).ToList();
        var typedKeys = viewModel.Keys.Where(item => item.Type != EKeyType.Led).ToList();
        var grid = new Grid { RowDefinitions = new RowDefinitions("*,Auto,Auto") };
        for (var section = 0; section < 4; section++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition(GridLength.Star));
            var control = make();
            Fill(control, "Led", viewModel.Leds.Skip(section * leds).Take(leds));
            Fill(control, "Key", ordinaryKeys.Skip(section * keys).Take(keys));
            control.GetType().GetProperty("ClickLedCommand")?.SetValue(control, viewModel.ClickLedCommand);
            control.GetType().GetProperty("ClickKeyCommand")?.SetValue(control, viewModel.ClickKeyCommand);
            Grid.SetColumn(control, section);
            grid.Children.Add(control);
            var sectionKeys = KeysPanel(typedKeys.Where(item => item.Address == section + 1), viewModel, Orientation.Vertical);
            Grid.SetRow(sectionKeys, 1);
            Grid.SetColumn(sectionKeys, section);
            grid.Children.Add(sectionKeys);
        }

        var keyboardKeys = KeysPanel(typedKeys.Where(item => item.Address is < 1 or > 4), viewModel, Orientation.Horizontal);
        Grid.SetRow(keyboardKeys, 2);
        Grid.SetColumnSpan(keyboardKeys, 4);
        grid.Children.Add(keyboardKeys);

        Face.Content = grid;
    }

    /// <summary>
    /// The given keys, each a clickable key of the face.
    /// </summary>
    private static StackPanel KeysPanel(IEnumerable<Key> keys, KeyboardViewModel viewModel, Orientation orientation)
    {
        var panel = new StackPanel { Orientation = orientation };
        foreach (var key in keys)
        {
            panel.Children.Add(new KeyboardElementControl { Key = key, ClickKey = viewModel.ClickKeyCommand });
        }

        return panel;
    }

    /// <summary>
    /// Sets the section's Led1.. (Key1..) properties to the given elements in order.
    /// </summary>
    private static void Fill(Control section, string name, IEnumerable<object> elements)
    {
        var number = 1;
        foreach (var element in elements)
        {
            section.GetType().GetProperty(name + number++)?.SetValue(section, element);
        }
    }
}
