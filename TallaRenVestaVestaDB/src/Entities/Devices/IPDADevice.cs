/*
 * Extends the detector device with two flow settings, an integer rate and a floating-point
 * sensitivity. The class follows the same pattern as the other device entities: properties with
 * undo/redo, JSON, compare and copy attributes, and values loaded from a DeviceSetting after the
 * base class. It also overrides the compare-based CRC and mismatch message for its own type.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using Newtonsoft.Json;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices
{
    /// <summary>
    /// VestaDb maps this type explicitly (HasValue in OnModelCreating), which wins over NotMapped:
    /// its columns are in Devices (migration AddIPDASettings).
    /// </summary>
    [NotMapped]
    [UndoRedo]
    public sealed class IPDADevice : DetectorDevice
    {
        #region Properties

        private int flowRate;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.FlowRate), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public int FlowRate
        {
            get => flowRate;
            set => Set(ref flowRate, value);
        }

        /// <summary>
        /// FlowSensitivity is the only double among these settings, and it is fed into the compare
        /// settings that GetCRC hashes.
        /// </summary>
        private double flowSensitivity;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.FlowSensitivity), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public double FlowSensitivity
        {
            get => flowSensitivity;
            set => Set(ref flowSensitivity, value);
        }

        #endregion

        /// <summary>
        /// The base settings load first, then the two flow values are copied directly with no
        /// conversion or range check.
        /// </summary>
        internal override void SetSettings(DeviceSetting deviceSetting)
        {
            base.SetSettings(deviceSetting);
            FlowRate = deviceSetting.FlowRate;
            FlowSensitivity = deviceSetting.FlowSensitivity;
        }

        public override int GetCRC()
        {
            // Because both flow properties carry CompareProperty, they are part of this CRC8 input
            // alongside the inherited compare settings.
            var points = CompareProperty<IPDADevice>.GetCompareSettings(this);
            return Common.Extensions.CRC.CRC8(points.ToArray(), points.Count);
        }

        public override string GetNoCompareMessage(Device element)
        {
            // A device of another type reaches GetCompare as null because of the as cast.
            return CompareProperty<IPDADevice>.GetCompare(this, element as IPDADevice);
        }
    }
}
