/*
 * Defines a Modbus root device with a baud rate, a parity setting and a collection of Modbus
 * registers. Unlike the detector properties, the two serial settings are not tagged for JSON or
 * copying. A deep copy gets a new empty register collection. Configuration validation warns when
 * there are no registers, then runs the base checks.
 */
using System.Linq;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Vesta.DB.Models;
using DevExpress.XtraEditors.DXErrorProvider;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace TallaRen.Vesta.Vesta.DB.Entities.Devices
{
    public sealed class Modbus : RootDevice
    {
        [UndoRedo, CompareProperty]
        [Display(Name = "BaudRate", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EBaudRate BaudRate
        {
            get => baudRate;
            set => Set(ref baudRate, value);
        } EBaudRate baudRate;

        [UndoRedo, CompareProperty]
        [Display(Name = "Parity", ResourceType = typeof(ResManager))]
        [Category("Функциональные настройки")]
        public EParity Parity
        {
            get => parity;
            set => Set(ref parity, value);
        } EParity parity;

        /// <summary>
        /// Starts as an empty collection; the private setter lets CreateDeepCopy swap in a new
        /// collection.
        /// </summary>
        public SilentObservableCollection<ModbusRegister> ModbusRegisters { get; private set; } = new();

        /// <summary>
        /// Only the baud rate and parity come from deviceSetting; both connection checks are
        /// switched on, whatever the setting holds.
        /// </summary>
        internal override void SetSettings(DeviceSetting deviceSetting)
        {
            BaudRate = deviceSetting.BaudRate;
            Parity = deviceSetting.Parity;

            CheckConnectRs1 = true;
            CheckConnectRs2 = true;
        }

        public override Modbus CreateDeepCopy()
        {
            var copy = (Modbus)base.CreateDeepCopy();
            // The copy gets its own empty collection instead of sharing this device's registers.
            copy.ModbusRegisters = new SilentObservableCollection<ModbusRegister>();
            return copy;
        }

        public override void LightRelatedElement()
        {
            // Highlights only this device, not any other element.
            IsLight = true;
        }

        protected override void ValidateConfiguration(CustomErrorInfo info)
        {
            // An empty register list adds a warning, then base validation runs.
            if (!ModbusRegisters.Any()) 
                SetError(info, ErrorType.Warning, ResManager.EmptyModbusConfig);

            base.ValidateConfiguration(info);
        }
    }
}
