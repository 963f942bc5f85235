/*
 * Abstract detector base that adds the NoBadNet setting, with the same undo/redo, JSON, compare
 * and copy tags. IPTDevice derives from it and resets NoBadNet to None when its internal LED
 * setting turns false.
 */
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using Newtonsoft.Json;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices
{
    public abstract class NitaDetector : DetectorDevice
    {
        [UndoRedo, JsonProperty, CompareProperty, CopiedProperty]
        [Display(Name = "NoBadNet", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public ENoBadNet NoBadNet
        {
            get => noBadNet;
            set => Set(ref noBadNet, value);
        } ENoBadNet noBadNet;
    }
}
