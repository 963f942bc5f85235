using TallaRen.Vesta.Common.Enums;
using System.Collections.Generic;

namespace TallaRen.Vesta.Vesta.DB.Autogenerate
{
    public sealed class AMC_22_A : IDeviceInfo
    {
        /// <summary>
        /// Минимальный серийный номер
        /// </summary>
        public int MinSerialNumber => 15000000;
        /// <summary>
        /// Минимальный серийный номер, отображаемый в ConfigTime по формату
        /// </summary>
        public string ViewMinSerialNumber => "15000000";
        /// <summary>
        /// Максимальный серийный номер
        /// </summary>
        public int MaxSerialNumber => 15479999;
        /// <summary>
        /// Максимальный серийный номер, отображаемый в ConfigTime по формату
        /// </summary>
        public string ViewMaxSerialNumber => "15479999";
        /// <summary>
        /// Прибор может иметь дочерние
        /// </summary>
        public bool HasChildrenDevice => false;
        /// <summary>
        /// Максимальное количество дочерних приборов
        /// </summary>
        public int MaxChildrenDevice => 0;
        /// <summary>
        /// Двухпроводной режим
        /// </summary>
        public EDeviceMode Mode => EDeviceMode.Exit;
        /// <summary>
        /// Минимальное количество не адресных приборов рядом
        /// </summary>
        public int MinCountNoAddressDevice => 1;
        /// <summary>
        /// Максимальное количество не адресных приборов рядом
        /// </summary>
        public int MaxCountNoAddressDevice => 1;
        /// <summary>
        /// Название xml-элемента из которого считывается устройство
        /// </summary>
        public string TypeString => "amk";
        /// <summary>
        /// Тип чувствительности - null
        /// </summary>
        public string? SensorType => null;
        /// <summary>
        /// Источник SVG
        /// </summary>
        public string SvgSourse => "ModuleSvg";
        /// <summary>
        /// Формат серийника
        /// </summary>
        public string Mask => "[0-9]{8}";
        /// <summary>
        /// Формат номера при пустом серийнике
        /// </summary>
        public string NullMask => "15XXXXXX";
        /// <summary>
        /// Возможно ли менять активен/блокирован прибор
        /// </summary>
        public bool EnabledState => true;
        /// <summary>
        /// Возможно ли менять сигнал входа
        /// </summary>
        public bool EditEntrySignal => false;
        /// <summary>
        /// Сигнал входа по-умолчанию
        /// </summary>
        public EEntryTypeSignal DefaultEntryTypeSignal => EEntryTypeSignal.OFF;
        /// <summary>
        /// Возможно ли задать тип входа V3:9
        /// </summary>
        public bool EditTypeEntry => false;

        /// <summary>
        /// Тип входа по-умолчанию V3:9
        /// </summary>
        public ETypeEntry DefaultTypeEntry => ETypeEntry.Normal;

