/*
 * Defines a detector device entity with four function settings: heating, fire detector type,
 * threshold level and performance mode. Each property stores its value through Set and is tagged
 * for undo/redo, JSON, comparison and copying. SetSettings fills the settings from a DeviceSetting
 * after the base detector settings are applied. GetCRC and GetNoCompareMessage hand this type to
 * the CompareProperty helper to build a checksum or a difference message.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.EntitiesHelper;
using TallaRen.Vesta.Vesta.DB.Models;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices
{
    public sealed class IPFDevice : DetectorDevice
    {
        [UndoRedo, JsonProperty, CompareProperty, CopiedProperty]
        [Display(Name = "IsHeating", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public bool IsHeating
        {
            get => isHeating;
            set => Set(ref isHeating, value);
        } bool isHeating;

        [UndoRedo, JsonProperty, CompareProperty, CopiedProperty]
        [Display(Name = "FireDetectorType", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EFireDetectorType FireDetectorType
        {
            get => fireDetectorType;
            set => Set(ref fireDetectorType, value);
        } EFireDetectorType fireDetectorType;

        [UndoRedo, JsonProperty, CompareProperty, CopiedProperty]
        [Display(Name = "ThresholdLevel", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EThresholdLevel ThresholdLevel
        {
            get => thresholdLevel;
            set => Set(ref thresholdLevel, value);
        } EThresholdLevel thresholdLevel;

        [UndoRedo, JsonProperty, CompareProperty, CopiedProperty]
        [Display(Name = "PerformanceMode", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EPerformanceMode PerformanceMode
        {
            get => performanceMode;
            set => Set(ref performanceMode, value);
        } EPerformanceMode performanceMode;

        /// <summary>
        /// Runs base.SetSettings first, then copies the four settings from deviceSetting.
        /// </summary>
        internal override void SetSettings(DeviceSetting deviceSetting)
        {
            base.SetSettings(deviceSetting);

            IsHeating = deviceSetting.IsHeating;
            // For the IPF6 device type the detector type is always Orion6, whatever deviceSetting
            // holds; any other type takes the stored value.
            FireDetectorType = Type == EDeviceType.IPF6 ? EFireDetectorType.Orion6 : deviceSetting.FireDetectorType;
            ThresholdLevel = deviceSetting.ThresholdLevel;
            PerformanceMode = deviceSetting.PerformanceMode;
        }

        public override int GetCRC()
        {
            // Gets the comparison settings of this device as a byte list and runs CRC8 over the
            // whole list, passing its count as the length.
            List<byte> bytes = CompareProperty<IPFDevice>.GetCompareSettings(this);
            return CRC.CRC8(bytes.ToArray(), bytes.Count);
        }

        public override string GetNoCompareMessage(Device element)
        {
            // The `as` cast passes null when element is not an IPFDevice.
            return CompareProperty<IPFDevice>.GetCompare(this, element as IPFDevice);
        }
    }
}
