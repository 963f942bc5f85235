/*
 * Placement rules for devices: whether a ray's algorithm accepts a device, how an entry device's
 * alarm state follows the ray, whether a device can join a general group, and a zone aux-data
 * index.
 */
using System.Reflection.Metadata.Ecma335;
using TallaRen.Vesta.Common.Attributes;
using TallaRen.Vesta.Common.Enums;
using TallaRen.Vesta.Vesta.DB.Entities;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Vesta.DB.EntitiesHelper;

public static class ZoneHelper
{
    /// <summary>
    /// Refuses the device only for algorithm A or C when its type requires a check and forbids
    /// dragging into that ray, or for B when it is an entry device with signal N. Any other case
    /// accepts.
    /// </summary>
    public static bool IsDeviceDropFireZone(Device device, Ray ray)
    {
        switch (ray.Algorithm)
        {
            case EAlgorithm.A:
                if (device.DeviceType.IsNeedCheckDeviceInRayA && !device.DeviceType.DragDeviceInRayA)
                {
                    return false;
                }

                break;
            case EAlgorithm.B:
                if ((device as EntryDevice)?.TypeSignal is EEntryTypeSignal.N)
                {
                    return false;
                }

                break;
            case EAlgorithm.C:
                if (device.DeviceType.IsNeedCheckDeviceInRayC && !device.DeviceType.DragDeviceInRayC)
                {
                    return false;
                }

                break;
        }

        return true;
    }

    /// <summary>
    /// Applies only to entry devices whose type allows alarm editing: ray A sets Alarm, ray C sets
    /// Normal, and other algorithms leave it unchanged.
    /// </summary>
    public static void UpdateAlarmStateDevice(Device device, Ray ray)
    {
        if (device is not EntryDevice entryDevice || !device.DeviceType.EditDeviceAlarm)
        {
            return;
        }

        if (device.DeviceType.IsNeedCheckDeviceInRayA && ray.Algorithm == EAlgorithm.A)
        {
            entryDevice.EAlarm = EAlarm.Alarm;
        }

        if (device.DeviceType.IsNeedCheckDeviceInRayC && ray.Algorithm == EAlgorithm.C)
        {
            entryDevice.EAlarm = EAlarm.Normal;
        }
    }

    /// <summary>
    /// A device in more than one logical element is refused unless its type allows general-group
    /// drops, as is any device with linked zones. Otherwise the group type must match its exit
    /// signal, entry type or mode.
    /// </summary>
    public static bool IsDeviceDropGeneralGroup(Device device, Group group)
    {
        if (!device.DeviceType.DropDeviceInGeneralGroup && device.LogicalElements.Count > 1)
        {
            return false;
        }

        if (device.LinkZoneCount > 0)
        {
            return false;
        }

        return group.GeneralGroupType switch
        {
            EGeneralGroupType.Alarm when device is ExitDevice { Signal: EExitTypeSignal.Fire } => true,
            EGeneralGroupType.FireFighting when device is ExitDevice { Signal: EExitTypeSignal.SmokePrevention } =>
                true,
            EGeneralGroupType.FireAutomatics when device is ExitDevice { Signal: EExitTypeSignal.StartPPPA } =>
                true,
            EGeneralGroupType.PartialAlarm when device is ExitDevice { Signal: EExitTypeSignal.Restriction } or
                    EntryDevice { TypeEntry: ETypeEntry.Emergency }
                or { DeviceType.Mode: EDeviceMode.Emergency } => true,
            _ => false
        };
    }

    /// <summary>
    /// Address 1 maps to 510 and address 2 to 511.
    /// </summary>
    public static int CalcZoneAuxDataIndex(int address)
    {
        return 510 + (address - 1);
    }
}
