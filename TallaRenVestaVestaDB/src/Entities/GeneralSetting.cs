/*
 * GeneralSetting holds building-wide settings: a construction name and description, a
 * configuration password, a floor range with basement, zero-floor and extra-floor options, and
 * nine arrays that choose which text lines each kind of device shows. It also owns the Devices
 * collection. Every property write goes through the overridden Set, which records undo history and
 * raises a change notification. For the nine array settings, Set also rebuilds the loading text of
 * every device. Seven numbered slot properties per array expose single elements; after a change,
 * CheckTextSetting keeps each bound choice unique in its array and makes sure at least one slot
 * stays bound. The MinFloor/MaxFloor check feeds IDataErrorInfo through the errors dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Runtime.CompilerServices;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.Entities.Base;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using CommunityToolkit.Mvvm.ComponentModel;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities
{
    /// <summary>
    /// Implements IDataErrorInfo so bound floor fields can show the range message stored in errors;
    /// only MinFloor and MaxFloor ever get entries here.
    /// </summary>
    public sealed class GeneralSetting : Entity, IDataErrorInfo
    {
        /// <summary>
        /// Backing arrays for the nine text settings. The numbered slot properties read them at
        /// indexes 0 to 6, so each array must be non-null and hold at least seven elements before
        /// any slot is used, or the getters and setters throw.
        /// </summary>
        private ETextForLoading[]? textSettingDetector;
        private ETextForLoading[]? textSettingEntry;
        private ETextForLoading[]? textSettingExit;
        private ETextForLoading[]? textSettingPanel;
        private ETextForLoading[]? textSettingPowerSupply;
        private ETextForLoading[]? textSettingIC;
        private ETextForLoading[]? textSettingPoo;
        private ETextForLoading[]? textSettingSiren;
        private ETextForLoading[]? textSettingStartModule;
        /// <summary>
        /// Names of the nine array properties. Set checks incoming property names against this list
        /// to decide whether device loading texts must be rebuilt. Slot setters pass the array's
        /// name rather than their own, so slot edits also match.
        /// </summary>
        private static readonly List<string> Settings =
        [
            nameof(TextSettingDetector),
            nameof(TextSettingEntry),
            nameof(TextSettingExit),
            nameof(TextSettingPanel),
            nameof(TextSettingPowerSupply),
            nameof(TextSettingIC),
            nameof(TextSettingPoo),
            nameof(TextSettingSiren),
            nameof(TextSettingStartModule)
        ];
        private string constructionName;
        private string constructionDescription;
        /// <summary>
        /// Unlike the name and description, this property has no UndoRedo attribute. It still
        /// passes through Set, which calls SaveHistory on every change.
        /// </summary>
        private string passwordConfig;
        private int maxFloor;
        private int minFloor;
        private string additionalFloor1;
        private string additionalFloor2;
        private bool isBasement;
        private bool isZeroFloor;
        /// <summary>
        /// Get-only and created with the object, so it is never null here. Its CollectionChanged
        /// handler revalidates devices as they are added.
        /// </summary>
        public SilentObservableCollection<Device> Devices { get; } = [];
        /// <summary>
        /// Per-property validation messages read by the indexer, keyed by property name. An empty
        /// string means no error, and a missing key reads the same way.
        /// </summary>
        private readonly Dictionary<string, string> errors = new();

        /// <summary>
        /// Subscribes once per instance; the handler is static and needs no reference to this
        /// setting.
        /// </summary>
        public GeneralSetting() {
            Devices.CollectionChanged += DevicesOnCollectionChanged;
        }

        /// <summary>
        /// Runs on every change to Devices but only acts on added items. Each added Device has its
        /// Errors cleared and then Validate called, so stale messages from an earlier context are
        /// dropped before fresh ones are computed.
        /// </summary>
        private static void DevicesOnCollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e) {
            // Removals and resets carry no NewItems, so they end here without touching any device.
            if (e.NewItems == null) return;
            foreach (var newItem in e.NewItems)
                if (newItem is Device d) {
                    d.Errors.Clear();
                    d.Validate();
                }
        }

        /// <summary>
        /// The array properties are marked for JSON serialization, while the numbered slot views
        /// further down are NotMapped and only read and write into these same arrays.
        /// </summary>
        [JsonProperty]
        public ETextForLoading[]? TextSettingExit {
            get => textSettingExit;
            set => Set(ref textSettingExit, value);
        }
        
        [JsonProperty]
        public ETextForLoading[]? TextSettingEntry {
            get => textSettingEntry;
            set => Set(ref textSettingEntry, value);
        }
        
        [JsonProperty]
        public ETextForLoading[]? TextSettingDetector {
            get => textSettingDetector;
            set => Set(ref textSettingDetector, value);
        }
 
        [JsonProperty]
        public ETextForLoading[]? TextSettingPanel {
            get => textSettingPanel;
            set => Set(ref textSettingPanel, value);
        }
        
        [JsonProperty]
        public ETextForLoading[]? TextSettingPowerSupply {
            get => textSettingPowerSupply;
            set => Set(ref textSettingPowerSupply, value);
        }

        [JsonProperty]
        public ETextForLoading[]? TextSettingIC {
            get => textSettingIC;
            set => Set(ref textSettingIC, value);
        }
        
        [JsonProperty]
        public ETextForLoading[]? TextSettingPoo {
            get => textSettingPoo;
            set => Set(ref textSettingPoo, value);
        }

        [JsonProperty]
        public ETextForLoading[]? TextSettingSiren {
            get => textSettingSiren;
            set => Set(ref textSettingSiren, value);
        }

        [JsonProperty]
        public ETextForLoading[]? TextSettingStartModule {
            get => textSettingStartModule;
            set => Set(ref textSettingStartModule, value);
        }

        /// <summary>
        /// Rebuilds each device's TextForLoading from its own BuildTextForLoading. It iterates a
        /// ToList snapshot, so the loop does not run over the live observable collection.
        /// </summary>
        private void RefreshTextForLoadingDevices() {
            Devices.ToList().ForEach(device => device.TextForLoading = device.BuildTextForLoading());
        }

        /// <summary>
        /// Shared setter for all properties. It returns false and does nothing when the value is
        /// equal. On a change it stores the old value in undo history, assigns, notifies, and may
        /// refresh devices. Callers such as MinFloor and the slot setters run their follow-up logic
        /// only when this returns true.
        /// </summary>
        protected override bool Set<T>(ref T field, T value, [CallerMemberName] string? propertyName = null) {
            // Uses object.Equals, so for the array properties a new array with the same contents
            // still counts as a change, because arrays compare by reference.
            if (Equals(field, value)) return false;

            // History is taken before assignment so it receives the previous value. For slot
            // edits, propertyName is the array's name and field is the single element, so the
            // entry pairs the array name with one element's old value.
            UndoRedoManager.SaveHistory(this, propertyName, field);
            field = value;
            // For slot edits this notification carries the array property's name, such as
            // TextSettingEntry, not the numbered slot's name.
            OnPropertyChanged(propertyName);

            // Refresh happens only when there is at least one device and the property is one of
            // the nine text settings. Example: setting ConstructionName skips it, while setting
            // TextSettingPanel3 passes nameof(TextSettingPanel), which matches, and rebuilds every
            // device.
            if(propertyName != null && Devices?.Any() == true && Settings.Contains(propertyName))
                RefreshTextForLoadingDevices();
            return true;
        }

        /// <summary>
        /// Keeps a slot array consistent after one element changes. The rules are that a bound
        /// value (anything except NoBound) may appear only once, and the array may not be entirely
        /// NoBound. It writes directly into the array without Set, so its corrections create no
        /// history entry and trigger no device refresh of their own. The device refresh already ran
        /// inside the caller's Set, before this method.
        /// </summary>
        private void CheckTextSetting(IList<ETextForLoading> array, int num, ETextForLoading value, string propertyName) {
            // NoBound may repeat freely. A null array gives a null count, which compares as not
            // greater than 1, so the block is skipped.
            if (value != ETextForLoading.NoBound
                && array?.ToList().Count(it => it == value) > 1) {
                // Iterates a snapshot with the indexed ForEach and clears every other slot holding
                // the same value. Example: Entry [TextLine1, TextLine2, NoBound, …] with slot 2
                // set to TextLine1 becomes [TextLine1, TextLine1, …]. The count is 2, so index 0
                // is reset to NoBound and TextSettingEntry1 is notified, giving [NoBound,
                // TextLine1, …].
                array.ToList().ForEach((item, n) => {
                    // The slot that was just written (num) keeps its value; only the older
                    // duplicates are cleared.
                    if (item != value || n == num) return;
                    array[n] = ETextForLoading.NoBound;
                    OnPropertyChanged($"{propertyName}{n + 1}");
                });
            }

            // Returns when the array is null (null != false is true) or still has at least one
            // bound slot. Execution continues only when every element is NoBound.
            if (array?.Any(item => item != ETextForLoading.NoBound) != false) return;
            
            // Fallback when everything is unbound. Example: an array whose only bound slot was
            // slot 1 has slot 1 set to NoBound, so slot 1 is forced back to TextLine1 and
            // TextSettingXxx1 is notified so bindings reread it.
            array[0] = ETextForLoading.TextLine1;
            OnPropertyChanged(propertyName + "1");
        }

        /// <summary>
        /// The name and description take part in undo and carry MaxLength(int.MaxValue), which
        /// effectively sets no practical length limit.
        /// </summary>
        [UndoRedo]
        [MaxLength(int.MaxValue)]
        public string ConstructionName {
            get => constructionName;
            set => Set(ref constructionName, value);
        }

        [UndoRedo]
        [MaxLength(int.MaxValue)]
        public string ConstructionDescription {
            get => constructionDescription;
            set => Set(ref constructionDescription, value);
        }

        [MaxLength(int.MaxValue)]
        public string PasswordConfig {
            get => passwordConfig;
            set => Set(ref passwordConfig, value);
        }

        /// <summary>
        /// Changing either bound recomputes one shared message and stores it under both keys. This
        /// way the two fields always show the same validity.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        public int MinFloor {
            get => minFloor;
            set {
                // Validation runs only when Set reports a real change; writing the same value
                // leaves errors untouched.
                if (Set(ref minFloor, value)) {
                    errors["MinFloor"] = ValidateFloor();
                    // Copies the result to MaxFloor because the rule involves both values, and an
                    // earlier MaxFloor error may need clearing. Example: Min 5 and Max 3 give a
                    // message on both. Then setting Min to 1 clears both.
                    errors["MaxFloor"] = errors["MinFloor"];
                    // Re-raises MaxFloor so a binding that queries IDataErrorInfo rereads its
                    // error, even though MaxFloor's value did not change.
                    OnPropertyChanged(nameof(MaxFloor));
                }
            }
        }
        
        /// <summary>
        /// Mirror of MinFloor: it recomputes the range check and shares the result with MinFloor's
        /// key.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        public int MaxFloor {
            get => maxFloor;
            set {
                if (Set(ref maxFloor, value)) {
                    errors["MaxFloor"] = ValidateFloor();
                    errors["MinFloor"] = errors["MaxFloor"];
                    // Notifies MinFloor so its displayed error follows the new shared message.
                    OnPropertyChanged(nameof(MinFloor));
                }
            }
        }

        /// <summary>
        /// Plain flags saved to JSON and passed through Set. They take no part in ValidateFloor, so
        /// they do not affect the range check.
        /// </summary>
        [UndoRedo]
        [JsonProperty]
        public bool IsZeroFloor {
            get => isZeroFloor;
            set => Set(ref isZeroFloor, value);
        }

        [UndoRedo]
        [JsonProperty]
        public bool IsBasement {
            get => isBasement;
            set => Set(ref isBasement, value);
        }

        /// <summary>
        /// Optional free-text floor labels; null is allowed and stored as is by Set.
        /// </summary>
        [UndoRedo]
        [MaxLength(int.MaxValue)]
        public string? AdditionalFloor1 {
            get => additionalFloor1;
            set => Set(ref additionalFloor1, value);
        }
        
        [UndoRedo]
        [MaxLength(int.MaxValue)]
        public string? AdditionalFloor2 {
            get => additionalFloor2;
            set => Set(ref additionalFloor2, value);
        }

        /// <summary>
        /// Slot 1 of the entry array, at index 0. Like every numbered slot, its getter uses the
        /// null-forgiving operator, so it throws if the backing array is null or too short.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingEntry1 {
            // Reads through the public array property rather than the field; both refer to the
            // same array.
            get => TextSettingEntry![0];
            set {
                // Passes a ref to the array element so Set can compare and assign it in place. It
                // passes the array's name so history, notification and device refresh all key on
                // TextSettingEntry. CheckTextSetting runs only if the value actually changed.
                if (Set(ref textSettingEntry![0], value, nameof(TextSettingEntry)))
                    CheckTextSetting(TextSettingEntry, 0, value, nameof(TextSettingEntry));
            }
        }

        /// <summary>
        /// Same pattern at index 1. The number in each slot's name is its index plus one, which
        /// matches the names CheckTextSetting builds as propertyName + (n + 1).
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingEntry2 {
            get => TextSettingEntry![1];
            set {
                if (Set(ref textSettingEntry![1], value, nameof(TextSettingEntry)))
                    CheckTextSetting(TextSettingEntry, 1, value, nameof(TextSettingEntry));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingEntry3 {
            get => TextSettingEntry![2];
            set {
                if (Set(ref textSettingEntry![2], value, nameof(TextSettingEntry)))
                    CheckTextSetting(TextSettingEntry, 2, value, nameof(TextSettingEntry));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingEntry4 {
            get => TextSettingEntry![3];
            set {
                if (Set(ref textSettingEntry![3], value, nameof(TextSettingEntry)))
                    CheckTextSetting(TextSettingEntry, 3, value, nameof(TextSettingEntry));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingEntry5 {
            get => TextSettingEntry![4];
            set {
                if (Set(ref textSettingEntry![4], value, nameof(TextSettingEntry)))
                    CheckTextSetting(TextSettingEntry, 4, value, nameof(TextSettingEntry));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingEntry6 {
            get => TextSettingEntry![5];
            set {
                if (Set(ref textSettingEntry![5], value, nameof(TextSettingEntry)))
                    CheckTextSetting(TextSettingEntry, 5, value, nameof(TextSettingEntry));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingEntry7 {
            get => TextSettingEntry![6];
            set {
                if (Set(ref textSettingEntry![6], value, nameof(TextSettingEntry)))
                    CheckTextSetting(TextSettingEntry, 6, value, nameof(TextSettingEntry));
            }
        }

        /// <summary>
        /// Exit slots follow the entry pattern over textSettingExit. A duplicate chosen here clears
        /// the other exit slots only; the exit and entry arrays are checked independently.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingExit1 {
            get => TextSettingExit![0];
            set {
                if (Set(ref textSettingExit![0], value, nameof(TextSettingExit)))
                    CheckTextSetting(TextSettingExit, 0, value, nameof(TextSettingExit));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingExit2 {
            get => TextSettingExit![1];
            set {
                if (Set(ref textSettingExit![1], value, nameof(TextSettingExit)))
                    CheckTextSetting(TextSettingExit, 1, value, nameof(TextSettingExit));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingExit3 {
            get => TextSettingExit![2];
            set {
                if (Set(ref textSettingExit![2], value, nameof(TextSettingExit)))
                    CheckTextSetting(TextSettingExit, 2, value, nameof(TextSettingExit));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingExit4 {
            get => TextSettingExit![3];
            set {
                if (Set(ref textSettingExit![3], value, nameof(TextSettingExit)))
                    CheckTextSetting(TextSettingExit, 3, value, nameof(TextSettingExit));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingExit5 {
            get => TextSettingExit![4];
            set {
                if (Set(ref textSettingExit![4], value, nameof(TextSettingExit)))
                    CheckTextSetting(TextSettingExit, 4, value, nameof(TextSettingExit));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingExit6 {
            get => TextSettingExit![5];
            set {
                if (Set(ref textSettingExit![5], value, nameof(TextSettingExit)))
                    CheckTextSetting(TextSettingExit, 5, value, nameof(TextSettingExit));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingExit7 {
            get => TextSettingExit![6];
            set {
                if (Set(ref textSettingExit![6], value, nameof(TextSettingExit)))
                    CheckTextSetting(TextSettingExit, 6, value, nameof(TextSettingExit));
            }
        }

        /// <summary>
        /// Detector slots at indexes 0 to 6. Setting a slot to NoBound when it was the last bound
        /// one results in slot 1 being set to TextLine1 by CheckTextSetting.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingDetector1 {
            get => TextSettingDetector![0];
            set {
                if (Set(ref textSettingDetector![0], value, nameof(TextSettingDetector)))
                    CheckTextSetting(TextSettingDetector, 0, value, nameof(TextSettingDetector));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingDetector2 {
            get => TextSettingDetector![1];
            set {
                if (Set(ref textSettingDetector![1], value, nameof(TextSettingDetector)))
                    CheckTextSetting(TextSettingDetector, 1, value, nameof(TextSettingDetector));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingDetector3 {
            get => TextSettingDetector![2];
            set {
                if (Set(ref textSettingDetector![2], value, nameof(TextSettingDetector)))
                    CheckTextSetting(TextSettingDetector, 2, value, nameof(TextSettingDetector));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingDetector4 {
            get => TextSettingDetector![3];
            set {
                if (Set(ref textSettingDetector![3], value, nameof(TextSettingDetector)))
                    CheckTextSetting(TextSettingDetector, 3, value, nameof(TextSettingDetector));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingDetector5 {
            get => TextSettingDetector![4];
            set {
                if (Set(ref textSettingDetector![4], value, nameof(TextSettingDetector)))
                    CheckTextSetting(TextSettingDetector, 4, value, nameof(TextSettingDetector));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingDetector6 {
            get => TextSettingDetector![5];
            set {
                if (Set(ref textSettingDetector![5], value, nameof(TextSettingDetector)))
                    CheckTextSetting(TextSettingDetector, 5, value, nameof(TextSettingDetector));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingDetector7 {
            get => TextSettingDetector![6];
            set {
                if (Set(ref textSettingDetector![6], value, nameof(TextSettingDetector)))
                    CheckTextSetting(TextSettingDetector, 6, value, nameof(TextSettingDetector));
            }
        }

        /// <summary>
        /// Panel slots. Each successful set rebuilds every device's loading text before duplicates
        /// are cleared, because Set runs first and CheckTextSetting second.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPanel1 {
            get => TextSettingPanel![0];
            set {
                if (Set(ref textSettingPanel![0], value, nameof(TextSettingPanel)))
                    CheckTextSetting(TextSettingPanel, 0, value, nameof(TextSettingPanel));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPanel2 {
            get => TextSettingPanel![1];
            set {
                if (Set(ref textSettingPanel![1], value, nameof(TextSettingPanel)))
                    CheckTextSetting(TextSettingPanel, 1, value, nameof(TextSettingPanel));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPanel3 {
            get => TextSettingPanel![2];
            set {
                if (Set(ref textSettingPanel![2], value, nameof(TextSettingPanel)))
                    CheckTextSetting(TextSettingPanel, 2, value, nameof(TextSettingPanel));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPanel4 {
            get => TextSettingPanel![3];
            set {
                if (Set(ref textSettingPanel![3], value, nameof(TextSettingPanel)))
                    CheckTextSetting(TextSettingPanel, 3, value, nameof(TextSettingPanel));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPanel5 {
            get => TextSettingPanel![4];
            set {
                if (Set(ref textSettingPanel![4], value, nameof(TextSettingPanel)))
                    CheckTextSetting(TextSettingPanel, 4, value, nameof(TextSettingPanel));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPanel6 {
            get => TextSettingPanel![5];
            set {
                if (Set(ref textSettingPanel![5], value, nameof(TextSettingPanel)))
                    CheckTextSetting(TextSettingPanel, 5, value, nameof(TextSettingPanel));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPanel7 {
            get => TextSettingPanel![6];
            set {
                if (Set(ref textSettingPanel![6], value, nameof(TextSettingPanel)))
                    CheckTextSetting(TextSettingPanel, 6, value, nameof(TextSettingPanel));
            }
        }

        /// <summary>
        /// Power supply slots over textSettingPowerSupply, following the same seven-slot pattern
        /// and index mapping as the other groups.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPowerSupply1 {
            get => TextSettingPowerSupply![0];
            set {
                if (Set(ref textSettingPowerSupply![0], value, nameof(TextSettingPowerSupply)))
                    CheckTextSetting(TextSettingPowerSupply, 0, value, nameof(TextSettingPowerSupply));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPowerSupply2 {
            get => TextSettingPowerSupply![1];
            set {
                if (Set(ref textSettingPowerSupply![1], value, nameof(TextSettingPowerSupply)))
                    CheckTextSetting(TextSettingPowerSupply, 1, value, nameof(TextSettingPowerSupply));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPowerSupply3 {
            get => TextSettingPowerSupply![2];
            set {
                if (Set(ref textSettingPowerSupply![2], value, nameof(TextSettingPowerSupply)))
                    CheckTextSetting(TextSettingPowerSupply, 2, value, nameof(TextSettingPowerSupply));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPowerSupply4 {
            get => TextSettingPowerSupply![3];
            set {
                if (Set(ref textSettingPowerSupply![3], value, nameof(TextSettingPowerSupply)))
                    CheckTextSetting(TextSettingPowerSupply, 3, value, nameof(TextSettingPowerSupply));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPowerSupply5 {
            get => TextSettingPowerSupply![4];
            set {
                if (Set(ref textSettingPowerSupply![4], value, nameof(TextSettingPowerSupply)))
                    CheckTextSetting(TextSettingPowerSupply, 4, value, nameof(TextSettingPowerSupply));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPowerSupply6 {
            get => TextSettingPowerSupply![5];
            set {
                if (Set(ref textSettingPowerSupply![5], value, nameof(TextSettingPowerSupply)))
                    CheckTextSetting(TextSettingPowerSupply, 5, value, nameof(TextSettingPowerSupply));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPowerSupply7 {
            get => TextSettingPowerSupply![6];
            set {
                if (Set(ref textSettingPowerSupply![6], value, nameof(TextSettingPowerSupply)))
                    CheckTextSetting(TextSettingPowerSupply, 6, value, nameof(TextSettingPowerSupply));
            }
        }

        /// <summary>
        /// IC slots. Duplicates are compared by enum value, so choosing TextLine2 here clears any
        /// other IC slot already holding TextLine2.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingIC1 {
            get => TextSettingIC![0];
            set {
                if (Set(ref textSettingIC![0], value, nameof(TextSettingIC)))
                    CheckTextSetting(TextSettingIC, 0, value, nameof(TextSettingIC));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingIC2 {
            get => TextSettingIC![1];
            set {
                if (Set(ref textSettingIC![1], value, nameof(TextSettingIC)))
                    CheckTextSetting(TextSettingIC, 1, value, nameof(TextSettingIC));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingIC3 {
            get => TextSettingIC![2];
            set {
                if (Set(ref textSettingIC![2], value, nameof(TextSettingIC)))
                    CheckTextSetting(TextSettingIC, 2, value, nameof(TextSettingIC));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingIC4 {
            get => TextSettingIC![3];
            set {
                if (Set(ref textSettingIC![3], value, nameof(TextSettingIC)))
                    CheckTextSetting(TextSettingIC, 3, value, nameof(TextSettingIC));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingIC5 {
            get => TextSettingIC![4];
            set {
                if (Set(ref textSettingIC![4], value, nameof(TextSettingIC)))
                    CheckTextSetting(TextSettingIC, 4, value, nameof(TextSettingIC));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingIC6 {
            get => TextSettingIC![5];
            set {
                if (Set(ref textSettingIC![5], value, nameof(TextSettingIC)))
                    CheckTextSetting(TextSettingIC, 5, value, nameof(TextSettingIC));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingIC7 {
            get => TextSettingIC![6];
            set {
                if (Set(ref textSettingIC![6], value, nameof(TextSettingIC)))
                    CheckTextSetting(TextSettingIC, 6, value, nameof(TextSettingIC));
            }
        }

        /// <summary>
        /// Poo slots. The name is used as it stands, both for the array and in the Settings list,
        /// so device refresh applies to it as well.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPoo1 {
            get => TextSettingPoo![0];
            set {
                if (Set(ref textSettingPoo![0], value, nameof(TextSettingPoo)))
                    CheckTextSetting(TextSettingPoo, 0, value, nameof(TextSettingPoo));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPoo2 {
            get => TextSettingPoo![1];
            set {
                if (Set(ref textSettingPoo![1], value, nameof(TextSettingPoo)))
                    CheckTextSetting(TextSettingPoo, 1, value, nameof(TextSettingPoo));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPoo3 {
            get => TextSettingPoo![2];
            set {
                if (Set(ref textSettingPoo![2], value, nameof(TextSettingPoo)))
                    CheckTextSetting(TextSettingPoo, 2, value, nameof(TextSettingPoo));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPoo4 {
            get => TextSettingPoo![3];
            set {
                if (Set(ref textSettingPoo![3], value, nameof(TextSettingPoo)))
                    CheckTextSetting(TextSettingPoo, 3, value, nameof(TextSettingPoo));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPoo5 {
            get => TextSettingPoo![4];
            set {
                if (Set(ref textSettingPoo![4], value, nameof(TextSettingPoo)))
                    CheckTextSetting(TextSettingPoo, 4, value, nameof(TextSettingPoo));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPoo6 {
            get => TextSettingPoo![5];
            set {
                if (Set(ref textSettingPoo![5], value, nameof(TextSettingPoo)))
                    CheckTextSetting(TextSettingPoo, 5, value, nameof(TextSettingPoo));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingPoo7 {
            get => TextSettingPoo![6];
            set {
                if (Set(ref textSettingPoo![6], value, nameof(TextSettingPoo)))
                    CheckTextSetting(TextSettingPoo, 6, value, nameof(TextSettingPoo));
            }
        }

        /// <summary>
        /// Siren slots. An unchanged value makes Set return false, so CheckTextSetting is skipped
        /// and no notifications are raised.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingSiren1 {
            get => TextSettingSiren![0];
            set {
                if (Set(ref textSettingSiren![0], value, nameof(TextSettingSiren)))
                    CheckTextSetting(TextSettingSiren, 0, value, nameof(TextSettingSiren));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingSiren2 {
            get => TextSettingSiren![1];
            set {
                if (Set(ref textSettingSiren![1], value, nameof(TextSettingSiren)))
                    CheckTextSetting(TextSettingSiren, 1, value, nameof(TextSettingSiren));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingSiren3 {
            get => TextSettingSiren![2];
            set {
                if (Set(ref textSettingSiren![2], value, nameof(TextSettingSiren)))
                    CheckTextSetting(TextSettingSiren, 2, value, nameof(TextSettingSiren));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingSiren4 {
            get => TextSettingSiren![3];
            set {
                if (Set(ref textSettingSiren![3], value, nameof(TextSettingSiren)))
                    CheckTextSetting(TextSettingSiren, 3, value, nameof(TextSettingSiren));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingSiren5 {
            get => TextSettingSiren![4];
            set {
                if (Set(ref textSettingSiren![4], value, nameof(TextSettingSiren)))
                    CheckTextSetting(TextSettingSiren, 4, value, nameof(TextSettingSiren));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingSiren6 {
            get => TextSettingSiren![5];
            set {
                if (Set(ref textSettingSiren![5], value, nameof(TextSettingSiren)))
                    CheckTextSetting(TextSettingSiren, 5, value, nameof(TextSettingSiren));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingSiren7 {
            get => TextSettingSiren![6];
            set {
                if (Set(ref textSettingSiren![6], value, nameof(TextSettingSiren)))
                    CheckTextSetting(TextSettingSiren, 6, value, nameof(TextSettingSiren));
            }
        }

        /// <summary>
        /// Start module slots, the last of the nine arrays. Like the others, they are NotMapped
        /// views onto the serialized array.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingStartModule1 {
            get => TextSettingStartModule![0];
            set {
                if (Set(ref textSettingStartModule![0], value, nameof(TextSettingStartModule)))
                    CheckTextSetting(TextSettingStartModule, 0, value, nameof(TextSettingStartModule));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingStartModule2 {
            get => TextSettingStartModule![1];
            set {
                if (Set(ref textSettingStartModule![1], value, nameof(TextSettingStartModule)))
                    CheckTextSetting(TextSettingStartModule, 1, value, nameof(TextSettingStartModule));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingStartModule3 {
            get => TextSettingStartModule![2];
            set {
                if (Set(ref textSettingStartModule![2], value, nameof(TextSettingStartModule)))
                    CheckTextSetting(TextSettingStartModule, 2, value, nameof(TextSettingStartModule));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingStartModule4 {
            get => TextSettingStartModule![3];
            set {
                if (Set(ref textSettingStartModule![3], value, nameof(TextSettingStartModule)))
                    CheckTextSetting(TextSettingStartModule, 3, value, nameof(TextSettingStartModule));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingStartModule5 {
            get => TextSettingStartModule![4];
            set {
                if (Set(ref textSettingStartModule![4], value, nameof(TextSettingStartModule)))
                    CheckTextSetting(TextSettingStartModule, 4, value, nameof(TextSettingStartModule));
            }
        }

        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingStartModule6 {
            get => TextSettingStartModule![5];
            set {
                if (Set(ref textSettingStartModule![5], value, nameof(TextSettingStartModule)))
                    CheckTextSetting(TextSettingStartModule, 5, value, nameof(TextSettingStartModule));
            }
        }

        /// <summary>
        /// Highest index any slot reaches; a start module array with six or fewer elements fails
        /// here.
        /// </summary>
        [UndoRedo]
        [NotMapped]
        public ETextForLoading TextSettingStartModule7 {
            get => TextSettingStartModule![6];
            set {
                if (Set(ref textSettingStartModule![6], value, nameof(TextSettingStartModule)))
                    CheckTextSetting(TextSettingStartModule, 6, value, nameof(TextSettingStartModule));
            }
        }
        
        /// <summary>
        /// The object-level error is always empty; errors are reported only per property through
        /// the indexer.
        /// </summary>
        public string Error => string.Empty;

        /// <summary>
        /// Returns the stored message, or an empty string for any property with no entry, which
        /// IDataErrorInfo treats as valid.
        /// </summary>
        public string? this[string columnName] => errors.TryGetValue(columnName, out var value) ? value : string.Empty;

        /// <summary>
        /// Builds the shared floor-range message from the current MinFloor and MaxFloor. The
        /// caller's Set has already assigned the new value, so the check sees it.
        /// </summary>
        private string ValidateFloor() {
            // Equal floors also fail. Example: Min 3 and Max 3 return the message, while Min 1 and
            // Max 9 return an empty string.
            return MinFloor >= MaxFloor ? "Минимальный этаж не может быть больше максимального" : string.Empty;
        }
    }
}
