/*
 * Keeps IsLight flags in step with which logical elements are lit. When a LogicalElement is added
 * to a watched collection, its parent (when it has a Ray) or its grandparent (when the parent's
 * GroupDevice is not None) is marked lit. Marking lit also covers the element's tactics, LED
 * zones, key zones, group sections and access-key zones, and attaches OnCollectionChanged to those
 * child collections so later additions and removals go through ILightChangeElement. Removal does
 * the reverse and detaches the same static handler.
 */
using System.Collections.Specialized;
using System.Linq;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

internal static class LightElementHelper
{
    /// <summary>
    /// Attached by SubscribeZone to a lit element's child collections: each added item that
    /// implements ILightChangeElement adds its light entity, and each removed one removes it.
    /// Replace, Move and Reset are ignored, so items changed that way keep their current light
    /// state.
    /// </summary>
    internal static void OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Replace:
            case NotifyCollectionChangedAction.Move:
            case NotifyCollectionChangedAction.Reset:
                break;
            case NotifyCollectionChangedAction.Add:
                if (e.NewItems is not null)
                {
                    foreach (var newItem in e.NewItems)
                    {
                        (newItem as ILightChangeElement)?.AddLightEntity();
                    }
                }

                break;
            case NotifyCollectionChangedAction.Remove:
                if (e.OldItems is not null)
                {
                    foreach (var oldItem in e.OldItems)
                    {
                        (oldItem as ILightChangeElement)?.RemoveLightEntity();
                    }
                }

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// For Add, the parent is lit when it has a Ray and the grandparent when the parent's
    /// GroupDevice is not None; both can apply to one item. Remove clears the same targets.
    /// </summary>
    internal static void LogicalElementsOnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        switch (e.Action)
        {
            case NotifyCollectionChangedAction.Replace:
            case NotifyCollectionChangedAction.Move:
            case NotifyCollectionChangedAction.Reset:
                break;
            case NotifyCollectionChangedAction.Add:
                if (e.NewItems is not null)
                {
                    foreach (var newItem in e.NewItems)
                    {
                        // The first item that is not a LogicalElement ends the whole handler, so
                        // later items in the same event are not processed.
                        if (newItem is not LogicalElement logicalElement)
                        {
                            return;
                        }

                        if (logicalElement.Parent.Ray is not null)
                        {
                            SubscribeZone(logicalElement.Parent);
                        }

                        if (logicalElement.Parent.GroupDevice != EGroupDevice.None)
                        {
                            SubscribeZone(logicalElement.Parent.Parent);
                        }
                    }
                }

                break;
            case NotifyCollectionChangedAction.Remove:
                if (e.OldItems is not null)
                {
                    foreach (var oldItem in e.OldItems)
                    {
                        if (oldItem is not LogicalElement logicalElement)
                        {
                            return;
                        }

                        // Unlike the Add branch, Parent is read null-conditionally here, so an
                        // element with no parent unsubscribes nothing.
                        if (logicalElement.Parent?.Ray is not null)
                        {
                            UnsubscribeZone(logicalElement.Parent);
                        }

                        if (logicalElement.Parent?.GroupDevice is not null and not EGroupDevice.None)
                        {
                            UnsubscribeZone(logicalElement.Parent?.Parent);
                        }
                    }
                }

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Lights the element and everything hanging off it, including each zone's keyboard, then
    /// attaches OnCollectionChanged. Each call adds the handler again, so two calls for the same
    /// element make every later change run it twice.
    /// </summary>
    public static void SubscribeZone(LogicalElement element)
    {
        element.IsLight = true;
        element.TacticElements.ForEach(item => item.Tactic.IsLight = true);
        element.LedsZones.ForEach(item =>
        {
            item.Keyboard.IsLight = true;
            item.IsLight = true;
        });
        element.KeysZones.ForEach(item =>
        {
            item.Keyboard.IsLight = true;
            item.IsLight = true;
        });
        // Group is optional: its Sections are lit and watched only when it exists.
        element.Group?.Sections.ForEach(it =>
        {
            it.Keyboard.IsLight = true;
            it.IsLight = true;
        });
        element.AccessKeysZones.ForEach(item =>
        {
            item.IsLight = true;
        });
        element.TacticElements.CollectionChanged += OnCollectionChanged;
        element.LedsZones.CollectionChanged += OnCollectionChanged;
        element.KeysZones.CollectionChanged += OnCollectionChanged;
        element.AccessKeysZones.CollectionChanged += OnCollectionChanged;
        if (element.Group != null)
        {
            element.Group.Sections.CollectionChanged += OnCollectionChanged;
        }
    }

    /// <summary>
    /// Reverses SubscribeZone. Keyboards are not cleared directly: each item's IsLight is set false
    /// first, so it no longer counts, and then CheckLightKeyboard clears the keyboard only if
    /// nothing on it is still lit.
    /// </summary>
    private static void UnsubscribeZone(LogicalElement element)
    {
        element.IsLight = false;
        element.TacticElements.ForEach(item => item.Tactic.IsLight = false);
        element.LedsZones.ForEach(item =>
        {
            item.IsLight = false;
            CheckLightKeyboard(item.Keyboard);
        });
        element.KeysZones.ForEach(item =>
        {
            item.IsLight = false;
            CheckLightKeyboard(item.Keyboard);
        });
        element.Group?.Sections.ForEach(item =>
        {
            item.IsLight = false;
            CheckLightKeyboard(item.Keyboard);
        });
        element.AccessKeysZones.ForEach(item =>
        {
            item.IsLight = false;
        });

        element.TacticElements.CollectionChanged -= OnCollectionChanged;
        element.LedsZones.CollectionChanged -= OnCollectionChanged;
        element.KeysZones.CollectionChanged -= OnCollectionChanged;
        element.AccessKeysZones.CollectionChanged -= OnCollectionChanged;
        if (element.Group != null)
        {
            element.Group.Sections.CollectionChanged -= OnCollectionChanged;
        }
    }

    /// <summary>
    /// Sets the keyboard's flag to false only when none of its Leds, Keys, PublicLeds or Sections
    /// is lit. Otherwise the flag is left as it is, and this method never sets it to true.
    /// </summary>
    public static void CheckLightKeyboard(Keyboard keyboard)
    {
        if (keyboard.Leds.All(item => !item.IsLight) &&
            keyboard.Keys.All(item => !item.IsLight) &&
            keyboard.Keys.All(item => !item.IsLight) &&
            keyboard.PublicLeds.All(item => !item.IsLight) &&
            keyboard.Sections.All(item => !item.IsLight))
        {
            keyboard.IsLight = false;
        }
    }
}
