/*
 * Smoke detector settings built directly on DetectorDevice rather than NitaDetector. It adds
 * sensitivity, slow compensation, dust pre-processing and an internal LED switch. Unlike
 * IPDDevice, its InternalLedOff setter has no side effect on other settings. That means the
 * assignments in SetSettings can run in any order after the base call. GetCRC and
 * GetNoCompareMessage use the compare-attributed properties of this type.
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
    public sealed class IPDLDevice : DetectorDevice, ISmokeDevice, IInternalLedDevice
    {
        #region Properties
        
        /// <summary>
        /// Sensitivity is an enum setting that takes part in the CRC and in comparison, and is
        /// loaded from DeviceSetting.Sensitivity.
        /// </summary>
        private ESensitivity sensitivity;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.Sensitivity), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public ESensitivity Sensitivity
        {
            get => sensitivity;
            set => Set(ref sensitivity, value);
        }

        /// <summary>
        /// SlowComp is an enum setting that takes part in the CRC and in comparison, and is loaded
        /// from DeviceSetting.SlowComp.
        /// </summary>
        private ESlowComp slowComp;
        [UndoRedo]
        [JsonProperty]
        [CompareProperty, CopiedProperty]
        [Display(Name = nameof(ResManager.SlowComp), ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public ESlowComp SlowComp
        {
            get => slowComp;
            set => Set(ref slowComp, value);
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
            // A plain assignment with change notification only. It does not touch NoBadNet.
            set => Set(ref internalLedOff, value);
        }
        
        #endregion

        /// <summary>
        /// Base settings load first. The four values after it are independent assignments, so their
        /// order does not change the result.
        /// </summary>
        internal override void SetSettings(DeviceSetting deviceSetting)
        {
            base.SetSettings(deviceSetting);
            Sensitivity = deviceSetting.Sensitivity;
            PreDust = deviceSetting.PreDust;
            SlowComp = deviceSetting.SlowComp;
            InternalLedOff = deviceSetting.InternalLedOff;
        }

        public override int GetCRC()
        {
            // The CRC8 covers Sensitivity, SlowComp, PreDust and InternalLedOff, together with any
            // inherited compare-attributed settings.
            var points = CompareProperty<IPDLDevice>.GetCompareSettings(this);
            return Common.Extensions.CRC.CRC8(points.ToArray(), points.Count);
        }

        public override string GetNoCompareMessage(Device element)
        {
            // A device of another type reaches GetCompare as null because of the as cast.
            return CompareProperty<IPDLDevice>.GetCompare(this, element as IPDLDevice);
        }
    }
}
