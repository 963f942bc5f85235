/*
 * Builds and maintains a configuration's device tree. It creates root panels, modules with their
 * child devices, and power-supply units with automatically added monitor and terminating modules.
 * It computes free bus addresses and serial numbers derived from existing devices, and it checks
 * serials and addresses that the user enters. Creation methods attach power-supply parts to the
 * parent's Children and the panel's ChildrenDevices before an address is calculated, so the
 * address scan sees everything already in the tree. Validation reports only by writing into a
 * CustomErrorInfo, and each later error replaces the previous one.
 */
using System.Collections.ObjectModel;
using TallaRen.Vesta.Common;
using TallaRen.Vesta.Common.Attribute;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Common.Extensions;
using TallaRen.Vesta.Common.Helpers;
using TallaRen.Vesta.Common.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;
using TallaRen.Vesta.Vesta.DB.Models;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

public static class DeviceHelper
{
    /// <summary>
    /// Each constant is used twice in Terms: as the stored Value and as the argument formatted into
    /// the localized name, so the displayed text carries the same number.
    /// </summary>
    private const int TermClassA1 = 56;
    private const int TermClassA2 = 62;
    private const int TermClassA3 = 72;
    private const int TermClassB = 78;
    private const int TermClassC = 94;

    /// <summary>
    /// Names are formatted once, when this static list is initialized, not on each access.
    /// </summary>
    internal static readonly List<Term> Terms =
    [
        new()
        {
            Value = TermClassA1,
            Name = string.Format(ResManager.TermClassA1, TermClassA1)
        },
        new()
        {
            Value = TermClassA2,
            Name = string.Format(ResManager.TermClassA2, TermClassA2)
        },
        new()
        {
            Value = TermClassA3,
            Name = string.Format(ResManager.TermClassA3, TermClassA3)
        },
        new()
        {
            Value = TermClassB,
            Name = string.Format(ResManager.TermClassB, TermClassB)
        },
        new()
        {
            Value = TermClassC,
            Name = string.Format(ResManager.TermClassC, TermClassC)
        }
    ];

    /// <summary>
    /// Maps a container device type to the module types that may be added under it. First and
    /// SecondXbus give the power-supply list only when isSearch is true; otherwise they fall to the
    /// empty result, like any unlisted type. Mdt104 and MdtA get the display list without Mdt2w,
    /// while Mdt108 and MdtB get all of it.
    /// </summary>
    public static IEnumerable<EDeviceType> GetMultiModulesList(EDeviceType type, bool isSearch = false) =>
        type switch
        {
            EDeviceType.Amc142 => DeviceTypeHelper.Amc142AddDeviceList,
            EDeviceType.Amr104 => DeviceTypeHelper.Amr104AddDeviceList,
            EDeviceType.Amz144 => DeviceTypeHelper.Amz144AddDeviceList,
            EDeviceType.Amz180 => DeviceTypeHelper.Amz180AddDeviceList,
            EDeviceType.AmpC => DeviceTypeHelper.AMPCAddDeviceList,
            EDeviceType.First or EDeviceType.SecondXbus when isSearch => DeviceTypeHelper.PSDeviceList,
            EDeviceType.Mdt108 or EDeviceType.MdtB => DeviceTypeHelper.DisplayDeviceList,
            EDeviceType.Mdt104 or EDeviceType.MdtA => DeviceTypeHelper.DisplayDeviceList.Where(item =>
                item != EDeviceType.Mdt2w),
            EDeviceType.MdtRgb108 or EDeviceType.MdtRgbB => DeviceTypeHelper.DisplayRGBDeviceList,
            _ => []
        };

    /// <summary>
    /// Creates a top-level device with no parent and no panel above it. Unlike the module builders,
    /// it also fills AddressString from the numeric address. SetSettings runs last, after the
    /// identity fields are set.
    /// </summary>
    public static Device AddRootDevice(DeviceSetting deviceSetting,
        EDeviceType selectedDeviceType)
    {
        //Фабрика создания панели
        var device = DeviceTypeHelper.CreateDevice(selectedDeviceType);
        device.Address = deviceSetting.Address;
        device.AddressString = deviceSetting.Address.ToString();
        device.Parent = null;
        device.SerialNumber = deviceSetting.Serial;
        device.Type = selectedDeviceType;
        device.State = true; // Всегда есть устройство
        device.Active = true; // Активное устройство
        device.ParentPanel = null;
        device.SetSettings(deviceSetting);

        return device;
    }

