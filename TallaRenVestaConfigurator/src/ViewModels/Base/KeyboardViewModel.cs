/*
 * Backs one keyboard editor view: it exposes observable slots for the reset and test keys, 32
 * keys, 64 LEDs and 4 sections, and commands that act on the shared model in
 * KeyboardService.Keyboard. Click commands copy the clicked LED or key into every
 * KeyboardViewModel listed in MainWindow.KeyboardContext and then notify the matching action
 * dialog. Cut, copy and paste keep one detached LED and one detached key as a one-slot clipboard.
 * Clear, recolour and rotate commands act on the selected section's items.
 * TabStateService.IsMultiTabsEnabled decides whether bulk edits cover both entrance and exit
 * halves or only the selection. Tree-list filter commands show items by category colour or
 * function.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Configurator.Configuration;
using TallaRen.Vesta.Configurator.Extensions;
using TallaRen.Vesta.Configurator.Monitoring;
using TallaRen.Vesta.Configurator.Services;
using TallaRen.Vesta.Configurator.ViewModels.Dialog;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Eremex.AvaloniaUI.Controls.TreeList;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Options;
using TallaRen.Vesta.Vesta.DB;
using TallaRen.Vesta.Vesta.DB.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace TallaRen.Vesta.Configurator.ViewModels.Base
{
    public sealed partial class KeyboardViewModel : ElementNavBarViewModel
    {
        private readonly IRepositoryManager manager;

        /// <summary>
        /// Invoked by OnTouchMemory with no null check, so it must be assigned before that command
        /// runs, or the call throws NullReferenceException.
        /// </summary>
        public Action TouchMemory;

        // Keyboard
        [ObservableProperty] private Keyboard keyboard;
        // Key
        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(CutKeySettingsCommand), nameof(CopyKeySettingsCommand), nameof(PasteKeySettingsCommand), nameof(PasteAllKeySettingsCommand))] private Key selectedKey;
        // Led
        [ObservableProperty, NotifyCanExecuteChangedFor(nameof(CutLedSettingsCommand), nameof(CopyLedSettingsCommand), nameof(PasteLedSettingsCommand), nameof(PasteAllLedSettingsCommand))] private Led selectedLed;
        // Public Led
        [ObservableProperty] private PublicLed selectedPublicLed;
        // Section
        [ObservableProperty] private Section selectedSection;

        // Key 1-32
        [ObservableProperty] private Key keyReset;
        [ObservableProperty] private Key keyTest;
        /// <summary>
        /// ObservableProperty generates a public property for each field, such as Key1 or Led64,
        /// that raises PropertyChanged when it is set.
        /// </summary>
        [ObservableProperty] private Key key1; [ObservableProperty] private Key key2; [ObservableProperty] private Key key3; [ObservableProperty] private Key key4;
        [ObservableProperty] private Key key5; [ObservableProperty] private Key key6; [ObservableProperty] private Key key7; [ObservableProperty] private Key key8;
        [ObservableProperty] private Key key9; [ObservableProperty] private Key key10; [ObservableProperty] private Key key11; [ObservableProperty] private Key key12;
        [ObservableProperty] private Key key13; [ObservableProperty] private Key key14; [ObservableProperty] private Key key15; [ObservableProperty] private Key key16;
        [ObservableProperty] private Key key17; [ObservableProperty] private Key key18; [ObservableProperty] private Key key19; [ObservableProperty] private Key key20;
        [ObservableProperty] private Key key21; [ObservableProperty] private Key key22; [ObservableProperty] private Key key23; [ObservableProperty] private Key key24;
        [ObservableProperty] private Key key25; [ObservableProperty] private Key key26; [ObservableProperty] private Key key27; [ObservableProperty] private Key key28;
        [ObservableProperty] private Key key29; [ObservableProperty] private Key key30; [ObservableProperty] private Key key31; [ObservableProperty] private Key key32;

        // Led 1-64
        [ObservableProperty] private Led led1; [ObservableProperty] private Led led2; [ObservableProperty] private Led led3; [ObservableProperty] private Led led4;
        [ObservableProperty] private Led led5; [ObservableProperty] private Led led6; [ObservableProperty] private Led led7; [ObservableProperty] private Led led8;
        [ObservableProperty] private Led led9; [ObservableProperty] private Led led10; [ObservableProperty] private Led led11; [ObservableProperty] private Led led12;
        [ObservableProperty] private Led led13; [ObservableProperty] private Led led14; [ObservableProperty] private Led led15; [ObservableProperty] private Led led16;
        [ObservableProperty] private Led led17; [ObservableProperty] private Led led18; [ObservableProperty] private Led led19; [ObservableProperty] private Led led20;
        [ObservableProperty] private Led led21; [ObservableProperty] private Led led22; [ObservableProperty] private Led led23; [ObservableProperty] private Led led24;
        [ObservableProperty] private Led led25; [ObservableProperty] private Led led26; [ObservableProperty] private Led led27; [ObservableProperty] private Led led28;
        [ObservableProperty] private Led led29; [ObservableProperty] private Led led30; [ObservableProperty] private Led led31; [ObservableProperty] private Led led32;
        [ObservableProperty] private Led led33; [ObservableProperty] private Led led34; [ObservableProperty] private Led led35; [ObservableProperty] private Led led36;
        [ObservableProperty] private Led led37; [ObservableProperty] private Led led38; [ObservableProperty] private Led led39; [ObservableProperty] private Led led40;
        [ObservableProperty] private Led led41; [ObservableProperty] private Led led42; [ObservableProperty] private Led led43; [ObservableProperty] private Led led44;
        [ObservableProperty] private Led led45; [ObservableProperty] private Led led46; [ObservableProperty] private Led led47; [ObservableProperty] private Led led48;
        [ObservableProperty] private Led led49; [ObservableProperty] private Led led50; [ObservableProperty] private Led led51; [ObservableProperty] private Led led52;
        [ObservableProperty] private Led led53; [ObservableProperty] private Led led54; [ObservableProperty] private Led led55; [ObservableProperty] private Led led56;
        [ObservableProperty] private Led led57; [ObservableProperty] private Led led58; [ObservableProperty] private Led led59; [ObservableProperty] private Led led60;
        [ObservableProperty] private Led led61; [ObservableProperty] private Led led62; [ObservableProperty] private Led led63; [ObservableProperty] private Led led64;

        // Section 1-4
        [ObservableProperty] private Section section1;
        [ObservableProperty] private Section section2;
        [ObservableProperty] private Section section3;
        [ObservableProperty] private Section section4;

        private string ledSetting;
        /// <summary>
        /// One-slot LED clipboard that CutLedSettings and CopyLedSettings fill and PasteLedSettings
        /// reads. It holds a new Led with copied values, so later edits to SelectedLed do not
        /// change it.
        /// </summary>
        private Led cutLed;

        private string keySetting;
        private List<object> keys;
        /// <summary>
        /// One-slot key clipboard that CutKeySettings and CopyKeySettings fill and PasteKeySettings
        /// reads. It is a new Key built from the selected key's values at copy time.
        /// </summary>
        private Key cutKey;

        /// <summary>
        /// Only forwards to the TouchMemory delegate.
        /// </summary>
        [RelayCommand]
        public void OnTouchMemory()
        {
            TouchMemory();
        }

        [RelayCommand]
        public void ClickLed(Led led)
        {
            // A null parameter arrives when the command is bound without a LED, and it leaves both
            // the selection and the dialog unchanged.
            if (led == null) return;

            // Every entry in KeyboardContext must be a KeyboardViewModel, because a failed `as`
            // cast yields null and throws here. Setting SelectedLed on each one re-queries the LED
            // clipboard commands' CanExecute.
            foreach (var keyboardVm in MainWindow.KeyboardContext)
                (keyboardVm as KeyboardViewModel).SelectedLed = led;

            // The dialog is picked by location: an entrance LED opens LedEntry, an exit LED opens
            // LedOut, and any other location opens LedGroup.
            var actionDialog = Dialogs.TryGetActionDialog(led.Location.IsEntrance() ? nameof(ENavElements.LedEntry) :
                                                          led.Location.IsExit()     ? nameof(ENavElements.LedOut)   :
                                                          nameof(ENavElements.LedGroup), out var actionDialogVm);

            if (actionDialog && actionDialogVm is not null)
            {
                // Multi-tab mode uses ILedNotifier. If tabs are off, or the dialog does not
                // implement ILedNotifier, control falls through to the ILedNotifyPropertyChanged
                // check.
                if (TabStateService.IsMultiTabsEnabled && actionDialogVm is ILedNotifier ledNotifier)
                {
                    ledNotifier.OnLedItemRadioButtonsChanged();
                }
                else if (actionDialogVm is ILedNotifyPropertyChanged ledNotifyPropertyChanged)
                {
                    if (actionDialog) ledNotifyPropertyChanged.OnLedItemRadioButtonsChanged();
                }
            }
        }

        [RelayCommand]
        private void ClickKey(Key key)
        {
            if (key == null) return;

            // The selection is mirrored into every keyboard view model, as in ClickLed, so each
            // one re-evaluates the key clipboard commands.
            foreach (var keyboardVm in MainWindow.KeyboardContext)
                (keyboardVm as KeyboardViewModel).SelectedKey = key;

            var actionDialog = Dialogs.TryGetActionDialog(nameof(ENavElements.Key), out var actionDialogVm);
            // Unlike ClickLed, the interface type tests run even when the lookup failed, but a
            // notification is raised only when TryGetActionDialog returned true.
            if (TabStateService.IsMultiTabsEnabled && actionDialogVm is IKeyNotifier keyNotifier)
            {
                if (actionDialog) keyNotifier.OnKeyChanged();
            }
            else if(actionDialogVm is IKeyNotifyPropertyChanged keyNotifyPropertyChanged)
            {
                if (actionDialog) keyNotifyPropertyChanged.OnKeyChanged();
            }
        }

        [RelayCommand]
        private void ClickPublicLed(PublicLed publicLed)
        {
            if (publicLed == null) return;
            // The colour is written into the static ActionLedViewModel.UsedColors and the dialog's
            // Action before the result is tested. It is set whenever the out value implements the
            // interface, even on a failed lookup.
            bool result = Dialogs.TryGetActionDialog(nameof(ENavElements.ActionLed), out var actionDialogVm);

            if (actionDialogVm is IActionLedNotifyPropertyChanged actionLedNotifyPropertyChanged)
                actionLedNotifyPropertyChanged.Action = ActionLedViewModel.UsedColors = publicLed.Color;

            if (!result) return;

            // With tabs enabled, every LED that is not displayed in every section of both halves
            // takes the colour, except in sections marked IsNotInclude or IsFunction.
            if (TabStateService.IsMultiTabsEnabled)
            {
                foreach (var section in KeyboardService.Keyboard.Enterance.Sections)
                {
                    if (section.IsNotInclude || section.IsFunction) continue;
                    foreach (var item in section.Items)
                        if (item is Led led && !led.IsDisplayed) led.Color = publicLed.Color;
                }
                foreach (var section in KeyboardService.Keyboard.Exit.Sections)
                {
                    if (section.IsNotInclude || section.IsFunction) continue;
                    foreach (var item in section.Items)
                        if (item is Led led && !led.IsDisplayed) led.Color = publicLed.Color;
                }
            }
            else
            {
                // Single-tab mode needs a non-null SelectedSection. An empty selection widens the
                // target to the whole half, for example every item of Exit when the section's
                // keyboard is not at Entry, and only LEDs that are not displayed are recoloured.
                var items = SelectedSection.GetSelectedItems();

                if (items.Count == 0)
                {
                    items = (SelectedSection.Keyboard.Location == EKeyboardLocation.Entry)
                        ? KeyboardService.Keyboard.Enterance.Items.ToList()
                        : KeyboardService.Keyboard.Exit.Items.ToList();
                }

                foreach (var item in items)
                {
                    if (item is Led led && !led.IsDisplayed)
                        led.Color = publicLed.Color;
                }
            }
        }

        [RelayCommand]
        private void ClickSection(Section section)
        {
            if (section == null) return;

            // The local selection is always set. In multi-tab mode the same section also becomes
            // the selection of the entry and exit view models it references, so both tabs
            // highlight it.
            SelectedSection = section;
            if (TabStateService.IsMultiTabsEnabled)
            {
                section.EntryKeyboardVM.SelectedSection = section.ExitKeyboardVM.SelectedSection = section;
            }
        }

        [RelayCommand(CanExecute = nameof(LedHasValue))]
        private void CutLedSettings()
        {
            cutLed = null;
            // The snapshot copies Location, Backlight, Blink, Key and Color. It is taken before
            // ClearLedSettingsCommand runs, so the clipboard holds the values from before the
            // clear.
            cutLed = new Led(SelectedLed.Location)
            {
                Backlight = SelectedLed.Backlight,
                Blink = SelectedLed.Blink,
                Key = SelectedLed.Key,
                Color = SelectedLed.Color
            };
            // Runs the generated command directly, so the clear applies to the same SelectedLed
            // that was just copied.
            ClearLedSettingsCommand.Execute(null);
        }

        [RelayCommand(CanExecute = nameof(LedHasValue))]
        void CopyLedSettings()
        {
            cutLed = null;
            // Same snapshot as CutLedSettings without the clear, and it replaces any earlier
            // clipboard content.
            cutLed = new Led(SelectedLed.Location)
            {
                Backlight = SelectedLed.Backlight,
                Blink = SelectedLed.Blink,
                Key = SelectedLed.Key,
                Color = SelectedLed.Color
            };
        }

        [RelayCommand(CanExecute = nameof(CutLedItemHasValue))]
        void PasteLedSettings()
        {
            // An empty clipboard makes the paste do nothing. Location is not copied, so the target
            // LED keeps its own position and takes only the four settings.
            if (cutLed != null)
            {
                SelectedLed.Blink = cutLed.Blink;
                SelectedLed.Backlight = cutLed.Backlight;
                SelectedLed.Key = cutLed.Key;
                SelectedLed.Color = cutLed.Color;
            }
        }

        [RelayCommand(CanExecute = nameof(LedHasValue))]
        void PasteAllLedSettings()
        {
            // Every LED in the same half with the same Row value receives the selected LED's
            // settings, the selected LED included. For example, selecting an entrance LED in row 3
            // rewrites Blink, Backlight, Key and Color on all entrance LEDs in row 3.
            int row = SelectedLed.Row;

            List<Led> list;

            if (SelectedLed.Location.IsEntrance())
                list = KeyboardService.Keyboard.Enterance.Items.OfType<Led>().Where((l) => l.Row == row).ToList();
            else
                list = KeyboardService.Keyboard.Exit.Items.OfType<Led>().Where((l) => l.Row == row).ToList();

            // Each assignment block is wrapped on its own, so an exception from one LED's setters
            // is discarded and the loop goes on to the next LED.
            foreach (var led in list)
                try
                {
                    led.Blink = SelectedLed.Blink;
                    led.Backlight = SelectedLed.Backlight;
                    led.Key = SelectedLed.Key;
                    led.Color = SelectedLed.Color;
                }
                catch { }
        }

        [RelayCommand(CanExecute = nameof(KeyHasValue))]
        public void CutKeySettings()
        {
            // The key snapshot copies Location, FunctionButton, Type and Value before
            // ClearKeySettingsCommand clears the selected key. After the clear, keySetting is
            // reset to null.
            cutKey = new Key(SelectedKey.Location)
            {
                FunctionButton = SelectedKey.FunctionButton,
                Type = SelectedKey.Type,
                Value = SelectedKey.Value
            };
            ClearKeySettingsCommand.Execute(null);
            keySetting = null;
        }

        [RelayCommand(CanExecute = nameof(KeyHasValue))]
        private void CopyKeySettings()
        {
            cutKey = null;
            // Replaces the key clipboard with a fresh copy and leaves the selected key unchanged.
            cutKey = new Key(SelectedKey.Location)
            {
                FunctionButton = SelectedKey.FunctionButton,
                Type = SelectedKey.Type,
                Value = SelectedKey.Value
            };
        }

        [RelayCommand(CanExecute = nameof(CutKeyItemHasValue))]
        private void PasteKeySettings()
        {
            // Location is not pasted, so the target keeps its place. With an empty clipboard
            // nothing changes.
            if (cutKey != null)
            {
                SelectedKey.FunctionButton = cutKey.FunctionButton;
                SelectedKey.Type = cutKey.Type;
                SelectedKey.Value = cutKey.Value;
            }
        }

        [RelayCommand(CanExecute = nameof(KeyHasValue))]
        public void PasteAllKeySettings()
        {
            // Applies FunctionButton, Type and Value to every key in the same row of the selected
            // key's half. There is no try/catch here, so a setter that throws stops the loop, and
            // keys earlier in the list stay updated.
            int row = SelectedKey.Row;

            List<Key> list;

            if (SelectedKey.Location.IsEntrance())
                list = KeyboardService.Keyboard.Enterance.Items.OfType<Key>().Where((l) => l.Row == row).ToList();
            else
                list = KeyboardService.Keyboard.Exit.Items.OfType<Key>().Where((l) => l.Row == row).ToList();

            foreach (var key in list)
            {
                key.FunctionButton = SelectedKey.FunctionButton;
                key.Type = SelectedKey.Type;
                key.Value = SelectedKey.Value;
            }
        }

        /// <summary>
        /// Each of the four move commands runs one transform on every item of SelectedSection in
        /// the order GetSortedItems returns them. LeftMove calls MirrorRotation, and all four need
        /// a non-null SelectedSection.
        /// </summary>
        [RelayCommand]
        private void LeftMove()
        {
            foreach (var item in SelectedSection.GetSortedItems())
                item.MirrorRotation();
        }

        [RelayCommand]
        void RightMove()
        {
            // Applies RotateClockwise to each sorted item of the selected section.
            foreach (var item in SelectedSection.GetSortedItems())
                item.RotateClockwise();
        }

        [RelayCommand]
        void UpMove()
        {
            // Applies LevelGradation to each sorted item of the selected section.
            foreach (var item in SelectedSection.GetSortedItems())
                item.LevelGradation();
        }

        [RelayCommand]
        void DownMove()
        {
            // Applies VerticalGradation to each sorted item of the selected section.
            foreach (var item in SelectedSection.GetSortedItems())
                item.VerticalGradation();
        }

        [RelayCommand]
        private void Clear()
        {
            // Resets items that are not displayed to the keyboard config's ColorType, cast to
            // short, and to its Backlight. The section's keyboard location picks the scope, and a
            // location other than Entry, Exit or Common changes nothing.
            if (SelectedSection.Keyboard.Location == EKeyboardLocation.Entry)
            {
                // With tabs enabled, the whole entrance half is reset whatever is selected.
                if (TabStateService.IsMultiTabsEnabled)
                {
                    for (int i = 0; i < KeyboardService.Keyboard.Enterance.Items.Count; i++)
                        if (!KeyboardService.Keyboard.Enterance.Items[i].IsDisplayed)
                        {
                            KeyboardService.Keyboard.Enterance.Items[i].Color = (short)SelectedSection.Keyboard.Config.ColorType;
                            KeyboardService.Keyboard.Enterance.Items[i].Backlight = SelectedSection.Keyboard.Config.Backlight;
                        }
                }
                else
                {
                    // Without tabs, only selected items are reset. An empty selection falls back
                    // to every entrance item.
                    var items = SelectedSection.GetSelectedItems();
                    if (items.Count == 0) items = KeyboardService.Keyboard.Enterance.Items.ToList();

                    foreach (var item in items)
                        if (!item.IsDisplayed)
                        {
                            item.Color = (short)SelectedSection.Keyboard.Config.ColorType;
                            item.Backlight = SelectedSection.Keyboard.Config.Backlight;
                        }
                }
            }
            else if (SelectedSection.Keyboard.Location == EKeyboardLocation.Exit)
            {
                // Mirrors the Entry branch for the exit half: all items when tabs are enabled,
                // otherwise the selection or, if it is empty, every exit item.
                if (TabStateService.IsMultiTabsEnabled)
                {
                    for (int i = 0; i < KeyboardService.Keyboard.Exit.Items.Count; i++)
                        if (!KeyboardService.Keyboard.Exit.Items[i].IsDisplayed)
                        {
                            KeyboardService.Keyboard.Exit.Items[i].Color = (short)SelectedSection.Keyboard.Config.ColorType;
                            KeyboardService.Keyboard.Exit.Items[i].Backlight = SelectedSection.Keyboard.Config.Backlight;
                        }
                }
                else
                {
                    var items = SelectedSection.GetSelectedItems();
                    if (items.Count == 0) items = KeyboardService.Keyboard.Exit.Items.ToList();

                    foreach (var item in items)
                        if (!item.IsDisplayed)
                        {
                            item.Color = (short)SelectedSection.Keyboard.Config.ColorType;
                            item.Backlight = SelectedSection.Keyboard.Config.Backlight;
                        }
                }
            }
            else if (SelectedSection.Keyboard.Location == EKeyboardLocation.Common)
            {
                // Common resets both halves in full, ignoring both the tab mode and the selection.
                for (int i = 0; i < KeyboardService.Keyboard.Enterance.Items.Count; i++)
                    if (!KeyboardService.Keyboard.Enterance.Items[i].IsDisplayed)
                    {
                        KeyboardService.Keyboard.Enterance.Items[i].Color = (short)SelectedSection.Keyboard.Config.ColorType;
                        KeyboardService.Keyboard.Enterance.Items[i].Backlight = SelectedSection.Keyboard.Config.Backlight;
                    }

                for (int i = 0; i < KeyboardService.Keyboard.Exit.Items.Count; i++)
                    if (!KeyboardService.Keyboard.Exit.Items[i].IsDisplayed)
                    {
                        KeyboardService.Keyboard.Exit.Items[i].Color = (short)SelectedSection.Keyboard.Config.ColorType;
                        KeyboardService.Keyboard.Exit.Items[i].Backlight = SelectedSection.Keyboard.Config.Backlight;
                    }
            }
        }

        [RelayCommand]
        void SetOrientation(EOrientation orientation)
        {
            SelectedSection.Orientation = orientation;
        }

        [RelayCommand]
        void LettersScale()
        {
            // Shrinks LetterSize by 0.1 with a floor of 0.4 and rounds to one decimal to drop
            // float drift. For example, 1.0 becomes 0.9, and 0.45 becomes 0.35, which is below the
            // floor, so the result is 0.4.
            SelectedSection.LetterSize = (float)Math.Round((SelectedSection.LetterSize - 0.1) >= 0.4 ? (SelectedSection.LetterSize - 0.1) : 0.4, 1);
        }

        [RelayCommand]
        void IncreaseFontSize()
        {
            // Grows LetterFontSize by 0.1 with a cap of 1.6, rounded to one decimal. For example,
            // 1.5 becomes 1.6, while 1.55 becomes 1.65, which exceeds the cap, so the result is
            // 1.6.
            SelectedSection.LetterFontSize = (float)Math.Round((SelectedSection.LetterFontSize + 0.1) <= 1.6 ? (SelectedSection.LetterFontSize + 0.1) : 1.6, 1);
        }

        [RelayCommand]
        void DecreaseFontSize()
        {
            // Shrinks LetterFontSize by 0.1 with a floor of 0.4, rounded to one decimal. For
            // example, 0.5 becomes 0.4.
            SelectedSection.LetterFontSize = (float)Math.Round((SelectedSection.LetterFontSize - 0.1) >= 0.4 ? (SelectedSection.LetterFontSize - 0.1) : 0.4, 1);
        }

        [RelayCommand]
        private void PublicLedNodeFilter(TreeListCustomNodeFilterEventArgs args)
        {
            // A null args throws here, while the entry and exit LED filters return silently on
            // null.
            if (args is null) throw new ArgumentNullException(nameof(args));
            // Any node whose item is not a PublicLed gets Visible and Accept set to false, and the
            // method returns at once.
            if (args.Node.Item is not PublicLed publicLed) { args.Visible = args.Accept = false; return; }

            // A PublicLed under a PublicLedCategory is accepted only if the category's Colors
            // contains its Color. Otherwise it is hidden. A PublicLed with no category parent
            // leaves args unchanged.
            if (args.Node.Parent is not null && args.Node.Parent.Item is PublicLedCategory publicLedCategory)
            {
                if (!publicLedCategory.Colors.Contains(publicLed.Color))
                    args.Visible = args.Accept = false;
                else args.Accept = true;
            }
            else if (args.Node.Item is PublicLedCategory) args.Accept = true;
        }

        [RelayCommand]
        private void EntryLedNodeFilter(TreeListCustomNodeFilterEventArgs args)
        {
            if (args is null) return;
            if (args.Node.Item is not Led led) { args.Visible = args.Accept = false; return; }

            // Led.Color is a short, so it is cast to EColor to match the category's list. For
            // example, a LED whose color is not in the parent category's Colors is hidden and
            // rejected.
            if (args.Node.Parent is not null && args.Node.Parent.Item is KeyboardLedCategory ledCategory)
            {
                if (!ledCategory.Colors.Contains((EColor)led.Color))
                    args.Visible = args.Accept = false;
                else args.Accept = true;
            }
            else if (args.Node.Item is KeyboardLedCategory) args.Accept = true;
        }

        [RelayCommand]
        private void ExitLedNodeFilter(TreeListCustomNodeFilterEventArgs args)
        {
            if (args is null) return;
            // Same rule as EntryLedNodeFilter: non-LED nodes are hidden, and a LED under a
            // KeyboardLedCategory shows only if its colour is listed.
            if (args.Node.Item is not Led led) { args.Visible = args.Accept = false; return; }

            if (args.Node.Parent is not null && args.Node.Parent.Item is KeyboardLedCategory ledCategory)
            {
                if (!ledCategory.Colors.Contains((EColor)led.Color))
                    args.Visible = args.Accept = false;
                else args.Accept = true;
            }
            else if (args.Node.Item is KeyboardLedCategory) args.Accept = true;
        }

        [RelayCommand]
        private void GroupLedNodeFilter(TreeListCustomNodeFilterEventArgs args)
        {
            // Same colour rule as the entry and exit LED filters, but a null args throws instead
            // of returning.
            if (args is null) throw new ArgumentNullException(nameof(args));
            if (args.Node.Item is not Led led) { args.Visible = args.Accept = false; return; }

            if (args.Node.Parent is not null && args.Node.Parent.Item is KeyboardLedCategory ledCategory)
            {
                if (!ledCategory.Colors.Contains((EColor)led.Color))
                    args.Visible = args.Accept = false;
                else args.Accept = true;
            }
            else if (args.Node.Item is KeyboardLedCategory) args.Accept = true;
        }

        [RelayCommand]
        private void GroupKeyNodeFilter(TreeListCustomNodeFilterEventArgs args)
        {
            if (args is null) throw new ArgumentNullException(nameof(args));
            // Keys are matched by FunctionButton against the parent KeyboardKeyCategory's
            // Functions. A key whose function is not listed is hidden, and any node whose item is
            // not a Key is hidden and rejected.
            if (args.Node.Item is not Key key) { args.Visible = args.Accept = false; return; }

            if (args.Node.Parent is not null && args.Node.Parent.Item is KeyboardKeyCategory keyCategory)
            {
                if (!keyCategory.Functions.Contains(key.FunctionButton))
                    args.Visible = args.Accept = false;
                else args.Accept = true;
            }
            else if (args.Node.Item is KeyboardKeyCategory) args.Accept = true;
        }
    }
}
