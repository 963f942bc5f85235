/*
 * Contract for copying one device's settings and pasting them onto a selection of devices.
 */
using System.Collections.Generic;
using TallaRen.Vesta.Vesta.DB.Entities.Devices;

namespace TallaRen.Vesta.Configurator.Services.Interfaces;

public interface ICopyPasteDeviceService
{
    Device? CopiedSettings { get; }

    void CopySettings(Device device);

    bool CanPasteSettings(IEnumerable<Device> devices);

    void PasteSettings(IEnumerable<Device> devices);
}