    /// <summary>
    /// Creates a module under an existing device. The owning panel is the parent itself when it is
    /// a Panel, otherwise the parent's ParentPanel, so a module at any depth points at the same
    /// panel. The new device is not added to parent.Children here; the caller attaches it.
    /// </summary>
    public static Device AddModuleDevice(DeviceSetting deviceSetting, Device parent,
        EDeviceType selectedDeviceType)
    {
        //Фабрика создания устройства с проверкой заполнения серийного номера 
        var device = DeviceTypeHelper.CreateDevice(selectedDeviceType);
        device.Address = deviceSetting.Address;
        device.Parent = parent;
        device.SerialNumber = deviceSetting.Serial;
        device.Type = selectedDeviceType;
        device.State = true; // Всегда есть устройство
        device.Active = true; // Активное устройство
        device.ParentPanel = parent as Panel ?? parent.ParentPanel;
        // Starts with the minimum count of address-less devices taken from the setting's device
        // info.
        device.CountNoAddressDevice = deviceSetting.DeviceInfo.MinCountNoAddressDevice;
        device.SetSettings(deviceSetting);

        return device;
    }

    /// <summary>
    /// Creates a module plus one child per entry in deviceSetting.Children and returns them as one
    /// flat list: module first, then the children in setting order. The module takes neither
    /// address nor serial from the setting; its serial is derived from the children at the end.
    /// </summary>
    public static IEnumerable<Device> AddModuleAndChildren(Device parent,
        EDeviceType selectedDeviceType, 
        DeviceSetting deviceSetting)
    {
        //Сценарий 11.e.I
        var devices = new List<Device>();
        var mainModule = DeviceTypeHelper.CreateDevice(selectedDeviceType);
        mainModule.Parent = parent;
        mainModule.Type = selectedDeviceType;
        mainModule.State = true; // Всегда есть устройство
        mainModule.Active = true; // Активное устройство
        mainModule.ParentPanel = parent as Panel ?? parent.ParentPanel;
        devices.Add(mainModule);

        //Фабрика создания дочерних устройств
        mainModule.Children.AddRange(deviceSetting.Children.Select(item =>
        {
            var device = DeviceTypeHelper.CreateDevice(item.DeviceType);
            device.Parent = mainModule;
            device.Type = item.DeviceType;
            device.SerialNumber = item.Serial;
            // A child whose Active is null counts as inactive; State and Active both follow that
            // flag.
            device.State = item.Active ?? false; // В зависимости от свойства (Включен)
            device.Active = item.Active ?? false; // Активное устройство
            device.ParentPanel = parent as Panel ?? parent.ParentPanel;
            device.CountNoAddressDevice = item.DeviceInfo.MinCountNoAddressDevice;
            device.SetSettings(item);
            // Assigned after SetSettings so this is the final value. Inactive children end with no
            // address, and GetAddress's occupancy scan skips them.
            device.Address = item.Active == true ? item.Address : null;

            return device;
        }));
        // AddRange above has already run the Select, so these are the same objects that now sit in
        // mainModule.Children.
        devices.AddRange(mainModule.Children);

        // Must come after the children exist, because GetSerialFakeDevice reads their serials; for
        // example, a lowest-type child serial 1236 gives 123X.
        mainModule.SerialNumber = GetSerialFakeDevice(mainModule);

        return devices;
    }

