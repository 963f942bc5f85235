/*
 * Smoke detector settings built on NitaDetector, adding day-mode smoke handling, dust
 * pre-processing and an internal LED switch. The LED switch is coupled to the inherited NoBadNet
 * setting. SetSettings loads everything from a DeviceSetting in an order chosen around that
 * coupling. GetCRC and GetNoCompareMessage work from the compare-attributed properties of this
 * type.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices
{
    [NotMapped]
    [UndoRedo]
    public sealed class IPDDevice : NitaDetector, ISmokeDevice, IInternalLedDevice
    {
        #region Properties
        
        private ESmokeDay smokeDay;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.SmokeDay), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public ESmokeDay SmokeDay
        {
            get => smokeDay;
            set => Set(ref smokeDay, value);
        }

        private EPreDust preDust;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.PreDust), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EPreDust PreDust
        {
            get => preDust;
            set => Set(ref preDust, value);
        }

        private bool internalLedOff;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.InternalLedOff), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        [Column("InternalLedOff")]  //needed for dataGridV2 layout exporting as code is renaming properties by making first letter lowercase
        public bool InternalLedOff
        {
            get => internalLedOff;
            set
            {
                // The cascade runs only when Set reports a real change.
                if (Set(ref internalLedOff, value))
                {
                    // Changing InternalLedOff to false forces NoBadNet to Disabled. Changing it to
                    // true leaves NoBadNet untouched.
                    if (!value) NoBadNet = ENoBadNet.Disabled;
                }
            }
        }


        #endregion

        internal override void SetSettings(DeviceSetting deviceSetting)
        {
            // The base class loads first, so the values below override anything it set for the
            // same properties.
            base.SetSettings(deviceSetting);
            
            // Order matters: InternalLedOff is loaded before NoBadNet, so its setter cannot
            // overwrite the loaded NoBadNet with Disabled.
            SmokeDay = deviceSetting.SmokeDay;
            PreDust = deviceSetting.PreDust;
            InternalLedOff = deviceSetting.InternalLedOff;
            NoBadNet = deviceSetting.NoBadNet;
        }

        public override int GetCRC()
        {
            // The CRC8 covers the compare-attributed settings of this type, including SmokeDay,
            // PreDust and InternalLedOff.
            var points = CompareProperty<IPDDevice>.GetCompareSettings(this);
            return Common.Extensions.CRC.CRC8(points.ToArray(), points.Count);
        }

        public override string GetNoCompareMessage(Device element)
        {
            // A device of another type reaches GetCompare as null because of the as cast.
            return CompareProperty<IPDDevice>.GetCompare(this, element as IPDDevice);
        }
    }
}