        /// <summary>
        /// Возможно ли менять сигнал выхода
        /// </summary>
        public bool EditExitSignal => true;
        /// <summary>
        /// Сигнал выхода по-умолчанию
        /// </summary>
        public EExitTypeSignal DefaultExitTypeSignal => EExitTypeSignal.Block;
        /// <summary>
        /// Возможно ли менять активен/пассивен прибор
        /// </summary>
        public bool EditDeviceActive => false;
        /// <summary>
        /// Активен/Пассивен прибор по-умолчанию
        /// </summary>
        public bool DefaultDeviceActive => true;
        /// <summary>
        /// Видим ли параметр "прибор обрыва" и "прибор КЗ"
        /// </summary>
        public bool VisibleDeviceBreak => false;
        /// <summary>
        /// Видим ли параметр "прибор обрыва" и "прибор КЗ"
        /// </summary>
        public bool VisibleDeviceShort => false;
        /// <summary>
        /// Возможно ли настраивать тревогу
        /// </summary>
        public bool EditDeviceAlarm => false;
        /// <summary>
        /// Тревога по-умолчанию
        /// </summary>
        public EAlarm DefaultAlarm => EAlarm.OFF;
        /// <summary>
        /// "# нет неисправности если Выкл" для шлейфа по умолчанию
        /// </summary>
        public bool DefaultNoFailureIfOff => false;
        /// <summary>
        /// Видимо ли параметр "# нет неисправности если Вкл" для шлейфа
        /// </summary>
        public bool VisibleNoFailureIfOn => true;
        /// <summary>
        /// "# нет неисправности если Включено" для шлейфа 550
        /// </summary>
        public bool DefaultNoFailureIfOn => false;
        /// <summary>
        /// Включать генерацию "Тревоги" после "Неисправности" для шлейфа по умолчанию
        /// </summary>
        public bool DefaultEnableAlarmAfterBad => false;
        /// <summary>
        /// Необходимо ли проверять на перенос на лучу А
        /// </summary>
        public bool IsNeedCheckDeviceInRayA => false;
        /// <summary>
        /// Возможно ли перетаскивать на луч А
        /// </summary>
        public bool DragDeviceInRayA => false;
        /// <summary>
        /// Необходимо ли проверять на перенос на лучу B
        /// </summary>
        public bool IsNeedCheckDeviceInRayB => false;
        /// <summary>
        /// Возможно ли перетаскивать на луч B
        /// </summary>
        public bool DragDeviceInRayB => false;
        /// <summary>
        /// Необходимо ли проверять на перенос на лучу C
        /// </summary>
        public bool IsNeedCheckDeviceInRayC => false;
        /// <summary>
        /// Возможно ли перетаскивать на луч C
        /// </summary>
        public bool DragDeviceInRayC => false;
        /// <summary>
        /// Возможно ли перетаскивание на общую группу
        /// </summary>
        public bool DropDeviceInGeneralGroup => true;
        /// <summary>
        /// Отвечает ли за ввод кода
        /// </summary>
        public bool EntryKeyboardDevice => false;
        /// <summary>
        /// Отвечает ли за ввод кода доступа
        /// </summary>
        public bool EntryAccessKeyDevice => false;
        /// <summary>
        /// Отвечает ли за снятие с охраны
        /// </summary>
        public bool ExitKeyboardDevice => true;
        /// <summary>
        /// Отвечает ли за снятие с охраны
        /// </summary>
        public bool ExitAccessKeyDevice => true;
        /// <summary>
        /// Отвечает ли за включение питания
        /// </summary>
        public bool PowerKeyboardDevice => false;
        /// <summary>
        /// Отвечает ли за отключение неисправности
        /// </summary>
        public bool FailureKeyboardDevice => false;
        /// <summary>
        /// Перечень возможных значений для режима снятия с охраны
        /// </summary>
        public List<EExitMode> ExitModes => new List<EExitMode> { EExitMode.Both, EExitMode.Zone };
        /// <summary>
        /// Максимально разрешенный адрес прибора
        /// </summary>
        public int MaxAddress => 255;
        /// <summary>
        /// Переносим на тот же луч (релевантно для DC и для Smoke)
        /// </summary>
        public bool BlockedRay => true;
        /// <summary>
        /// Возможные типы устройства (особое свойство, СЗ4-4)
        /// </summary>
        public List<EDeviceType> DeviceTypes => new List<EDeviceType> { EDeviceType.AMK, EDeviceType.AM_KALAN };
        /// <summary>
        /// Необходимо ли проверять наличие смежных не адресных устройств
        /// </summary>
        public bool IsNeedCheckNoAddressDevice => false;
        /// <summary>
        /// Минимально разрешенное значение температуры срабатывания
        /// </summary>
        public int MinTempFire => 0;
        /// <summary>
        /// Максимально разрешенное значение температуры срабатывания
        /// </summary>
        public int MaxTempFire => 0;

        /// <summary>
        /// Температура срабатывания по-умолчанию
        /// </summary>
        public int TempFireDefault => 0;

        /// <summary>
        /// Параметр разрешения контроля состояния "нет связи" 
        /// </summary>
        public bool EditNoBadNet => false;
        /// <summary>
        /// Подтип устройства
        /// </summary>
        public byte SubType => 0;
        /// <summary>
        /// Является ли устройство дочерним для AMU
        /// </summary>
        public bool IsChildrenPanel => true;
    }
}