    /// <summary>
    /// Creates a power-supply unit under parent and registers it in parent.Children, the panel's
    /// ChildrenDevices and the caller's devices list, which is also returned. It then adds the
    /// protection modules the setting requires. The same devices list is passed to every AddPS call
    /// and grows between calls, so each new module's address is computed with the earlier ones
    /// already counted.
    /// </summary>
    public static List<Device> AddPowerSupply(string serial, Device parent, EDeviceType selectedDeviceType,
        List<Device> rootDevices, DeviceSetting deviceSetting, List<Device> devices)
    {
        var devicePS = DeviceTypeHelper.CreateDevice(selectedDeviceType);
        devicePS.Parent = parent;
        devicePS.Type = selectedDeviceType;
        devicePS.Active = true; // Активное устройство
        // If parent is not a Panel, its ParentPanel must be set, because the next lines add to
        // that panel's ChildrenDevices.
        devicePS.ParentPanel = parent as Panel ?? parent.ParentPanel;

        parent.Children.Add(devicePS);
        devicePS.ParentPanel.ChildrenDevices.Add(devicePS);
        devices.Add(devicePS);

        //Сценарий 11.e.XVIII , Автоматическое добавление модулей терминирования и проверка наличия
        if (deviceSetting.PowerSupplyMode is EPowerSupplyMode.PS_Xbus or EPowerSupplyMode.PS_Result)
        {
            // PS_Xbus and PS_Result both get these three terminating modules; PS_Result also gets
            // the 485 monitor below, so it receives all four.
            devices.Add(AddPS(devicePS, devicePS.ParentPanel, serial, rootDevices, devices, EDeviceType.AMR055));
            devices.Add(AddPS(devicePS, devicePS.ParentPanel, serial, rootDevices, devices, EDeviceType.TermClassA1));
            devices.Add(AddPS(devicePS, devicePS.ParentPanel, serial, rootDevices, devices, EDeviceType.AMR057));
        }

        //Сценарий 11.e.XVIII , Автоматическое добавление модулей питания и проверка наличия
        if (deviceSetting.PowerSupplyMode is EPowerSupplyMode.PS_485 or EPowerSupplyMode.PS_Result)
            devices.Add(AddPS(devicePS, devicePS.ParentPanel, serial, rootDevices, devices,
                EDeviceType.PowerSupplyMonitor485));
        
        // The case-opening monitor depends only on this flag, not on the mode.
        if (deviceSetting.PsCaseOpening)
            devices.Add(AddPS(devicePS, devicePS.ParentPanel, serial, rootDevices, devices,
                EDeviceType.CaseOpenedSupplyMonitor));
        	
        // Address string, serial and State are set only after all children are attached. The
        // serial comes from the children and is null when the first child's serial is not a number
        // within the unit's serial range.
        devicePS.ChangeAddressString();
        devicePS.SerialNumber = GetSerialFakeDevice(devicePS);
        devicePS.State = true;
        
        return devices;
    }

    /// <summary>
    /// Brings an existing power-supply unit in line with a changed setting. Needed modules are
    /// re-enabled or created. Unwanted ones stay in the tree but lose their address, so switching
    /// back later restores them in place. Parent must have at least one child, because First() is
    /// called on Children.
    /// </summary>
    public static void UpdatePowerSupply(Device parent, List<Device> rootDevices, DeviceSetting deviceSetting)
    {
        //Сценарий 11.e.XVIII , Автоматическое добавление модулей терминирования и проверка наличия
        switch (deviceSetting.PowerSupplyMode)
        {
            case EPowerSupplyMode.PS_485:
                AddIfNeedPSChildren(parent, rootDevices, EDeviceType.PowerSupplyMonitor485);
                DeleteIfNeedPsChildren(parent, EDeviceType.AMR055);
                DeleteIfNeedPsChildren(parent, EDeviceType.TermClassA1);
                DeleteIfNeedPsChildren(parent, EDeviceType.AMR057);
                break;
            case EPowerSupplyMode.PS_Xbus:
                AddIfNeedPSChildren(parent, rootDevices, EDeviceType.AMR055);
                AddIfNeedPSChildren(parent, rootDevices, EDeviceType.TermClassA1);
                AddIfNeedPSChildren(parent, rootDevices, EDeviceType.AMR057);
                DeleteIfNeedPsChildren(parent, EDeviceType.PowerSupplyMonitor485);
                break;
            case EPowerSupplyMode.PS_Result:
                AddIfNeedPSChildren(parent, rootDevices, EDeviceType.AMR055);
                AddIfNeedPSChildren(parent, rootDevices, EDeviceType.TermClassA1);
                AddIfNeedPSChildren(parent, rootDevices, EDeviceType.AMR057);
                AddIfNeedPSChildren(parent, rootDevices, EDeviceType.PowerSupplyMonitor485);
                break;
            // Any mode other than the three handled ones is rejected before anything in the tree
            // is touched.
            default: throw new ArgumentOutOfRangeException(nameof(deviceSetting.PowerSupplyMode),
                deviceSetting.PowerSupplyMode,
                null);
        }

        //Сценарий 11.e.XVIII , Автоматическое добавление модулей питания
        if (deviceSetting.PsCaseOpening)
            AddIfNeedPSChildren(parent, rootDevices, EDeviceType.CaseOpenedSupplyMonitor);
        else
            DeleteIfNeedPsChildren(parent, EDeviceType.CaseOpenedSupplyMonitor);

        // The unit takes the serial from the setting; the children are then renumbered from the
        // first child so they share its leading digits.
        parent.SerialNumber = deviceSetting.Serial;

        // Renumbering is skipped when the first child's serial is not numeric or lies outside the
        // unit type's serial range.
        if (!int.TryParse(parent.Children.First().SerialNumber, out var result))
            return;

        if (result < parent.DeviceType.MinSerialNumber || result > parent.DeviceType.MaxSerialNumber)
            return;

        // Example: a first-child serial of 1234 with MinSerialNumber 3 gives index 4 - 3 = 1. A
        // child whose type minimum is 5 then becomes 1230 + 1 + 5 = 1236, and the first child
        // stays 1234.
        var index = result % 10 - parent.Children.First().DeviceType.MinSerialNumber;
        parent.Children.ForEach(item =>
            item.SerialNumber = $"{result / 10 * 10 + index + item.DeviceType.MinSerialNumber}");
    }

