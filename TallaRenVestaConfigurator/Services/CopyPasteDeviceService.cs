/*
 * Keeps the last device whose settings were copied and pastes them onto devices of the same type.
 * A second copy replaces the first.
 */
using System.Collections.Generic;
using System.Linq;
using TallaRen.Vesta.Configurator.Services.Interfaces;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.Services;

public sealed class CopyPasteDeviceService : ICopyPasteDeviceService
{
    public Device? CopiedSettings { get; private set; }

    public void CopySettings(Device device) => CopiedSettings = device;

    /// <summary>
    /// Settings go only to other devices of the copied device's type.
    /// </summary>
    public bool CanPasteSettings(IEnumerable<Device> devices) =>
        CopiedSettings is not null && devices.Any() &&
        devices.All(item => item.Type == CopiedSettings.Type && item != CopiedSettings);

    public void PasteSettings(IEnumerable<Device> devices)
    {
        // Devices of another type, and the copied device itself, are skipped. A mixed selection is
        // therefore pasted only in part.
        foreach (var device in devices.Where(item => item.Type == CopiedSettings?.Type && item != CopiedSettings))
        {
            device.CopySetting(CopiedSettings!);
            // Validated after the copy, so the device's errors match its new settings.
            device.Validate();
        }
    }
}
