/*
 * Defines a detector entity with a fire temperature, a rise-of-fire setting and an internal LED
 * switch, on top of the NoBadNet setting it inherits from NitaDetector. The InternalLedOff setter
 * ties into NoBadNet: switching the LED setting to false resets NoBadNet to None. Because of this,
 * SetSettings must assign InternalLedOff before NoBadNet. The CRC and the difference message are
 * built by the CompareProperty helper for this type.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices
{
    public sealed class IPTDevice : NitaDetector, IInternalLedDevice
    {
        [UndoRedo, JsonProperty, CompareProperty, CopiedProperty]
        [Display(Name = "TermFire", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public int TermFire
        {
            get => termFire;
            set => Set(ref termFire, value);
        } int termFire;

        [UndoRedo, JsonProperty, CompareProperty, CopiedProperty]
        [Display(Name = "RiseFire", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public ERiseFire RiseFire
        {
            get => riseFire;
            set => Set(ref riseFire, value);
        } ERiseFire riseFire;

        [UndoRedo, JsonProperty, CompareProperty, CopiedProperty]
        [Display(Name = "InternalLedOff", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        [Column("InternalLedOff")]
        public bool InternalLedOff
        {
            get => internalLedOff;
            set
            {
                // Returns early when Set returns false, so the NoBadNet reset below only runs when
                // Set returns true.
                if (!Set(ref internalLedOff, value)) return;

                // Setting InternalLedOff to false discards any NoBadNet choice. For example,
                // NoBadNet set to something other than None and then InternalLedOff going from
                // true to false leaves NoBadNet as None.
                if (!value)
                    NoBadNet = ENoBadNet.None;
            }
        } bool internalLedOff;

        internal override void SetSettings(DeviceSetting deviceSetting)
        {
            base.SetSettings(deviceSetting);

            // The source field is named TempFire while the property here is TermFire.
            TermFire = deviceSetting.TempFire;
            RiseFire = deviceSetting.RiseFire;
            // InternalLedOff is assigned before NoBadNet, so its setter cannot reset the NoBadNet
            // just copied to None.
            InternalLedOff = deviceSetting.InternalLedOff;
            NoBadNet = deviceSetting.NoBadNet;
        }

        public override int GetCRC()
        {
            // Runs CRC8 over every byte of the comparison settings list.
            List<byte> bytes = CompareProperty<IPTDevice>.GetCompareSettings(this);
            return CRC.CRC8(bytes.ToArray(), bytes.Count);
        }

        public override string GetNoCompareMessage(Device element)
        {
            // The `as` cast passes null when element is not an IPTDevice.
            return CompareProperty<IPTDevice>.GetCompare(this, element as IPTDevice);
        }
    }
}