    //Добавление устройств в защитах модуля питания (если необходимо)
    private static void AddIfNeedPSChildren(Device parent, IEnumerable<Device> rootDevices, EDeviceType deviceType)
    {
        // An existing child of this type was only disabled by DeleteIfNeedPsChildren, so it gets a
        // fresh address instead of being created again.
        var existing = parent.Children.FirstOrDefault(item => item.Type == deviceType);
        if (existing is not null)
        {
            if (existing.Address is null)
                existing.Address = GetAddress(parent, rootDevices, DeviceInfoHelper.DeviceInfos[deviceType]);
            return;
        }

        // The base serial is the first child's serial minus its type minimum, and AddPS adds the
        // new type's minimum. For example, 1236 with minimum 5 gives base 1231, and a type minimum
        // of 2 then yields 1233. A non-numeric serial passes through unchanged.
        var defaultDevice = parent.Children.First();
        var baseSerial = int.TryParse(defaultDevice.SerialNumber, out var serial)
            ? $"{serial - defaultDevice.DeviceType.MinSerialNumber}"
            : defaultDevice.SerialNumber;
        // No devices list is passed, so the address scan relies only on the tree under the panel.
        AddPS(parent, parent.ParentPanel, baseSerial, rootDevices, null, deviceType);
    }

    //Удаление устройств в защитах модуля питания (если необходимо)
    private static void DeleteIfNeedPsChildren(Device parent, EDeviceType deviceType)
    {
        // Clearing the address is the whole removal. The devices remain children and are ignored
        // by address scans, though serial renumbering still covers them.
        parent.Children
            .Where(item => item.Type == deviceType)
            .ForEach(item => item.Address = null);
    }

    //Добавление защиты питания в список устройств
    private static Device AddPS(Device parentDevice, Panel parentPanel, string serial,
        IEnumerable<Device> rootDevices,
        IEnumerable<Device>? devices, EDeviceType type)
    {
        var deviceInfo = DeviceInfoHelper.DeviceInfos[type];
        var device = DeviceTypeHelper.CreateDevice(type);
        device.Type = type;
        // Numeric serials are offset by the type's minimum serial, e.g. base 120 with minimum 5
        // gives 125; any other string is copied as is.
        device.SerialNumber = int.TryParse(serial, out var s) ? $"{s + deviceInfo.MinSerialNumber}" : serial;
        device.Parent = parentDevice;
        device.State = true; // Всегда есть устройство
        device.Active = true; // Активное устройство
        device.ParentPanel = parentPanel;

        // The device is attached to both collections before GetAddress runs, and its Address is
        // then set from the result.
        parentDevice.Children.Add(device);
        device.ParentPanel.ChildrenDevices.Add(device);
        device.Address =
            GetAddress(parentDevice, rootDevices, deviceInfo, devices);

        return device;
    }

    //Алгоритм расчета адреса
    public static int GetAddress(Device parent, IEnumerable<Device> rootDevices, IDeviceInfo selectedDeviceType,
        IEnumerable<Device>? devices = null, IEnumerable<int?>? addresses = null)
    {
        // Returns the lowest free address by marking occupied slots in an array and taking the
        // first empty one, plus one. If every slot is taken, IndexOf gives -1 and the result is 0.
        // Root devices share one space of 128 slots across rootDevices, devices and the reserved
        // addresses; with 1, 2 and 4 taken, the result is 3.
        if (selectedDeviceType.IsRootDevice)
        {
            const int rootDevicesCount = 128;
            var deviceArray = new Device[rootDevicesCount];
            rootDevices.ForEach(device =>
            {
                // A null address compares false here and is skipped; root devices with addresses
                // above 128 are ignored.
                if (device.Address <= rootDevicesCount)
                    deviceArray[device.Address!.Value - 1] = device;
            });
            devices?.ForEach(device => { deviceArray[device.Address!.Value - 1] = device; });
            addresses?.ForEach(item =>
            {
                // A reserved address has no device, so a blank Device marks its slot.
                if (item is not null) deviceArray[item.Value - 1] = new Device();
            });
            return Array.IndexOf(deviceArray, null) + 1;
        }

        // Non-root devices are numbered within one panel, in 255 slots. The scan starts at the
        // panel, which is the parent itself when its mode is Panel and otherwise its ParentPanel.
        // It expands through Children recursively and counts every non-panel device with a
        // positive address.
        const int panelDevicesCount = 255;
        var deviceList = EnumerableEx.Return(parent.DeviceType.Mode == EDeviceMode.Panel ? parent : parent.ParentPanel);
        var deviceArr = new Device[panelDevicesCount];
        deviceList
            .Expand(device => device.Children) // Выборка для всех устройств
            .Where(item => item.DeviceType.Mode != EDeviceMode.Panel && item.Address > 0)
            .ForEach(device =>
            {
                //Занесение всех устройств в массив
                if (device.Address <= panelDevicesCount)
                    deviceArr[device.Address!.Value - 1] = device;
            });
        // Devices without an address are skipped. As on the root branch, the other addresses are
        // written without range checks, so each has to be between 1 and 255.
        devices?.Where(device => device.Address is not null)
            .ForEach(device => { deviceArr[device.Address!.Value - 1] = device; });
        addresses?.ForEach(item =>
        {
            // Zero is treated like null and skipped here, unlike on the root branch.
            if (item is not null && item != 0) deviceArr[item.Value - 1] = new Device();
        });
        return Array.IndexOf(deviceArr, null) + 1;
    }

    /// <summary>
    /// Lists every address from 1 to the type's MaxAddress as text, occupied or not. Root devices
    /// get plain numbers; others get panelAddress.number, e.g. 3.17, or .17 when there is no
    /// ParentPanel.
    /// </summary>
    public static IEnumerable<string?> GetFreeAddress(Device device)
        => Enumerable.Range(1, device.DeviceType.MaxAddress)
            .Select(item => device.DeviceType.IsRootDevice
                ? item.ToString()
                : $"{device.ParentPanel?.Address}.{item}");

    //алгоритм составления серийного номера для ФЕЙКовых устройств
    public static string? GetSerialFakeDevice(Device device)
    {
        // When there are children, the first child's serial is checked, otherwise the device's
        // own; it must parse and fall within this device type's serial range, or the result is
        // null. A childless device that passes gets an empty string. Otherwise, the serial of the
        // child with the lowest Type value gets its last character replaced by X.
        if (!int.TryParse(device.Children.Any() ? device.Children.First().SerialNumber : device.SerialNumber,
                out var serial) ||
            serial < device.DeviceType.MinSerialNumber ||
            serial > device.DeviceType.MaxSerialNumber)
            return null;
        if (!device.Children.Any())
            return string.Empty;
        // OrderBy on the enum sorts by its underlying value, so this pick does not depend on child
        // order, unlike the range check above, which uses First().
        var responseSerial = device.Children.OrderBy(it => it.Type).First().SerialNumber;
        return responseSerial[..^1] + 'X';
    }

    /// <summary>
    /// Builds the floor list. The extra entries go before the numbers when MinFloor is positive,
    /// after them when MaxFloor is negative, and in place of floor 0 when the range includes zero.
    /// Floor 0 itself appears only through IsZeroFloor. Example: MinFloor -2 and MaxFloor 2, with
    /// basement and zero on, gives -2, -1, basement, 0, 1, 2.
    /// </summary>
    public static ObservableCollection<string> GetFloors(GeneralSetting generalSetting)
    {
        var floors = new ObservableCollection<string>();

        //Добавление "этажей" перед числовыми
        if (generalSetting.MinFloor > 0)
            floors.AddRange(GetAdditionalFloors(generalSetting));

        //Добавление числовых этажей
        for (var i = generalSetting.MinFloor; i <= generalSetting.MaxFloor; i++)
            floors.AddRange(i == 0
                ? GetAdditionalFloors(generalSetting)
                : new List<string?> { i.ToString() });

        //Добавление "этажей" после числовыми
        if (generalSetting.MaxFloor < 0)
            floors.AddRange(GetAdditionalFloors(generalSetting));

        return floors;
    }

    /// <summary>
    /// Reads Priority from the DeviceGroupAttribute on the enum member via reflection. A value that
    /// is not a named member has no field, so it yields 0.
    /// </summary>
    public static int GetDevicePriority(this EDeviceType type)
    {
        return ((DeviceGroupAttribute[]?)
                type
                    .GetType()
                    .GetField(type.ToString())?
                    .GetCustomAttributes(typeof(DeviceGroupAttribute), false))?[0].Priority ??
               0;
    }

    /// <summary>
    /// Checks one entered serial and reports through info. Fake device types are never checked.
    /// Duplicate counts add existing devices to the pending serials list and flag only more than
    /// one occurrence, so a single match is allowed.
    /// </summary>
    public static void ValidateSerialNumber(CustomErrorInfo info, string serialNumber, IEnumerable<Device> panels,
        List<Device> allDevices, IDeviceInfo deviceInfo, EDeviceType type, IDeviceInfo? parentInfo, Device? parent, List<string?> serials)
    {
        if (DeviceTypeHelper.IsFakeDevice(type))
            return;

        if (!int.TryParse(serialNumber, out var serial))
        {
            SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical, ResManager.InvalidSerialNumber);
            return;
        }

        // The is pattern binds before &&, so this branch covers the three power-supply types whose
        // parent is not AmpC, including no parent. In the final else-if, the ternary's condition
        // is the whole && expression. When it holds, the serial must lie in the parent's range and
        // its last digit must equal deviceInfo.MaxSerialNumber: with 3, serial 1233 passes and
        // 1234 fails. Otherwise the device's own range applies.
        if (type is EDeviceType.PowerSupply485 or EDeviceType.PowerSupplyAmr057 or EDeviceType.PowerSupplyAmr055 && parent?.Type != EDeviceType.AmpC)
        {
            if (allDevices.Count(item => item.SerialNumber == serialNumber) 
                    + serials.Count(item => item == serialNumber) > 1)
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                    ResManager.SerialNumberIsAlreadyTaken);
        }
        else if (parent?.Type is EDeviceType.First or EDeviceType.AmpC or EDeviceType.SecondXbus)
        {
            // Children of First, AmpC and SecondXbus are compared only among the parent's
            // numeric-serial children and then checked against the parent's serial range. A null
            // parentInfo makes the lifted comparison false, which is reported as invalid.
            if (parent.Children.Where(item => int.TryParse(item.SerialNumber, out _))
                    .Count(item => item.SerialNumber == serialNumber) > 1)
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                    ResManager.SerialNumberIsAlreadyTaken);
            }

            if (!(serial >= parentInfo?.MinSerialNumber) || serial > parentInfo.MaxSerialNumber)
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                    ResManager.InvalidSerialNumber);
            }
        }
        else if (parent?.Type != EDeviceType.Amc141X5Result && deviceInfo.MaxSerialNumber < 10
                ? !(serial >= parentInfo?.MinSerialNumber) || serial > parentInfo.MaxSerialNumber ||
                  serial % 10 != deviceInfo.MaxSerialNumber
                : serial < deviceInfo.MinSerialNumber || serial > deviceInfo.MaxSerialNumber)
        {
            //в данном случае указывается количество устройств на панели максимальное для проверки
            SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                ResManager.InvalidSerialNumber);
        }

        //проверка о том что серийник не должен дублироваться среди AMR
        if (deviceInfo.IsRootDevice &&
            panels.Count(item => item.SerialNumber == serialNumber) + serials.Count(item => item == serialNumber) > 1)
        {
            // Reached when a root device's serial appears more than once among panels and pending
            // serials; validation stops here.
            SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                ResManager.SerialNumberIsAlreadyTaken);
            return;
        }

        //проверка на наличие этого серийного номера в данном дереве
        //определяется наличие данного серийного номера
        if (parent?.Type is EDeviceType.Amc144Xr or EDeviceType.Amc141X5Result)
        {
            //для amc141x5result и amc144xr выбор контроллерного серийника в данном дереве
            if (parent.Children.Count(item => int.TryParse(item.SerialNumber, out var childSerial) && childSerial == serial) + 
                serials.Count(item => int.TryParse(item, out _) && serial == int.Parse(item)) > 1)
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                    ResManager.SerialNumberIsAlreadyTaken);
            }
            
            // Under Amc144Xr and Amc141X5Result, serials are compared as numbers among the
            // parent's children, so 0123 equals 123. Returning here skips the all-devices check
            // below.
            return;
        }
        
        //стандартное для всего остального
        if (allDevices.Count(item => item.SerialNumber == serialNumber) + serials.Count(item => item == serialNumber) > 1)
        {
            // Every other case falls back to the duplicate check over all devices plus pending
            // serials.
            SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                ResManager.SerialNumberIsAlreadyTaken);
        }
    }

    /// <summary>
    /// Checks a non-null address for duplicates and against the type's maximum. Non-root addresses
    /// are compared within the panel's ChildrenDevices, leaving out the panel itself and devices of
    /// other panels. When parentPanel is not a Panel, the method returns before the maximum check.
    /// </summary>
    internal static void ValidateAddress(CustomErrorInfo info, int? address, IDeviceInfo deviceType,
        Device? parentPanel, GeneralSetting? setting, IEnumerable<int?> addresses)
    {
        if (!address.HasValue)
            return;
        if (!deviceType.IsRootDevice)
        {
            if (parentPanel is not Panel panel)
                return;

            if (panel.ChildrenDevices.Where(ad => ad.Address > 0 && ad.ParentPanel == parentPanel &&
                                                  ad.ElementGuid != parentPanel.ElementGuid)
                    .Count(device => device.Address == address) + addresses.Count(i => address == i) > 1)
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                    ResManager.AddressIsAlreadyTaken);
            }
        }
        else
        {
            // If setting is null, the sum is null and the comparison is false, so no duplicate is
            // reported.
            if (setting
                    ?.Devices.Where(item => item.DeviceType.IsRootDevice)
                    .Count(device => device.Address == address) + 
                addresses.Count(i => address == i) > 1)
            {
                SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                    ResManager.AddressIsAlreadyTaken);
            }
        }

        // Runs after the duplicate check, so when both fail this message replaces the earlier one.
        if (address > deviceType.MaxAddress)
        {
            SetError(info, DevExpress.XtraEditors.DXErrorProvider.ErrorType.Critical,
                string.Format(ResManager.AddressGreater, deviceType.MaxAddress));
        }
    }
    
    /// <summary>
    /// Вычисление индекса AuxData для устройства.
    /// </summary>
    public static int CalcAuxDataIndex(int address) => 2 * (address - 1);

    /// <summary>
    /// Overwrites both fields and nothing accumulates, so the last call during a validation is what
    /// the caller sees.
    /// </summary>
    private static void SetError(CustomErrorInfo info, DevExpress.XtraEditors.DXErrorProvider.ErrorType type,
        string message)
    {
        info.ErrorType = type;
        info.ErrorText = message;
    }

    /// <summary>
    /// The extra floors come in a fixed order: basement label, "0", then each custom name that is
    /// not null or empty.
    /// </summary>
    private static IEnumerable<string?> GetAdditionalFloors(GeneralSetting generalSetting)
    {
        var floors = new List<string?>();
        // Режим подвала
        if (generalSetting.IsBasement)
            floors.Add(ResManager.Basement);

        // Режим -0-
        if (generalSetting.IsZeroFloor)
            floors.Add("0");

        // Дополнительный режим 1
        if (!string.IsNullOrEmpty(generalSetting.AdditionalFloor1))
            floors.Add(generalSetting.AdditionalFloor1);

        // Дополнительный режим 2
        if (!string.IsNullOrEmpty(generalSetting.AdditionalFloor2))
            floors.Add(generalSetting.AdditionalFloor2);

        return floors;
    }
}
